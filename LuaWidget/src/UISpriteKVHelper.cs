/*
 * Maps a key string to a sprite name and colour in parallel lists and applies the matching pair to
 * the UISprite found at Start. With ExecuteInEditMode, Update re-applies the current key every
 * frame when running in the editor, so inspector edits show at once.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UISpriteKVHelper : MonoBehaviour
{

    [HideInInspector]
	public UISprite	_Sprite;

	[SerializeField]
	public List<string>	KeyList = new List<string>();
	[SerializeField]
	public List<string>	SpriteList = new List<string>();
	[SerializeField]
	public List<Color>	ColorList = new List<Color>();

	public	string	_CurrentKeyValue = "0";


	void Start ()
	{
		_Sprite = GetComponent<UISprite> ();

		

	}

	private void	CheckIfLostData()
	{
		// Missing entries are padded with an empty sprite name and white, so every key has a valid
		// index in both lists.
		while (SpriteList.Count < KeyList.Count) { SpriteList.Add (string.Empty); }
		while (ColorList.Count < KeyList.Count) { ColorList.Add (Color.white); }
	}


	void Update ()
	{
		if (Application.isEditor)
		{
			Refresh (_CurrentKeyValue);
		}
	}


	public void Refresh(string value)
    {
        CheckIfLostData();
		_CurrentKeyValue = value;
		int indx = KeyList.IndexOf (_CurrentKeyValue);
		// An unknown key leaves the sprite unchanged.
		if (indx < 0 || indx >= SpriteList.Count)
		{
			return;
		}
		_Sprite.spriteName = SpriteList[indx];
		_Sprite.color = ColorList[indx];
	}


	public void	AddKeyValue(string key, string sprite, Color color)
	{
		KeyList.Add (key);
		SpriteList.Add (sprite);
		ColorList.Add (color);
			
	}

	public void RemoveValueAtLast ()
	{
		// With empty lists, RemoveAt(-1) throws.
		KeyList.RemoveAt (KeyList.Count - 1);
		SpriteList.RemoveAt (SpriteList.Count - 1);
		ColorList.RemoveAt (ColorList.Count - 1);
	}


}
