/*
 * Shows locally saved discount images as a list of items. Enabling the frame hides the existing
 * item children and starts a coroutine that loads the saved textures. Its callback pairs each
 * returned path with the byte array at the same index into dataSource. FullDataSource then creates
 * and fills one item per entry, re-lays out the table, and toggles the "no discount" placeholder.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArDiscountFrame : UIFrameBase 
{
	public UIItemCollection _Collection;
	public UITable _Table;
    public GameObject _NODiscountShowObj;
    /// <summary>
    /// Key passed to LoadTextures to choose which saved set is read.
    /// </summary>
    private string _SavePath = "DoSaveTextureDefault";

    public List<DisCountInfo> dataSource = new List<DisCountInfo>();

    public override void Start()
    {
        if (_Table == null)
        {
            _Table = transform.GetComponentInChildren<UITable>();
        }
    }

    private void CleanCache()
    {
        var items = transform.GetComponentsInChildren<ArDiscountItem>();
        for (int i = 0; i < items.Length; i++)
        {
            var go = items[i].gameObject;
            go.SetActive(false);
        }
    }

    private void OnEnable()
    {
        CleanCache();
        StartCoroutine(MonoSingleton<SaveTextureToLocal>.Instance.LoadTextures(_SavePath, OnLoadedTexture));
    }

    private int GetDisCount()
    {
        return dataSource.Count;
    }

    private void OnLoadedTexture(object obj, object param)
    {
        // The callback carries byte arrays in obj and matching paths in param. dataList needs at
        // least as many entries as pathList, because entries are paired by index.
        var pathList = param as List<string>;
        var dataList = obj as List<byte[]>;

        // A null pathList leaves dataSource empty, so the placeholder is shown.
        dataSource.Clear();

        if (pathList != null)
        {
            for (int i = 0; i < pathList.Count; i++)
            {
                var info = new DisCountInfo();
                info.path = pathList[i];
                info.texData = dataList[i];
                dataSource.Add(info);
            }
        }

        FullDataSource();
    }


    private void FullDataSource()
    {
        for (int i = 0; i < dataSource.Count; i++)
        {
            var item = _Collection.CreateItem<ArDiscountItem>();
            item.gameObject.SetActive(true);
            item.SetOrder(i);
            item.Fill(dataSource[i], null);
        }

        if (_Table != null)
        {
            _Table.Reposition();
        }

        // Zero entries shows the placeholder; one or more hides it.
        if (dataSource.Count == 0)
        {
            _NODiscountShowObj.SetActive(true);
        }
        else
        {
            _NODiscountShowObj.SetActive(false);
        }
    }
}

/// <summary>
/// Pairs a saved image's path with its encoded image bytes.
/// </summary>
public class DisCountInfo
{
    public string path;
    public byte[] texData;
}
