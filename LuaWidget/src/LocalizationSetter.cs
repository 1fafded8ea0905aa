/*
 * On Start, replaces the text of a UILabel on the same object with the localized string for Key,
 * or with Key itself when it is untranslated.
 */
using System;
using System.Text;
using UnityEngine;

public class LocalizationSetter : MonoBehaviour
{
    public String Key = string.Empty;
	// Use this for initialization
	void Start () 
    {
        UILabel label = GetComponent<UILabel>();
        if( label )
        {
            label.text = Singleton<ASLocalization>.Instance.GetString(Key);
        }
	}
}
