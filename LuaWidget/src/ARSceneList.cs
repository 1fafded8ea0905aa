using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The template list of the upload screen: one row per model of ARSceneConfig, holding that
/// model's scenes, hot ones first.
/// </summary>
public class ARSceneList : MonoBehaviour
{
    public UIItemCollection _Collection;

    void Start()
    {
        foreach (KeyValuePair<string, List<SceneConfig>> pair in Singleton<ARSceneConfig>.Instance.configModelDict)
        {
            _Collection.CreateItem<ARSceneListItem>().Fill(pair.Value, null);
        }
        UIGrid grid = _Collection.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
