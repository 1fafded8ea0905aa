using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns effect prefabs loaded from Resources by style name. Update, called by the owner each
/// frame, ends every effect whose IsPlayOver is true: the target, if any, gets the message
/// methodname with the effect object, then the object is destroyed.
/// </summary>
public class BaseEffectMgr
{
    private Dictionary<GameObject, CallBackData> _Playing = new Dictionary<GameObject, CallBackData>();

    protected GameObject ReadyPlay(string style, Vector3 offset, Transform parent, GameObject target, string methodname, float time)
    {
        GameObject prefab = Resources.Load(style) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab);
        go.transform.parent = parent;
        go.transform.localPosition = offset;
        _Playing[go] = new CallBackData(target, methodname, time);
        return go;
    }

    protected virtual bool IsPlayOver(GameObject obj, CallBackData cbd)
    {
        return cbd._Time > 0 && Time.time - cbd._StartTime >= cbd._Time;
    }

    public void Update()
    {
        foreach (KeyValuePair<GameObject, CallBackData> kv in new List<KeyValuePair<GameObject, CallBackData>>(_Playing))
        {
            if (IsPlayOver(kv.Key, kv.Value))
            {
                _Playing.Remove(kv.Key);
                if (kv.Value._Target != null && !string.IsNullOrEmpty(kv.Value._MethodName))
                {
                    kv.Value._Target.SendMessage(kv.Value._MethodName, kv.Key, SendMessageOptions.DontRequireReceiver);
                }
                if (kv.Key != null)
                {
                    GameObject.Destroy(kv.Key);
                }
            }
        }
    }
}
