/*
 * LoopDataHelper keeps keyed data in insertion order, with a cursor that GetNext and GetPre move
 * with wraparound. It holds a dictionary plus key and data lists at matching positions, and every
 * add or replace updates all three so that index and key lookups agree. Lookups that miss return
 * null or the key's default instead of throwing. SequenceDataHelper picks an item from a sorted
 * list by testing pairs of neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class LoopDataHelper<Tkey, TData>
    where TData : class
{
    /// <summary>
    /// Position in the two lists. It starts at 0 and becomes -1 when SetIndexByKey or
    /// SetIndexByData finds nothing.
    /// </summary>
    private int _CurrentIndex;
    private Dictionary<Tkey, TData> _Dic = new Dictionary<Tkey, TData>();
    private List<TData> _DataList = new List<TData>();
    private List<Tkey> _KeyList = new List<Tkey>();

    public LoopDataHelper()
    {
    }

    public LoopDataHelper(Dictionary<Tkey, TData> dic)
    {
        // Keeps the caller's dictionary itself, so SetData and Clear change it too; the lists take
        // its enumeration order.
        _Dic = dic;

        foreach (var v in dic)
        {
            _KeyList.Add(v.Key);
            _DataList.Add(v.Value);
        }
    }

    public LoopDataHelper(List<TData> list, string keyname)
    {
        foreach (var v in list)
        {
            Type t = typeof(TData);
            // Reads the public field named keyname by reflection. A null key skips the item, and a
            // repeated key makes Dictionary.Add throw.
            object key = t.GetField(keyname).GetValue(v);
            Tkey tkey = (Tkey)key;

            if (tkey != null)
            {
                _Dic.Add(tkey, v);
                _KeyList.Add(tkey);
                _DataList.Add(v);
            }
        }
    }

    public LoopDataHelper(TData[] arr, string keyname)
    {
        foreach (var v in arr)
        {
            Type t = typeof(TData);
            object key = t.GetField(keyname).GetValue(v);
            Tkey tkey = (Tkey)key;

            if (tkey != null)
            {
                _Dic.Add(tkey, v);
                _KeyList.Add(tkey);
                _DataList.Add(v);
            }
        }
    }

    private void Add(Tkey key, TData data)
    {
        _KeyList.Add(key);
        _DataList.Add(data);
        _Dic.Add(key, data);
    }

    public int GetLength()
    {
        return _Dic.Count;
    }

    public TData GetData(Tkey key)
    {
        TData ret = null;

        if (_Dic.ContainsKey(key))
        {
            return _Dic[key];
        }

        return ret;
    }

    public TData GetDataByIndex(int index)
    {
        TData ret = null;

        if (index >= 0 && index < _DataList.Count)
        {
            return _DataList[index];
        }

        return ret;
    }

    public Tkey GetKeyByIndex(int index)
    {
        Tkey ret = default(Tkey);

        if (index >= 0 && index < _KeyList.Count)
        {
            return _KeyList[index];
        }

        ATrace.LogError("LoopDataHelper index error!");
        return ret;
    }

    public virtual TData GetPre()
    {
        int length = GetLength();
        // On an empty helper the index becomes -1 and null is returned. Otherwise, moving back
        // from index 0 wraps to the last item.
        _CurrentIndex--;

        if (_CurrentIndex < 0)
        {
            _CurrentIndex = length - 1;
        }

        return GetDataByIndex(_CurrentIndex);
    }

    public virtual TData GetNext()
    {
        int length = GetLength();
        _CurrentIndex++;

        // With 3 items, index 2 wraps to 0, and -1 moves to 0.
        if (_CurrentIndex >= length)
        {
            _CurrentIndex = 0;
        }

        return GetDataByIndex(_CurrentIndex);
    }

    public int GetCurrentIndex()
    {
        return _CurrentIndex;
    }

    public TData GetCurrentData()
    {
        return GetDataByIndex(_CurrentIndex);
    }

    public Tkey GetCurrentKey()
    {
        return GetKeyByIndex(_CurrentIndex);
    }

    private int GetKeyIndex(Tkey key)
    {
        int index = 0;

        foreach (var v in _KeyList)
        {
            // Keys are matched with Equals.
            if (v.Equals(key))
            {
                return index;
            }

            ++index;
        }

        return -1;
    }

    private int GetDataIndex(TData data)
    {
        int index = 0;

        foreach (var v in _DataList)
        {
            // TData is constrained to class, so == here compares references, not values.
            if (v == data)
            {
                return index;
            }

            ++index;
        }

        return -1;
    }

    public void Clear()
    {
        _Dic.Clear();
        _KeyList.Clear();
        _DataList.Clear();
    }

    public void SetIndexByKey(Tkey key)
    {
        _CurrentIndex = GetKeyIndex(key);
    }

    public void SetIndexByData(TData data)
    {
        _CurrentIndex = GetDataIndex(data);
    }

    public void SetData(Tkey key, TData data)
    {
        if (_Dic.ContainsKey(key))
        {
            // Replacing keeps the item's position, so the order and the cursor are unchanged.
            _Dic[key] = data;
            int index = GetKeyIndex(key);
            _DataList[index] = data;
        }
        else
        {
            Add(key, data);
        }
    }
}

public class SequenceDataHelper<TData>
    where TData : class
{
    /// <summary>
    /// The test given to Sort and used by GetData; while it is null, GetData returns null.
    /// </summary>
    public ConditionDelegate<TData> _ConditionCB;

    [HideInInspector]
    public List<TData> _List = new List<TData>();

    public delegate bool ConditionDelegate<T1>(object input, T1 fdata, T1 bdata);

    public SequenceDataHelper()
    {
    }

    public void AddData(TData data)
    {
        _List.Add(data);
    }

    public void Sort(Comparison<TData> comparecb, ConditionDelegate<TData> conditioncb)
    {
        _List.Sort(comparecb);
        _ConditionCB = conditioncb;
    }

    public TData GetData(int indata)
    {
        // Walks pairs of neighbours in the sorted list and returns the first item of the first
        // pair the condition accepts. The last item is only seen as a second item, and lists under
        // two items give null.
        for (int i = 0; i < _List.Count - 1; ++i)
        {
            var fdata = _List[i];
            var bdata = _List[i + 1];

            if (_ConditionCB != null && _ConditionCB(indata, fdata, bdata))
            {
                return fdata;
            }
        }

        return null;
    }
}
