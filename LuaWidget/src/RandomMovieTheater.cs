/*
 * Picks one of several numbered movie variants for a recognized item and passes it to the movie
 * texture. The item parameter supplies the variant count. A static map keyed by item name
 * remembers the last index used, so the choice carries across theater instances for the life of
 * the app.
 */
using UnityEngine;
using System.Collections.Generic;
using MMT;

/// <summary>
/// 各章节主影院
/// </summary>
public class RandomMovieTheater : ReactionMovieTheater
{
    LoopDataHelper<int, IntContainer> _Looper;
    int _CurrentRandomIndex = 0;
    int _RandomLength = 1;
    static Dictionary<string, int> LastScanIndexDic = new Dictionary<string, int>();

    public class IntContainer
    {
        public int value = 0;
        public IntContainer(int v) { value = v; }
    }

    /// <summary>
    /// Expects at least three colon-separated fields: scale-by-source flag, scale, and variant
    /// count. For example "true:1.2:3" gives _ScaleBySrc true, _ScaleValue 1.2 and variants 0 to 2.
    /// With fewer fields nothing changes and the current index is kept.
    /// </summary>
    void ParseParam(string param)
    {
        if (param == null) return;

        string[] arr1 = param.Split(':');
        if (arr1.Length > 2)
        {
            _ScaleBySrc = arr1[0] == "true" ? true : false;
            _ScaleValue = System.Convert.ToSingle(arr1[1], System.Globalization.CultureInfo.InvariantCulture);
            _RandomLength = System.Convert.ToInt32(arr1[2]);

            _Looper = new LoopDataHelper<int, IntContainer>();
            for (int i = 0; i < _RandomLength; i++)
            {
                _Looper.SetData(i, new IntContainer(i));
            }

            //if last item is same name, get next
            if (LastScanIndexDic.ContainsKey(_Item._Name))
            {
                // Moves to the index last stored for this name, takes the entry after it via
                // GetNext, and records that entry for the next scan.
                _Looper.SetIndexByKey(LastScanIndexDic[_Item._Name]);
                _CurrentRandomIndex = _Looper.GetNext().value;

                LastScanIndexDic[_Item._Name] = _CurrentRandomIndex;
            }
            else
            {
                _CurrentRandomIndex = _Looper.GetCurrentData().value;
                LastScanIndexDic[_Item._Name] = _CurrentRandomIndex;
            }
        }
    }

    protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
    {
        _Item = item;

        ParseParam(item._Param);

        // Only audio and video get the suffix: with index 1 and audio "song" the name becomes
        // "song_1", while the image name is used unchanged.
        string au = _Item._Audio + "_" + _CurrentRandomIndex.ToString();
        string vi = _Item._Video + "_" + _CurrentRandomIndex.ToString();
        string im = _Item._Image;

        _MovieEntity.SetResource(_Item._StarName, _Item._PkgName,
            im, vi, au
            , _ScaleBySrc, _ScaleValue
            , false);
    }
}
