/*
 * Prepares the world map: it finds the camera path and puts the camera in manual path mode. It
 * then matches the map's child colliders by name against a fixed table of map entries and caches
 * each matched object. Each match whose children include a TextMesh gets a localized label.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapLogic : BaseLogic
{
    public ObjectPlanetController _MiniRole;
    SceneMapBehavior _WorldMap;
    CameraPathAnimator _CameraPathAnimator;
    Dictionary<string, GameStateController.ENUM_GAMESTATE> _Name2GameStateDic = new Dictionary<string, GameStateController.ENUM_GAMESTATE>();
    Dictionary<string, GameObject> _Name2GameObjectDic = new Dictionary<string, GameObject>();

    public MapLogic()
    {

    }

    void InitEntry()
    {
        _CameraPathAnimator = GameObject.FindObjectOfType<CameraPathAnimator>();
        MonoSingleton<CameraManager>.Instance.ToPathMannualMode(_CameraPathAnimator);
        _WorldMap = GameObject.FindObjectOfType<SceneMapBehavior>();

        _Name2GameStateDic.Add("WORLDMAP_BROADCASTING", GameStateController.ENUM_GAMESTATE.EGS_NOTIFICATION);
        _Name2GameStateDic.Add("WORLDMAP_HOMELAND", GameStateController.ENUM_GAMESTATE.EGS_HALL);
        _Name2GameStateDic.Add("WORLDMAP_ISSUING", GameStateController.ENUM_GAMESTATE.EGS_TRAIN);
        _Name2GameStateDic.Add("WORLDMAP_MANAGEMENT", GameStateController.ENUM_GAMESTATE.EGS_GAME);
        // Two map entries lead to the same game state.
        _Name2GameStateDic.Add("WORLDMAP_ENTERTAINMENT", GameStateController.ENUM_GAMESTATE.EGS_GAME);

        Collider[] aColliderArr = _WorldMap.gameObject.GetComponentsInChildren<Collider>();
        foreach (Collider aCol in aColliderArr)
        {
            foreach (var aKV in _Name2GameStateDic)
            {
                // Names are upper-cased before comparing, so a collider named "WorldMap_Homeland"
                // matches the key "WORLDMAP_HOMELAND".
                string aGoName = aCol.gameObject.name.ToUpper();
                if (aGoName == aKV.Key)
                {
                    // Dictionary.Add throws on a repeated key, so map entries must have unique
                    // collider names and InitEntry must run only once.
                    _Name2GameObjectDic.Add(aKV.Key, aCol.gameObject);
                    TextMesh aText = aCol.gameObject.GetComponentInChildren<TextMesh>();
                    if (aText != null)
                    {
                        aText.text = Singleton<ASLocalization>.Instance.GetString(aKV.Key);
                    }
                }
            }
        }
    }

    protected override void Start() 
    { 
        base.Start(); 
    }
}
