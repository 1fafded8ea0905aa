/*
 * Types a string into a child label one character every 0.1 seconds, then calls the finish
 * callback given to SetContent. ShowAllContentImmediately jumps the shown length to the end, so
 * the next tick prints the whole text and the loop ends.
 */
using UnityEngine;
using System.Collections;

public class GuideSpeechBubble : MonoBehaviour 
{
    public delegate void OnTalkFinishDelegate();

    private UILabel _ContentLabel = null;
    private string _CurrentContent = null;
    private string _CurrentShow = null;
    private int _CurrentShowLength = 0;
    private bool _IsShowing = false;
    private OnTalkFinishDelegate _TalkEndCallback = null;

	// Use this for initialization
	void Awake () 
	{
        _ContentLabel = GetComponentInChildren<UILabel>();
	}
	
	void Start () 
	{
	
	}

    public void SetContent(string s, OnTalkFinishDelegate cb)
    {
        _TalkEndCallback = cb;
        _CurrentContent = s;
        _CurrentShowLength = 0;
        StartCoroutine(TypeText());
    }

    IEnumerator TypeText()
    {
        _IsShowing = true;
        // The <= lets the full string print once; "Hi" shows "", "H", "Hi" over about 0.3 s. With
        // null content the loop is skipped and the callback runs inside the SetContent call.
        while (_CurrentContent != null && (_CurrentShowLength <= _CurrentContent.Length))
        {
            _CurrentShow = _CurrentContent.Substring(0, _CurrentShowLength);
            _CurrentShowLength++;
            _ContentLabel.text = _CurrentShow;
            yield return new WaitForSeconds(0.1f);
        }
        _IsShowing = false;

        if (_TalkEndCallback != null)
        {
            _TalkEndCallback();
        }

        yield break;
    }

    public void ShowAllContentImmediately()
    {
        if (!_IsShowing)
            return;

        _CurrentShowLength = _CurrentContent.Length;
    }
}
