using System.Collections.Generic;

/// <summary>
/// Weighted random pick: an element with weight 2 comes up twice as often as one with weight 1.
/// </summary>
public class WeightCalculator<T>
{
    private List<KeyValuePair<T, int>> _Elements = new List<KeyValuePair<T, int>>();
    private int _Total;

    public void AddElement(T element, int weight)
    {
        _Elements.Add(new KeyValuePair<T, int>(element, weight));
        _Total += weight;
    }

    public void RemoveElement(T element)
    {
        for (int i = _Elements.Count - 1; i >= 0; i--)
        {
            if (EqualityComparer<T>.Default.Equals(_Elements[i].Key, element))
            {
                _Total -= _Elements[i].Value;
                _Elements.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Returns default(T) when nothing has weight.
    /// </summary>
    public T RandomGetElement()
    {
        int pick = UnityEngine.Random.Range(0, _Total);
        foreach (var e in _Elements)
        {
            if (pick < e.Value)
            {
                return e.Key;
            }
            pick -= e.Value;
        }
        return default(T);
    }

    public void Clear()
    {
        _Elements.Clear();
        _Total = 0;
    }

    public int Count()
    {
        return _Elements.Count;
    }
}
