/*
 * Keeps one TheaterContainer per item mode name. It creates containers from a prefab on request
 * and remembers the most recently created one as CurrentContainer. Remove destroys a single
 * container and unloads the asset bundle of the same name, while Clear destroys every container
 * and empties the map.
 */
using System.Collections.Generic;
using UnityEngine;
using TcpProto;

public class TheaterManager : MonoSingleton<TheaterManager>
{
    public GameObject _ContainerPrefab;
    private Dictionary<string, TheaterContainer> _ContainerDic = new Dictionary<string, TheaterContainer>();
    private TheaterContainer _CurrentOpenContainer;
    public TheaterContainer CurrentContainer
    {
        get { return _CurrentOpenContainer; }
    }


    public void Clear()
    {
        foreach (var item in _ContainerDic)
        {
            GameObject.Destroy(item.Value.gameObject);
        }

        _ContainerDic.Clear();
    }

    public void Remove(TheaterContainer c)
    {
        // The key is the container's mode name, the same key CreateTheaterContainer stores it
        // under; a container that is not in the map is ignored.
        string name = c._ItemInfo._Mode;
        if (_ContainerDic.ContainsKey(name))
        {
            Destroy(_ContainerDic[name].gameObject);
            _ContainerDic.Remove(name);
            BaseLoader<TheaterLoader>.Instance.UnloadAssetBundle(name);
        }

        
    }

    TheaterContainer CreateTheaterContainer(ARShowConfig.StarRecgnizeItem item)
    {
        GameObject inst = Instantiate(_ContainerPrefab);
        TheaterContainer newC = inst.GetComponent<TheaterContainer>();
        _CurrentOpenContainer = newC;
        newC.SetData(item);
        // Indexing assigns rather than adds, so a new container for an existing mode replaces that
        // entry.
        _ContainerDic[item._Mode] = newC;
        return newC;
    }

    public TheaterContainer GetTheaterContainer(ARShowConfig.StarRecgnizeItem item,bool createifnotexist = false)
    {
        if(_ContainerDic.ContainsKey(item._Mode))
        {
            return _ContainerDic[item._Mode];
        }

        if(createifnotexist)
        {
            return CreateTheaterContainer(item);
        }

        return null;
    }

    public TheaterContainer GetTheaterContainer(string name, string text = "")
    {
        if (_ContainerDic.ContainsKey(name))
        {
            return _ContainerDic[name];
        }
        // Every string field except text is set to the name, so the new container loads the
        // theater by that name.
        ARShowConfig.StarRecgnizeItem item = new ARShowConfig.StarRecgnizeItem(0, name, name, name, name, name, name, text, name, name, name, true, false);
        return CreateTheaterContainer(item);
    }
}
