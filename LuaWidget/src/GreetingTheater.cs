/*
 * Shows greeting text in a TextMesh, wrapped by a width count. Start saves the mesh's authored
 * text as the default. SetItemData shows the item's text, and in non-AR mode uploaded text then
 * replaces it. ShowText breaks lines at _TextNum width units and keeps at most _LineNum lines.
 */
using UnityEngine;

public class GreetingTheater : ReactionTheater
{
	public TextMesh greetingsText;
	public bool _ShowDefaultText = false;	//恭贺新春	
	public int _TextNum = 16;
    public int _LineNum = 4;

	private string _defaultText = string.Empty;
	private string symbol = "，。；？~！：‘“”’【】（）";
    
    public GreetingTheater() { }
	
	protected override void Start () 
	{
		base.Start();

		if(null != greetingsText)
		{
			_defaultText = greetingsText.text;
		}
	}

	protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
	{
		base.SetItemData(item);

		// Item text is skipped only when the default text is wanted and the item text is empty.
		if(!_ShowDefaultText || !string.IsNullOrEmpty(_Item._Text))
		{
			ShowText(_Item._Text, false);
		}

		if(!_IsARShow && !string.IsNullOrEmpty(MonoSingleton<UploadDataTool>.Instance._texts))
		{
			ShowText(MonoSingleton<UploadDataTool>.Instance._texts, false);
		}
	}

	protected override void SetTemplateData()
	{
		if(!string.IsNullOrEmpty(MonoSingleton<UploadDataTool>.Instance._texts))
		{
			ShowText(MonoSingleton<UploadDataTool>.Instance._texts, false);
		}
	}
	
	public override void ShowText(string str, bool completed = false)
	{
		if(null == greetingsText)
			return;

		// Falls back to the text captured in Start.
		if(completed && !_IsARShow && string.IsNullOrEmpty(str))
		{
			str = _defaultText;
		}

		string res = string.Empty;
        int count = 0;


        int num = 0;
		for (int i = 0; i < str.Length; ++i)
		{
            char c = str[i];
			// Chinese characters and the listed full-width symbols count 2 width units, and every
			// other character counts 1.
			if(MiscUtility.IsChinese(c) || symbol.Contains(c.ToString()))
			{
				num += 2;
                // A wide character that overflows the line by one unit starts the next line; e.g.
                // _TextNum 16: 15 + 2 = 17, and 17 % 16 = 1.
                if(num%_TextNum == 1)
                {
                    ++count;
                    // The break that would start line _LineNum+1 stops the loop and drops the
                    // remaining characters.
                    if(count >= _LineNum)
                    {
                        break;
                    }
                    res += "\n"+c;                
                    num = 1;
                    continue;
                }
			}
			else
			{
				num++;
			}

			// An exactly full line (e.g. 8 wide characters = 16) ends after this character.
			if (num % _TextNum == 0)
			{
                ++count;
                if(count >= _LineNum)
                {
                    break;
                }
                res += c + "\n";                
                num  = 0;
			}
			else
			{
				res += c;
			}
		}
		greetingsText.text = res;
	}
}
