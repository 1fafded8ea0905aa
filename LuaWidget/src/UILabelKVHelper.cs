/*
 * Maps a key string to a label text and colour kept in three parallel lists. Refresh looks up the
 * key and applies the matching entry to the UILabel found at Start.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UILabelKVHelper : MonoBehaviour
{

	[HideInInspector]
	public UILabel	_Label;

	[SerializeField]
	public List<string>	KeyList = new List<string>();
	[SerializeField]
	public List<string>	ValueList = new List<string>();
	[SerializeField]
	public List<Color>	ColorList = new List<Color>();

	public	string	_CurrentKeyValue = "0";


	void Start ()
	{
		_Label = GetComponent<UILabel> ();



	}

	private void	CheckIfLostData()
	{
		// Only colours are padded, with white, up to the key count.
		while (ColorList.Count < KeyList.Count) { ColorList.Add (Color.white); }
	}


	void Update ()
	{
		if (Application.isEditor)
		{
		}
	}


	public void Refresh(string value, string text = null)
    {
        CheckIfLostData();
		_CurrentKeyValue = value;
		// An unknown key leaves the label unchanged, though the key is still stored.
		int indx = KeyList.IndexOf (_CurrentKeyValue);
		if (indx < 0 || indx >= ColorList.Count)
		{
			return;
		}
        _Label.color = ColorList[indx];
        // A non-empty text argument overrides the stored value text; the colour still comes from
        // the key.
        if(text != null && text != string.Empty)
            _Label.text = text;
        else
		    _Label.text = ValueList[indx];
	}


	public void	AddKeyValue(string key, string v, Color sprite)
	{
		KeyList.Add (key);
		ColorList.Add (sprite);
        ValueList.Add(v);
			
	}

	public void RemoveValueAtLast ()
	{
		// With empty lists, RemoveAt(-1) throws.
		KeyList.RemoveAt (KeyList.Count - 1);
		ColorList.RemoveAt (ColorList.Count - 1);
        ValueList.RemoveAt(ValueList.Count - 1);
	}


}
