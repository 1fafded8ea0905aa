using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the template list: a copy of _ItemTemplate per scene, titled; clicking one selects
/// that scene in the upload screen.
/// </summary>
public class ARSceneListItem : UIItemBase
{
    public GameObject _ItemTemplate;
    public UIGrid _Grid;
    public List<SceneConfig> _ItemList = new List<SceneConfig>();

    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        _ItemList = data as List<SceneConfig>;
        foreach (SceneConfig config in _ItemList)
        {
            SceneConfig scene = config;
            GameObject go = NGUITools.AddChild(_Grid.gameObject, _ItemTemplate);
            go.SetActive(true);
            SetLabel(go.GetComponentInChildren<UILabel>(), scene.title);
            UIEventListener.Get(go).onClick = delegate(GameObject clicked) { OnClickItem(scene); };
        }
        _Grid.Reposition();
    }

    public void OnClickItem(SceneConfig scene)
    {
        GameStateController.Instance.GetCurrentUI<ARUploadUI>().OnSelect(scene);
    }
}
