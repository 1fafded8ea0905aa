/*
 * In Start, adds a click handler to this object's UIButton. Each click activates every object in
 * ActiveArr and then deactivates every object in DeactiveArr, so an object in both lists ends up
 * inactive.
 */
using UnityEngine;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

public class ClickActiveEvent : UnityEngine.MonoBehaviour {

	public List<GameObject> ActiveArr;
	public List<GameObject> DeactiveArr;
    private UIButton        _Button;

	// Use this for initialization
	void Start () {

		_Button = this.GetComponent<UIButton>();
		EventDelegate.Add(_Button.onClick, this.OnClick);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnClick()
	{
		foreach( var go in ActiveArr )
		{
			go.SetActive(true);
		}

		foreach( var go in DeactiveArr )
		{
			go.SetActive(false);
		}
	}
}
