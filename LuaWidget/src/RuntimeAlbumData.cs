/*
 * Keeps the player's albums from the server in two views: a flat map keyed by album id, and a
 * second map that groups the same albums by a level taken from the album config's required pieces.
 * DoAllRequestFromServer starts a full fetch. Its reply replaces the flat map, rebuilds the
 * grouped map and marks the data dirty. Pushes, registered in the constructor, insert or overwrite
 * single albums in both maps. Repair and award requests are sent, but their replies change no
 * state here.
 */
using AllStarProto;
using System.Collections.Generic;
/// <summary>
/// 相册
/// </summary>
public class RuntimeAlbumData : RuntimeDataBase
{
    /// <summary>
    /// Album id to album, filled by the fetch reply and updated by pushes; the grouped map is
    /// always derived from these entries.
    /// </summary>
    public Dictionary<long, sAlbum> _CurrentAlbumsDic = new Dictionary<long, sAlbum>();

    /// <summary>
    /// AlbumPiece.ENUM_ALBUMPIECE_LV
    /// </summary>
    public Dictionary<AlbumPiece.ENUM_ALBUMPIECE_LV, Dictionary<long, sAlbum>> _LvAlbumDic = new Dictionary<AlbumPiece.ENUM_ALBUMPIECE_LV, Dictionary<long, sAlbum>>();

    /// <summary>
    /// Last full fetch reply, kept after its albums are copied into the flat map.
    /// </summary>
    sGetAlbumResp _sGetAlbumResp;

    public RuntimeAlbumData() : base()
    {
        // The listener is registered at construction, so pushes are handled even before the first
        // fetch has replied.
        SetAlbumCmd setAlbumCmd = Singleton<NetworkUtility>.Instance.GetCmd<SetAlbumCmd>();
        setAlbumCmd.RegisterListen(OnSetAlbum);
    }
    public override void DoAllRequestFromServer()
    {
        // Skips the request when the inherited flag shows it was already made, so repeated calls
        // do not refetch.
        if (bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();
        GetAlbumFromServer();
    }
    public override bool InitializeData()
    {
        return true;
    }

    public override void FinalizeLocalData()
    {

    }

    /// <summary>
    /// Rebuilds the grouping from scratch, reading the flat map of the instance registered in
    /// RuntimeDataManager.
    /// </summary>
    void SetAlbumLv()
    {
        _LvAlbumDic.Clear();
        foreach (var album in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeAlbumData>()._CurrentAlbumsDic)
        {
            sAlbum album2 = album.Value;
            sCAlbum cAlbum = Singleton<AlbumConfig>.Instance.GetCAlbum(album2.cid);
            int count = Singleton<AlbumConfig>.Instance.GetPieceCountFromBit(cAlbum.needPieces);
            // The level is the piece count cast straight to the enum; a count of 3 becomes enum
            // value 3.
            AlbumPiece.ENUM_ALBUMPIECE_LV key = (AlbumPiece.ENUM_ALBUMPIECE_LV)count;
            Dictionary<long, sAlbum> value;
            if (_LvAlbumDic.ContainsKey(key))
            {
                value = _LvAlbumDic[key];
            }
            else
            {
                value = new Dictionary<long, sAlbum>();
                _LvAlbumDic.Add(key, value);
            }
            // Add is safe here because the flat map's keys are unique and the grouped map was just
            // cleared, so each id is added once.
            value.Add(album2.id, album2);
        }
    }

    /// <summary>
    /// Incremental counterpart of SetAlbumLv for one pushed album: it overwrites the album if its
    /// id is already at that level, and otherwise adds it, creating the level's inner map on first
    /// use.
    /// </summary>
    void AddAlbumLv(sAlbum album)
    {
        sCAlbum cAlbum = Singleton<AlbumConfig>.Instance.GetCAlbum(album.cid);
        int count = Singleton<AlbumConfig>.Instance.GetPieceCountFromBit(cAlbum.needPieces);
        AlbumPiece.ENUM_ALBUMPIECE_LV lv = (AlbumPiece.ENUM_ALBUMPIECE_LV)count;
        if (_LvAlbumDic.ContainsKey(lv))
        {
            if (_LvAlbumDic[lv].ContainsKey(album.id))
            {
                _LvAlbumDic[lv][album.id] = album;
            }
            else
            {
                _LvAlbumDic[lv].Add(album.id, album);
            }    
        }
        else
        {
            Dictionary<long, sAlbum> dic = new Dictionary<long, sAlbum>();
            dic.Add(album.id, album);
            _LvAlbumDic.Add(lv, dic);
        }
    }

    /// <summary>
    /// 收到服务器返回设置相册信息的处理
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorcode"></param>
    private void OnSetAlbum(object obj, int errorcode)
    {
        sSetAlbumResp sSetAlbumResp = obj as sSetAlbumResp;
        sAlbum album = sSetAlbumResp.album;
        if (album != null)
        {
            // Insert-or-overwrite, so a push for a known album replaces it and a new one is added.
            if (_CurrentAlbumsDic.ContainsKey(album.id))
            {
                _CurrentAlbumsDic[album.id] = album;
            }
            else
            {
                _CurrentAlbumsDic.Add(album.id, album);
            }
            AddAlbumLv(album);
        }
    }
    /// <summary>
    /// 从服务器获取设置相册信息
    /// </summary>
    public void GetAlbumFromServer()
    {
        GetAlbumCmd getAlbumCmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAlbumCmd>();
        getAlbumCmd.Send(OnGetAlbumFromServer);
    }
    /// <summary>
    /// 收到信息后保存
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorcode"></param>
    private void OnGetAlbumFromServer(object obj, int errorcode)
    {
        _sGetAlbumResp = obj as sGetAlbumResp;
        // Cleared before re-adding because Dictionary.Add throws on a duplicate key; each fetch
        // fully replaces the local album set.
        _CurrentAlbumsDic.Clear();
        foreach (var ele in _sGetAlbumResp.albums)
        {
            _CurrentAlbumsDic.Add(ele.id, ele);
        }
        // The grouping is rebuilt before SetDirty, so update listeners see both maps in step.
        SetAlbumLv();
        SetDirty();
    }

    /// <summary>
    /// 上传当前相册id
    /// </summary>
    /// <param name="id"></param>
    public void StartRepairAlbum(int id)
    {
        RepairAlbumCmd repairAlbumCmd = Singleton<NetworkUtility>.Instance.GetCmd<RepairAlbumCmd>();
        // The reply goes to OnRepairAlbum, which leaves local album state unchanged.
        repairAlbumCmd.Send(id, OnRepairAlbum);
    }

    public void OnRepairAlbum(object obj, int errorcode)
    {

    }

    /// <summary>
    /// 申请奖励
    /// </summary>
    public void GetAwardFromServer(int id)
    {
        AwardFromAlbumCmd awardFromAlbumCmd = Singleton<NetworkUtility>.Instance.GetCmd<AwardFromAlbumCmd>();
        // The reply goes to OnGetAward, which also leaves local state unchanged.
        awardFromAlbumCmd.Send(id, OnGetAward);
    }

    public void OnGetAward(object obj, int errorcode)
    {

    }
}
