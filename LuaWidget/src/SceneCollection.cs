/*
 * Indexes the direct children by name in Awake so that GetSubScene can return a sub-scene object,
 * or null for an unknown name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneCollection : MonoBehaviour
{
    private Dictionary<string, GameObject> _Dic = new Dictionary<string, GameObject>();

    void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // Dictionary.Add throws ArgumentException if two children share a name.
            _Dic.Add(transform.GetChild(i).name, transform.GetChild(i).gameObject);
        }
    }
    
    void Start()
    {

    }

    void Update()
    {

    }

    public GameObject GetSubScene(string name)
    {
        if (_Dic.ContainsKey(name))
        {
            return _Dic[name];
        }

        return null;
    }
}
