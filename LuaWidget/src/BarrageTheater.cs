/*
 * Runs barrage-style text that scrolls right to left across the screen. In non-AR mode Play shows
 * the upload UI's input button. In AR mode with an item, Play starts Show. Show fills each
 * TextInfo label in turn, parks it at the right screen edge, activates it and waits _IntervalTime
 * before the next label. Update then slides every shown label leftward each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class TextInfo
{
	public UILabel UIText;
	public bool IsShow = false;
	public float Speed = 1.0f;
	public int RepeatedNum = 1;
	public int MinSpace = 2;
	public int MaxSpace = 5;
}

public class BarrageTheater : MediaTheater
{
	public List<TextInfo> _TextInfoList;
	public float _IntervalTime = 1.0f;
    
    public BarrageTheater() { }
	
	/// <summary>
	/// Multiplies deltaTime in the Update lerp.
	/// </summary>
	float smooth = 10;

	// Use this for initialization
	protected override void Start () {
		
		base.Start();
	}

    protected override void OnDestroy() {
        base.OnDestroy();
    }

    public override void Play(TheaterContainer container , ARShowConfig.StarRecgnizeItem item = null)
	{
		base.Play(container , item);

		if(_IsARShow == false)
		{
			ShowInputButton();
		}
		else
		{
			if(item != null)
			{
				StartCoroutine(Show(item._Text, _IntervalTime));
			}
		}
	}

	void ShowInputButton()
	{
		ARUploadUI arUploadUI = GameStateController.Instance.GetCurrentUI <ARUploadUI>();
		if(null != arUploadUI)
		{
			arUploadUI.InputButtonVisible(true);
		}
	}

	public IEnumerator Show(string text, float time = 0)
	{
		for(int i = 0; i < _TextInfoList.Count; ++i)
		{
			TextInfo info = _TextInfoList[i];
			info.UIText.text = text;

			//文本重复
			for(int index = 1; index < info.RepeatedNum; ++index)
			{	//重复部分插入空格
				// Each extra copy is preceded by a run of spaces. Random.Range on ints excludes
				// its max, so MinSpace 2 and MaxSpace 5 give 2 to 4 spaces, e.g. "hi", RepeatedNum
				// 2 → "hi   hi".
				info.UIText.text = info.UIText.text + ( " " ).PadLeft( Random.Range(info.MinSpace, info.MaxSpace) ) + text;
			}

			//文字显示在窗口右侧不可见处
			info.UIText.transform.localPosition = new Vector3(NGUITools.screenSize.x / 2, info.UIText.transform.localPosition.y, 0);
        
			info.IsShow = true;
			info.UIText.gameObject.SetActive(true);
			// The wait also follows the last label.
			yield return new WaitForSeconds(time);
		}
	}

	protected override void Update () 
	{
		for(int i = 0; i < _TextInfoList.Count; ++i)
		{
			TextInfo info = _TextInfoList[i];
			if(info.IsShow == true)
			{
				Vector3 newPos = info.UIText.transform.localPosition - new Vector3(info.Speed, 0, 0);
				// Moves Speed*deltaTime*smooth per frame; e.g. Speed 1, smooth 10, deltaTime 0.02
				// → 0.2 units left.
				info.UIText.transform.localPosition = Vector3.Lerp(info.UIText.transform.localPosition, newPos, Time.deltaTime * smooth);
			}
		}
	}
}
