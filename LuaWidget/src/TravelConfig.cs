/*
 * Loads the "ctrip" trip configuration into a dictionary by id, keeping the first trip for any
 * repeated id, and serves lookups by id, a random trip, or the full list.
 */
using UnityEngine;
using System.Collections.Generic;
using PMDefine;
using AllStarCommonDefine;
using AllStarProto;
using System;

public class TravelConfig : Singleton<TravelConfig>
{
    private Dictionary<int, AllStarProto.sCTrip> _TripsDic = new Dictionary<int, AllStarProto.sCTrip>();
    public TravelConfig()
    {
        var l = ProtoConfigHelper.GetConfig<sCTrips>("ctrip");
        for (int i = 0; i <l.datas .Count  ; i++)
        {
            var trip = l.datas[i]; 
            // Repeated ids are skipped rather than throwing, so the first one wins.
            if(!_TripsDic.ContainsKey(trip.id ))
            {
                _TripsDic.Add(trip.id, trip);
            }
        }
    }
    
    public sCTrip GetCTrip(int id)
    {
        if(_TripsDic.ContainsKey(id))
        {
            return _TripsDic[id];
        }
        return null;
    }

    public sCTrip GetRandomTrip()
    {
        // The integer Random.Range excludes its maximum, so index runs from 0 to Count - 1; the
        // loop walks the enumeration to that position, and with no trips it returns null.
        int index = UnityEngine.Random.Range(0, _TripsDic.Count);

        int actualindex = 0;
        foreach (var item in _TripsDic)
        {
            if(actualindex==index)
            {
                return item.Value;
            }
            ++actualindex;
        }
        return null;
    }
    public List<AllStarProto.sCTrip> GetAllTrips()
    {
        // Builds a new list each call, so callers can change it without touching the dictionary.
        List<AllStarProto.sCTrip> l = new List<AllStarProto.sCTrip>();
        foreach (var item in _TripsDic)
        {
            l.Add(item.Value);
        }

        return l;
    }
    
}
