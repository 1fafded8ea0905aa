/*
 * Runs the training scene: Start requests training data and maps four training types to
 * sub-scenes. Once the character loads, the shown scene is the active training type, else the
 * awarded skill's kind, else the company scene. GotoScene activates only the chosen sub-scene,
 * plays its Show animation and sets the character's training animation for the type and level.
 * When no SceneCollection exists, the map stays empty and GotoScene changes nothing.
 */
using System.Collections.Generic;
using AllStarProto;
using UnityEngine;using System;

public class TrainLogic : BaseLogic
{
    public GameObject _CompanyScene;
    public GameObject _Music;
    public GameObject _Movie;
    public GameObject _Variety;

    Dictionary<TrainConfig.ENUM_TRAINTYPE, GameObject> _SceneDic = new Dictionary<TrainConfig.ENUM_TRAINTYPE, GameObject>();

    public TrainLogic()
    {
    }

    protected override void Start()
    {
        base.Start();
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().DoAllRequestFromServer();

        SceneCollection aScene = GameObject.FindObjectOfType<SceneCollection>();
        if (aScene != null)
        {
            _SceneDic.Add(TrainConfig.ENUM_TRAINTYPE.ETT_Company, aScene.GetSubScene("Company"));
            _SceneDic.Add(TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC, aScene.GetSubScene("Music"));
            _SceneDic.Add(TrainConfig.ENUM_TRAINTYPE.ETT_Movie, aScene.GetSubScene("Movie"));
            _SceneDic.Add(TrainConfig.ENUM_TRAINTYPE.ETT_VAR, aScene.GetSubScene("Variety"));
        }
    }

    /// <summary>
    /// Checks in order: training in progress, then a skill awarded, then the company scene by
    /// default.
    /// </summary>
    public override void OnCharacterLoaded(GameObject go, object param)
    {
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().IsInTraining())
        {
            GetUI<TrainUI>().ShowTraining();
            GotoScene(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().CurrentTrainingType());
        }
        else
        {
            //!在训练且训练未完成，待训练加载完成后跳入训练界面,根据当前培训类型切换场景
            //!在训练且已完成，由服务器类型切换场景，同时领取奖励
            sSkill aSkill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetAwardedSkill();
            if (aSkill != null)
            {
                // The skill kind is cast directly, so it must use the same numbering as
                // ENUM_TRAINTYPE.
                GotoScene((TrainConfig.ENUM_TRAINTYPE)aSkill.kind);
            }
            else
            {
                GotoScene(TrainConfig.ENUM_TRAINTYPE.ETT_Company);
            }
        }
    }

    //!切换场景
    public void GotoScene(TrainConfig.ENUM_TRAINTYPE type)
    {
        // Null sub-scenes are skipped, and every other entry is set active only when its key
        // matches the type.
        foreach (var aKV in _SceneDic)
        {
            if (aKV.Value != null)
            {
                if (aKV.Key == type)
                {
                    aKV.Value.SetActive(true);
                    aKV.Value.GetComponent<Animator>().Play("Base Layer.Show");
                    string str = Singleton<TrainConfig>.Instance.GetTrainTypeLvAnimationString(type, MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainLevel);
                    (_Character as TrainCharacterBehavior).SetTrain(str);
                }
                else
                {
                    aKV.Value.SetActive(false);
                }
            }
        }
    }
}
