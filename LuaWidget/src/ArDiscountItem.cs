/*
 * Shows one discount image in the list. Fill always registers OnClickItem as the click handler and
 * decodes the entry's bytes into the item texture. A click passes the entry to the detail frame
 * through its static field, then opens that frame.
 */
using UnityEngine;

public class ArDiscountItem : UIItemBase
{
	public UITexture _DisTex;
    private DisCountInfo _Data;
    private int _Order = -1;

    public delegate void OnLoadTex(Texture2D tex);

    public class TexturePair
    {
        public  string name;
        public Texture2D tex;
    }

    public void SetOrder(int order)
    {
        _Order = order;
    }

    public void OnClickItem(UIItemBase item)
    {
        Debug.Log("OnClickItem");
        // Must be set before Show, because the detail frame reads this static field when it is
        // shown.
        ArDiscountViewFrame._Data = _Data;
        GameStateController.Instance.GetCurrentUI<ArSetupUi>().GetFrameCollection().Show("DiscountView");
    }

    private void OnDisable()
    {
    }

    public override void Fill(object data, ItemClickDelegate cb)
    {
        // The caller's cb is ignored; clicks always go to OnClickItem.
        base.Fill(data, OnClickItem);
        _Data = data as DisCountInfo;
        SetMainTex(_Data.texData);
    }

    private void SetMainTex(byte[] data)
    {
        if (_DisTex.mainTexture == null)
        {
            // LoadImage below resizes the texture to the decoded image, so 640x960 is only an
            // initial size.
            _DisTex.mainTexture = new Texture2D(640,960);
        }
        Texture2D tex = _DisTex.mainTexture as Texture2D;
        if (_DisTex.mainTexture == null)
        {
            _DisTex.mainTexture = new Texture2D(640, 960);
            tex = _DisTex.mainTexture as Texture2D;
        }
        tex.LoadImage(_Data.texData);
    }
}
