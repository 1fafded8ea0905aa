/*
 * List item for one star. Fill with null shows a loading label and texture. Otherwise it shows the
 * star's name and hot value and starts StartLoadIcon, which downloads the icon from the URL in the
 * star's icon field and applies the texture. If the download reports an error, or no texture is
 * produced, the icon shown before stays in place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllStarProto;

public class ARStarItem : UIItemBase
{
	public UILabel _NameLabel;
	public UITexture _IconTexture;
	public Texture _LoadingTexture;
	public UISpriteKVHelper hotKVHelper;

	void Start()
	{
		base.Start();
	}
	
	void OnDestroy()
	{
		StopAllCoroutines();
	}
	
	public override void Fill(object data, ItemClickDelegate cb)
	{
		base.Fill(data, cb);
		if (data == null) {
			_NameLabel.text = "加载中...";
			_IconTexture.mainTexture = _LoadingTexture;
		}
		else {
			sAllStarInfo sIfo = data as sAllStarInfo;
			_NameLabel.text = sIfo.name;
			hotKVHelper.Refresh(sIfo.hot.ToString());
			// Unity cannot start coroutines on an inactive object, so an item filled while hidden
			// keeps its current icon.
			if(gameObject.activeInHierarchy) {
				StartCoroutine(StartLoadIcon());
			}
		}
	}
	
	private IEnumerator StartLoadIcon()
	{
		sAllStarInfo info = GetData() as sAllStarInfo;
		WWW w = new WWW(info.icon);
		while(!w.isDone) {
			yield return 0;
		}
		if(w.error != null) {
			yield break;
		}
		Texture2D tex = w.texture;
		if(tex != null) {
			_IconTexture.mainTexture = tex;
		}
		w.Dispose();
	}
}
