/*
 * Detail view for one discount, using the entry placed in the static _Data before Show. Show
 * decodes that entry's bytes into the existing texture. The use button asks for confirmation, then
 * tries to remove the saved texture. Success shows a message after one second; otherwise a
 * different message shows at once. Both paths switch to the frame named by gotoviewname.
 */
using UnityEngine;
using System.Collections;

public class ArDiscountViewFrame : UIFrameBase {
    /// <summary>
    /// Shared with ArDiscountItem, which assigns it just before opening this frame.
    /// </summary>
    public static DisCountInfo _Data;
	public UIButton _BtnUse;
	public UITexture _DisTex;
    public string gotoviewname = "Discount";

    public delegate void OnLoadTex(Texture2D tex);

	// Use this for initialization
	void Start () {
		if(_BtnUse == null)
		{
			_BtnUse = transform.FindChild("BtnUse").GetComponent<UIButton>();
		}
		
		EventDelegate.Add(_BtnUse.onClick, UseDiscount );
	}

    public override void Show()
    {
        base.Show();
        SetMainTex();
    }


    /// <summary>
    /// Writes into the texture already on _DisTex, so that widget must hold a Texture2D before
    /// Show.
    /// </summary>
    private void SetMainTex()
    {
        if (_Data == null)
        {
            return;
        }
        Texture2D tex = _DisTex.mainTexture as Texture2D;
        tex.LoadImage(_Data.texData);
    }

    private IEnumerator LoadTexture(byte[] path, OnLoadTex cb)
    {
        yield return new WaitForEndOfFrame();
        string url = "file:///" + path;
        WWW w = new WWW(url);
        while (!w.isDone)
        {
            yield return 0;
        }

        Texture2D tex = w.error == null ? w.texture : null;
        if (tex != null && cb != null)
        {
            cb(tex);
        }
    }

    private void UseDiscount()
    {
        // An empty path skips the confirmation and only shows the not-found message.
        if (string.IsNullOrEmpty(_Data.path))
        {
            MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("DISCOUNT_NOT_FOUND"), 2f);
            return;
        }
        MonoSingleton<UIMessageChoose>.Instance.Show
            (Singleton<ASLocalization>.Instance.GetString("DISCOUNT_ALERT"),
            () =>
            {
                bool ret = MonoSingleton<SaveTextureToLocal>.Instance.RemoveTexture(SaveTextureToLocal._SaveDiscountPath, _Data.path);
                if(ret)
                {
                    // Invoke looks the method up by its string name, so renaming DelayUseDiscount
                    // breaks this call.
                    Invoke("DelayUseDiscount", 1.0f);
                }
                else
                {
                    MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("DISCOUNT_USE"), 2f);
                    GameStateController.Instance.GetCurrentUI<ArSetupUi>().GetFrameCollection().Show(gotoviewname);
                }
            },
            () =>
            {
                // Cancel only hides the dialog and leaves the saved texture in place.
                MonoSingleton<UIMessageChoose>.Instance.Hide();
            });
    }

    private void DelayUseDiscount()
    {
        MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("DISCOUNT_SUCCESS"),2f);
        GameStateController.Instance.GetCurrentUI<ArSetupUi>().GetFrameCollection().Show(gotoviewname);
    }
}
