using System.Collections.Generic;

/// <summary>
/// Key to value map; callers use only the key to value direction.
/// </summary>
public class TwoWayDict<TKey, TValue> : Dictionary<TKey, TValue>
{
}
