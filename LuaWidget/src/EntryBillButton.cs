/*
 * Shows one game's level and experience progress, and tells GameEntryUI.Bill whether that game's
 * rankings must be fetched again. needFlush starts true, Reset clears it and requests rank data,
 * and the 600-second timer in Update sets it true again once it reports a timeout.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class EntryBillButton : MonoBehaviour
{
	public int gameID;

    public UISlider progress;

    CrudeElapsedTimer timer;
    bool needFlush = true;

    public UISpriteKVHelper progressHelper;
    public UISpriteKVHelper Award1Helper;
    public UISpriteKVHelper Award2Helper;
    public UISpriteKVHelper Award3Helper;

    public List<UISpriteKVHelper> BoxsHelper = new List<UISpriteKVHelper>();

    // Use this for initialization
    void Start ()
    {
        timer = new CrudeElapsedTimer(600.0f);
        RuntimeGameRankData tRuntimeGameRankData = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
        AllStarProto.sGame game = tRuntimeGameRankData.GetGameInfoData(gameID);

        AllStarProto.sCGame cGame = Singleton<GamesConfig>.Instance.GetCGame(game.cid,game.lv);

        if (cGame != null)
        {
            string leftStr = cGame.lv.ToString();
            Award1Helper.Refresh(leftStr);
            Award2Helper.Refresh(leftStr);
            Award3Helper.Refresh(leftStr);

            // Multiplying by 1.0f makes this a float division, so 30 exp out of 120 gives 0.25.
            progress.value = game.exp * 1.0f / cGame.exp;

            // A box shows "1" once exp reaches its threshold and "0" otherwise; BoxsHelper needs
            // at least as many entries as cGame.exps.
            for (int i = 0; i < cGame.exps.Count; i++)
            {
                if (game.exp < cGame.exps[i])
                {
                    BoxsHelper[i].Refresh("0");
                }
                else
                {
                    BoxsHelper[i].Refresh("1");
                }
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
        timer.Advance(Time.deltaTime);

        if (timer.TimeOutCount>0)
        {
            needFlush = true;
        }
    }

    public void Reset()
    {
        needFlush = false;
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().DoAllRequestFromServer();
    }

    public bool GetFlushFlag()
    {
        return needFlush;
    }
}
