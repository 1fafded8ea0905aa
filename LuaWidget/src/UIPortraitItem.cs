/*
 * List item that keeps the sCRole passed to Fill and starts an asynchronous icon load; the texture
 * goes onto _Portrait when the loader calls back.
 */
using UnityEngine;
using AllStarProto;

public class UIPortraitItem : UIItemBase
{
    public UITexture _Portrait;

    public sCRole crole;

    void Start()
    {
        base.Start();
    }

    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        sCRole cr = data as sCRole;
        crole = cr;
        BaseLoader<CharacterLoader>.Instance.StartLoadTexture(cr.bundlename, cr.icon, OnLoadedPortrait);
    }

    void OnLoadedPortrait(object obj, object param)
    {
        _Portrait.mainTexture = obj as Texture2D;
    }
}
