/*
 * Album list frame: after the base fill, it rebuilds one item per entry in the runtime album data
 * and lays out the grid, and it reports EnableGlobalEvent as true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIFrameAlbum : UIFrameWithScrollView
{
    public override bool EnableGlobalEvent
    {
        get
        {
            return true;
        }
    }

    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        // Clearing first keeps repeated fills from piling up items.
        _Collection.ClearItems();
        foreach (KeyValuePair<long, AllStarProto.sAlbum> kv in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeAlbumData>()._CurrentAlbumsDic)
        {
            UIAlbumItem tmpItem = CreateItem(kv.Value);
        }
        // Repositioning after creation places the new items in the grid.
        _Grid.Reposition();
    }

    public UIAlbumItem CreateItem(AllStarProto.sAlbum data)
    {
        UIAlbumItem item = _Collection.CreateItem<UIAlbumItem>();
        item.Fill(data, OnAlbumItemClick);

        return null;
    }

    public void OnAlbumItemClick(UIItemBase item)
    {

    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToHome();
    }
}
