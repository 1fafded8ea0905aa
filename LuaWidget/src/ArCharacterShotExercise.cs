/*
 * Drives the character photo game. Start finds the shot manager and the character, binds _Game to
 * the default tracker and builds the Idle, Playing, Guide and Result state machine that Update
 * ticks. During Playing, NextPose steps through _ShotDataList, creating each shot's camera markers
 * and posing the character. Once the list is used up it calls Stop, which idles the character,
 * clears the markers and pushes Result. TakePhoto scores photos taken while the camera is aligned
 * with and aimed at a marker.
 */
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 0414

public class ARCharacterShotExercise : ARExerciseBase
{
    [HideInInspector]
    public ARCharacterShotCharacterBehavior _Character;
    private ISMStateMachine<ARCharacterShotExercise> mISM;
    public GameObject _Game;
    [HideInInspector]
    public CrudeElapsedTimer _Timer;
    [HideInInspector]
    public int _CurrentTurn;
    [HideInInspector]
    public ARCharacterShotConfig.ShotData _CurrentShotData;
    [HideInInspector]
    public int _CurrentScore;
    [HideInInspector]
    public int _CurrentPhotoCount;
    public int _DifficultyLv = 1;
    public Animator _Flicker;
    [HideInInspector]
    public ARCharacterShotShotManager _Manager;
    public List<ARCharacterShotConfig.ShotData> _ShotDataList;
    public float _MinDistReady = 2f;
    public float _MinAngReady = 15f;
    private string _CurrentStarName = "starlistex";

    public override string GetSelfName()
    {
        return "archaractershot";
    }

    protected override void Start()
    {
        base.Start();
        MonoSingleton<SoundManager>.Instance.StartPlayMusic("audio/base", "BGM_Exercise", true);

        _Manager = GetComponentInChildren<ARCharacterShotShotManager>();
        _Character = gameObject.GetComponentInChildren<ARCharacterShotCharacterBehavior>();

        if (_Character != null)
        {
            _Character.ChangeAvatar2CurrentRole();
        }
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SetCharacter(_Character);
        _Character.OnLoadedEvent += OnCharacterLoaded;
        SetObject2Tracker(_Game, GetDefaultTracker());
        MakeISM();
    }

    void OnCharacterLoaded(GameObject go, object param)
    {
       
    }

    void OnDestroy()
    {
        _Character.OnLoadedEvent -= OnCharacterLoaded;
    }

    void Update()
    {
        if (mISM != null)
        {
            mISM.Update();
        }
    }

    protected override void ResetTrackingConfig()
    {
        string trackingConfigPath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(_CurrentStarName + "/TrackingData_MarkerlessFast.xml");
        mSDK.ResetTrackingConfiguration(trackingConfigPath);
    }

    #region 状态机

    private void MakeISM()
    {
        mISM = new ISMStateMachine<ARCharacterShotExercise>(this);
        mISM.CreateAndAdd<ARCharacterShotExerciseIdleState>("Idle", this);
        mISM.CreateAndAdd<ARCharacterShotExercisePlayingState>("Playing", this);
        mISM.CreateAndAdd<ARCharacterShotExerciseGuideState>("Guide", this);
        mISM.CreateAndAdd<ARCharacterShotExerciseResultState>("Result", this);
        mISM.Push("Idle");
    }

    public void Play()
    {
       

        // Playing is pushed only when ContainsState does not report it, so a second Play call does
        // not restart the round.
        if (mISM.ContainsState("Playing"))
        {
        }
        else
        {
            mISM.Push("Playing");
        }
    }

    public void Stop()
    {
        ARCharacterShotCharacterBehavior behavior = GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>()._Character;
        behavior.Idle();
        _Manager.ClearShots();

        if (!mISM.ContainsState("Result"))
        {
            mISM.Push("Result");
        }
    }

    #endregion

    #region 拍摄

    public float GetDistProgress()
    {
        // Maps distance to the range 0..1 over five times the ready threshold. With _MinDistReady
        // 2, max is 10, so distance 0 gives 1, distance 4 gives 0.6, and 10 or more gives 0.
        float max = this._MinDistReady * 5;
        return Mathf.Max(0,max - GetReadyDist()) / max;
    }

    public float GetAngProgress()
    {
        // Same mapping for angle: with _MinAngReady 15, max is 75, so 30 degrees gives 0.6.
        float max = this._MinAngReady * 5;
        return Mathf.Max(0,max - GetReadyAng()) / max;
    }

    public float GetReadyDist()
    {
        float _Dist = 0f;

        return _Dist;
    }

    public float GetReadyAng()
    {
        // The angle is measured against the nearest marker, and GetNearestShot also moves
        // _TargetCamera onto that marker as a side effect.
        return Vector3.Angle(mMonoCamera.transform.forward, _Manager.GetNearestShot(mMonoCamera.gameObject).transform.forward);
    }

    public bool IsCameraReady()
    {
        // Ready needs both the angle within _MinAngReady and the centre ray hitting a marker, so
        // 10 degrees with no marker hit is not ready.
        if ( GetReadyAng() <= _MinAngReady && _Manager.TryPickFocus() != null)
        {
            return true;
        }
        return false;
    }

    public void TakePhoto()
    {
        if (IsCameraReady())
        {
            MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "camerashot");
            _Flicker.Play("Base Layer.Flick");


            // Each accepted photo earns _BaseScore, and clearing the last marker adds _BaseScore
            // times the marker count as a bonus. For example, base 10 with 3 markers gives 30 for
            // the photos plus a 30 bonus, 60 in total.
            _CurrentScore += _CurrentShotData._BaseScore;
            _CurrentPhotoCount++;

            if (_Manager.ShotOnce())
            {
                _CurrentScore += _CurrentShotData._BaseScore * _CurrentShotData._CameraList.Count;
                NextPose();
            }
        }
        else
        {
            MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "warning");
        }
    }

    public void NextPose()
    {
        ARCharacterShotCharacterBehavior behavior = GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>()._Character;

        // _CurrentTurn counts the shots already used, so with 3 shots the fourth call ends the
        // game instead of reading past the list.
        if (_ShotDataList.Count <= _CurrentTurn)
        {
           Stop();
            return;
        }

        _CurrentShotData = _ShotDataList[_CurrentTurn];
        _CurrentTurn++;


        _Manager.CreateCameraShots(_CurrentShotData);

        behavior.NextPose();
    }
    #endregion
}
