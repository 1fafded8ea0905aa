using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays particle effects from a bundle or a prefab, under a parent (or in the world when the
/// parent is null), in a layer, with sizes and speeds scaled. Each play returns an id above 0; a
/// looping effect runs until StopEffect, any other one is destroyed when its particles are done.
/// </summary>
public class ParticleEffectMgr : Singleton<ParticleEffectMgr>
{
    private long _LastID = 0;
    private Dictionary<long, GameObject> _LoopEffects = new Dictionary<long, GameObject>();

    public long StartPlayEffect(string bundle, string effectName, Vector3 pos, Transform parent, float scale, bool loop, string layer = "Default")
    {
        long id = ++_LastID;
        _LoopEffects[id] = null;
        EffectLoader.Instance.StartLoad(bundle, effectName, (obj, param) =>
        {
            // An effect stopped before its prefab arrived is not spawned.
            if (_LoopEffects.ContainsKey(id))
            {
                _LoopEffects[id] = Spawn(obj as GameObject, pos, parent, scale, loop, layer);
                if (!loop)
                {
                    _LoopEffects.Remove(id);
                }
            }
        });
        return id;
    }

    public long PlayEffect(ParticleSpecialEffect prefab, Vector3 pos, Transform parent, float scale, bool loop, string layer)
    {
        long id = ++_LastID;
        GameObject go = Spawn(prefab.gameObject, pos, parent, scale, loop, layer);
        if (loop)
        {
            _LoopEffects[id] = go;
        }
        return id;
    }

    public void StopEffect(long id)
    {
        if (_LoopEffects.ContainsKey(id))
        {
            if (_LoopEffects[id] != null)
            {
                GameObject.Destroy(_LoopEffects[id]);
            }
            _LoopEffects.Remove(id);
        }
    }

    private GameObject Spawn(GameObject prefab, Vector3 pos, Transform parent, float scale, bool loop, string layer)
    {
        if (prefab == null)
        {
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab);
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        MiscUtility.SetLayerRecuresive(go.transform, layer);

        float lifeTime = 0;
        foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true))
        {
            MiscUtility.SetParticleScale(ps, scale);
            lifeTime = Mathf.Max(lifeTime, ps.duration + ps.startLifetime);
        }
        if (!loop)
        {
            GameObject.Destroy(go, lifeTime);
        }
        return go;
    }
}
