/*
 * Caches, per game id, the game's details, its full ranking list and the player's own rank. Game
 * details are fetched on the first request, and SetGameInfo can overwrite them. Ranks and the
 * player's own rank are set only through the public setters. When nothing is stored for an id, the
 * getters return a new empty object or a lazily created list, so callers never get null for an
 * unknown id.
 */
using System.Collections.Generic;
using AllStarProto;
/// <summary>
/// 当前游戏的排行榜数据
/// </summary>
public class RuntimeGameRankData : RuntimeDataBase
{
    /// <summary>
    /// Game cid to ranks, kept sorted by descending score by SetAllRankInfo.
    /// </summary>
    private Dictionary<int, List<sRank>> _CurrentRankInfoDict = new Dictionary<int, List<sRank>>();
    private Dictionary<int, AllStarProto.sGame> _CurrentGameInfoDict = new Dictionary<int, sGame>();
    private Dictionary<int, AllStarProto.sRank> _CurrentOwnRankInfoDict = new Dictionary<int, sRank>();

    public RuntimeGameRankData()
        : base()
    {
    }

    public override void DoAllRequestFromServer()
    {
        if (bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();
		GetGameInfoFromServer();
    }

    #region 公开接口
    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 从服务器获取游戏详细信息
    /// </summary>
    private void GetGameInfoFromServer()
    {
        GameInfoCmd gameInfoCmd = Singleton<NetworkUtility>.Instance.GetCmd<GameInfoCmd>();
        gameInfoCmd.Send(OnGetGameInfo);
    }

    /// <summary>
    /// 服务器返回所有游戏详细数据
    /// </summary>
    /// <param name="obj"></param>
    private void OnGetGameInfo(object obj, int errorcode)
    {
        sGetGamesResp sGetGamesResp = obj as sGetGamesResp;
        for (int i = 0; i < sGetGamesResp.games.Count; i++)
        {
            // Overwrites by cid; games absent from the reply keep their earlier entries.
            _CurrentGameInfoDict[sGetGamesResp.games[i].cid] = sGetGamesResp.games[i];
        }
    }

    /// <summary>
    /// 设置游戏详细信息
    /// </summary>
    /// <param name="info"></param>
    public void SetGameInfo(sGame info)
    {
        _CurrentGameInfoDict[info.cid] = info;
    }

    /// <summary>
    /// 获得游戏详细信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public sGame GetGameInfoData(int id)
    {
        if(_CurrentGameInfoDict.ContainsKey(id))
        {
            return _CurrentGameInfoDict[id];
        }
        // The new sGame is not stored, so changes a caller makes to it are lost.
        return new sGame();
    }

    /// <summary>
    /// 获取排行榜信息
    /// </summary>
    /// <returns></returns>
    public List<sRank> GetAllRanks(int id)
    {
        if(!_CurrentRankInfoDict.ContainsKey(id))
        {
            // The created list is stored, so a caller holding it sees later SetAllRankInfo
            // results, because that method clears and refills this same list.
            _CurrentRankInfoDict[id] = new List<sRank>();
        }
        return _CurrentRankInfoDict[id];
    }

    /// <summary>
    /// 设置排行榜信息
    /// </summary>
    /// <param name="info"></param>
    public void SetAllRankInfo(sGetRanksResp info)
    {
        if (!_CurrentRankInfoDict.ContainsKey(info.gamecid))
        {
            _CurrentRankInfoDict[info.gamecid] = new List<sRank>();
        }
        // Cleared rather than replaced, which keeps the list that callers already hold.
        _CurrentRankInfoDict[info.gamecid].Clear();

        // A selection sort by descending score that also reorders info.ranks in place. With scores
        // [5,9,7], i=0 picks 9 to give [9,5,7], and i=1 picks 7 to give [9,7,5]. Ties keep their
        // first position because the comparison is strict.
        for(int  i = 0; i < info.ranks.Count; i++)
        {
            // Because the running maximum starts at 0, ranks with zero or negative scores are
            // never picked, so they keep their existing order at the tail.
            int maxscore = 0;
            int maxindex = i;
            sRank maxrank = info.ranks[i];

            for (int n = i; n < info.ranks.Count; n++)
            {
                sRank rank = info.ranks[n];
                if (rank.score > maxscore)
                {
                    maxrank = rank;
                    maxscore = rank.score;
                    maxindex = n;
                }
            }
            // Swaps the chosen rank into position i; when maxindex equals i this changes nothing.
            info.ranks[maxindex] = info.ranks[i];
            info.ranks[i] = maxrank;
            _CurrentRankInfoDict[info.gamecid].Add(maxrank);
        }
    }

    /// <summary>
    ///获得自己的排行榜状态
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public sRank GetOwnRank(int id)
    {
        if(_CurrentOwnRankInfoDict.ContainsKey(id))
        {
            return _CurrentOwnRankInfoDict[id];
        }
        return new sRank();
    }

    /// <summary>
    /// 设置自己的排行榜状态
    /// </summary>
    /// <param name="srank"></param>
    public void SetOwnRankInfo(sRank srank)
    {
        // Keyed by the rank's own gamecid, which GetOwnRank then reads by game id.
        _CurrentOwnRankInfoDict[srank.gamecid] = srank;
    }
    #endregion 公开接口
}
