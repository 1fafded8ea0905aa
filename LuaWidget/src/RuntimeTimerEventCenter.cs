/*
 * Fires callbacks once a target time is reached. RegisterEvent keeps the list sorted by due time,
 * so Update can stop at the first entry that is not yet due. Entries that fire are removed after
 * the pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class RuntimeTimerEventCenter : Singleton<RuntimeTimerEventCenter>
{
	public class TiemrEventData
	{
		/// <summary>
		/// startTime is taken at construction. GetPercent is the fraction of the span still left,
		/// so an entry spanning 100 to 200 gives 0.5 at time 150.
		/// </summary>
		public long startTime;
		public long toTime;
        public TimerEventDelegate callback;

        public TiemrEventData(long t, TimerEventDelegate cb)
		{
			startTime = MiscUtility.GetTimeLong();
			toTime = t; 
			callback = cb;
		}

		public long GetDiff()
		{
			return toTime - MiscUtility.GetTimeLong();
		}

		public long GetTotal()
		{
			return toTime - startTime;
		}

		public float GetPercent()
		{
			return GetDiff() / (float)GetTotal();
		}
	}

    public delegate void TimerEventDelegate();

	private List<TiemrEventData> _EventList;
    private List<TiemrEventData> _TORemoveList;

	public RuntimeTimerEventCenter()
	{
        _EventList = new List<TiemrEventData>();
        _TORemoveList = new List<TiemrEventData>();
	}

    public void Update()
    {
		long ctime = MiscUtility.GetTimeLong();

        _TORemoveList.Clear();

		// Iterating a copy lets callbacks register or unregister during the pass, and the Contains
		// check skips entries a callback already removed.
		foreach (TiemrEventData e in _EventList.ToArray())
        {
			if (ctime < e.toTime)
            {
				break;
			}

			if (!_EventList.Contains(e))
            {
				continue;
			}

			if (e.callback != null)
            {
				e.callback();
			}

            _TORemoveList.Add(e);
		}

        foreach(TiemrEventData e in _TORemoveList)
        {
            _EventList.Remove(e);
        }
	}

	public TiemrEventData RegisterEvent(long toTime, TimerEventDelegate cb)
    {
		TiemrEventData data = new TiemrEventData(toTime, cb);

		_EventList.Add(data);

        // List.Sort is not stable, so entries with equal times may change order.
        _EventList.Sort(new System.Comparison<TiemrEventData>(TimerSort));

        return data;
	}

	private int TimerSort(TiemrEventData x, TiemrEventData y)
	{
		if (x.toTime > y.toTime)
		{
			return 1;
		}
		else if (x.toTime == y.toTime)
		{
			return 0;
		}
		else
		{
			return -1;
		}
	}

	public void Unregister(TiemrEventData data)
    {
		if (_EventList.Contains(data))
        {
            _EventList.Remove(data);
		}
	}

	/// <summary>
	/// Removes only the first entry whose callback matches.
	/// </summary>
	public void Unregister(TimerEventDelegate cb)
    {
		for (int i = 0; i < _EventList.Count; i++)
        {
			if (_EventList[i].callback == cb)
            {
				_EventList.RemoveAt(i);
				break;
			}
		}
	}
}
