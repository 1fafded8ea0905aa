/*
 * Shows a game's remaining cooldown on a copied material, so changing _Value leaves other
 * renderers that share the original untouched.
 */
using UnityEngine;

//丹炉的cd
public class GameCD : MonoBehaviour
{

    Material material;
	public int _gameID;

    float cdTime;//cd leave time
    float totalTime = 100;//totle time, use for change progress

    void Start()
    {
        MeshRenderer tr = gameObject.GetComponent<MeshRenderer>();

        Material oq = GetMaterial(tr);
        material = new Material(oq);

        tr.sharedMaterial = material;

        RuntimeGameRankData tRuntimeGameRankData = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
        AllStarProto.sGame tGame = tRuntimeGameRankData.GetGameInfoData(_gameID);

        AllStarProto.sCGame cGame = Singleton<GamesConfig>.Instance.GetCGame(tGame.cid,tGame.lv);
        if (cGame != null)
        {
            totalTime = cGame.cd;
            // Remaining time is the stored end time minus the current time and the time offset;
            // without a config, cdTime stays 0 and the object hides.
            cdTime = tGame.cd - MiscUtility.GetTimeLong() - MiscUtility.timeDiff;
        }
        
        if(cdTime <= 0)
        {
            gameObject.SetActive(false);
        }
    }

    public bool IsCoolDown()
    {
        return cdTime > 0;
    }

    void Update()
    {
        cdTime -= Time.deltaTime;
        // _Value is the percentage left, so 30 left of a 100 total gives 30.
        material.SetFloat("_Value", cdTime / totalTime * 100);
    }

    Material GetMaterial(Renderer render)
    {
        return render.sharedMaterial;
    }
}
