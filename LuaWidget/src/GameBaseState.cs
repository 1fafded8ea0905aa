/*
 * Defines the game's top-level states, one per screen, each carrying a scene logic name and, when
 * set, a scene asset name. GameLoadingState is the hub. GameStateController fills its TargetState
 * and TargetSceneAssetName and pushes it. Its Enter shows the Loading scene, looks up the target
 * state object by name in the controller's state machine, copies the asset name into it and calls
 * that state's LoadingScene. Each LoadingScene either hands the asset to SceneLoader, with the
 * controller's OnModelLoaded as callback and the logic name as parameter, or asks the controller
 * to load the logic scene directly. Swich maps the target the same way but pushes that state
 * instead of loading it.
 */
using UnityEngine;

/// <summary>
/// Shared base for all game states; each subclass passes its constructor arguments through
/// unchanged and sets SceneLogicName, which is also the Unity scene name loaded for its logic.
/// </summary>
public class GameBaseState : ISMState<GameStateController>
{
    /// <summary>
    /// Written by GameLoadingState and FirstSwitchToAccount before the state loads or is pushed;
    /// for the Login, Game, Avatar, Map and MiscSystem states, string.Empty here selects the direct
    /// logic-scene path.
    /// </summary>
    public string SceneAssetName;
    public string SceneEventID;
    protected string SceneLogicName;

    /// <summary>
    /// Every game state hands the base the caller's arguments plus the same one-element tag array
    /// "Exclusive".
    /// </summary>
    public GameBaseState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" } )
    {

    }

    public override bool Enter()
    {
        return base.Enter();

    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        base.Exit();

    }

    /// <summary>
    /// The default does nothing and GameUpradeState keeps it; StartSwithScene returns early for
    /// EGS_UPGRADE, so the Loading path never reaches this for Upgrade.
    /// </summary>
    public virtual void LoadingScene()
    {
    }
}


/// <summary>
/// 更新状态
/// </summary>
public class GameUpradeState : GameBaseState
{
    public GameUpradeState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        // Upgrade is the state MakeISM pushes first.
        this.SceneLogicName = "Upgrade";
    }
}

/// <summary>
/// 登陆
/// </summary>
public class GameLoginState : GameBaseState
{
    public GameLoginState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Login";
    }
    /// <summary>
    /// Two load paths. With an empty asset name the controller additively loads the "Login" scene
    /// at once. Otherwise SceneLoader loads the asset first, and its callback OnModelLoaded then
    /// loads "Login" additively. A null asset name is not equal to string.Empty, so null takes the
    /// loader path.
    /// </summary>
    public override void LoadingScene()
    {
        if (this.SceneAssetName == string.Empty)
        {
            GetEntity().StartLoadLogicScene(SceneLogicName);
        }
        else
        {
            BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);
        }
    }
}
/// <summary>
/// 训练
/// </summary>
public class GameTrainState : GameBaseState
{
    public GameTrainState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Train";
    }
    /// <summary>
    /// Always goes through SceneLoader, whatever the asset name; SwitchToTrain passes "train".
    /// </summary>
    public override void LoadingScene()
    {
        BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);

    }
}
public class GameNotificationState : GameBaseState
{
    public GameNotificationState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Notification";
    }

    /// <summary>
    /// Always goes through SceneLoader; SwitchToNotification passes an empty asset name, so the
    /// loader receives string.Empty here.
    /// </summary>
    public override void LoadingScene()
    {
        BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);
    }
}
/// <summary>
/// 大厅
/// </summary>
public class GameHallState : GameBaseState
{
    public GameHallState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Hall";
    }
    /// <summary>
    /// SwitchToHome reaches this with asset "home": SceneLoader loads it, then OnModelLoaded(obj,
    /// "Hall") starts LoadLogicScene("Hall", true).
    /// </summary>
    public override void LoadingScene()
    {
        BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);
    }
}

public class GameGameState : GameBaseState
{
    public GameGameState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Game";
    }

    /// <summary>
    /// Same split as Login, written with the test reversed. SwitchToARShowScene passes an empty
    /// asset, so the "Game" logic scene loads directly. SwitchToGameExercise with an asset name
    /// goes through SceneLoader first.
    /// </summary>
    public override void LoadingScene()
    {
        if (SceneAssetName != string.Empty)
        {
            BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);
        }
        else
        {
            GetEntity().StartLoadLogicScene(SceneLogicName);
        }
    }
}

public class GameChatState : GameBaseState
{
    public GameChatState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Chat";
    }
    /// <summary>
    /// Always goes through SceneLoader, like Hall and Train.
    /// </summary>
    public override void LoadingScene()
    {
        BaseLoader<SceneLoader>.Instance.StartLoad(this.SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), this.SceneLogicName);
    }
}

public class GamePhotoState : GameBaseState
{
    public GamePhotoState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Photo";
    }
    /// <summary>
    /// Ignores SceneAssetName and loads "Photo" with the synchronous, non-additive
    /// Application.LoadLevel. This bypasses LoadLogicScene, so neither Logic_UI_Pair nor
    /// _OnLogicLoadedEvent runs from this path.
    /// </summary>
    public override void LoadingScene()
    {
        Application.LoadLevel(SceneLogicName);

    }
}

public class GameAvatarState : GameBaseState
{
    public GameAvatarState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Avatar";
    }
    /// <summary>
    /// SwitchToAvatar passes "avatar", so that switch takes the loader branch.
    /// </summary>
    public override void LoadingScene()
    {
        if (SceneAssetName == string.Empty)
        {
            GetEntity().StartLoadLogicScene(SceneLogicName);
        }
        else
        {
            BaseLoader<SceneLoader>.Instance.StartLoad(SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), SceneLogicName);
        }
    }
}

public class GameMapState : GameBaseState
{
    public GameMapState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        SceneLogicName = "Map";
    }
    /// <summary>
    /// SwitchToMap passes an empty asset, so the "Map" logic scene is loaded directly.
    /// </summary>
    public override void LoadingScene()
    {
        if (SceneAssetName == string.Empty)
        {
            GetEntity().StartLoadLogicScene(SceneLogicName);
        }
        else
        {
            BaseLoader<SceneLoader>.Instance.StartLoad(SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), SceneLogicName);
        }
    }
}

public class GameMiscSystemState : GameBaseState
{
    public GameMiscSystemState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        SceneLogicName = "MiscSystem";
    }
    /// <summary>
    /// The AR upload and setup switches pass an empty asset and load "MiscSystem" directly;
    /// SwitchToGameEntry passes "album" and goes through SceneLoader.
    /// </summary>
    public override void LoadingScene()
    {
        if (SceneAssetName == string.Empty)
        {
            GetEntity().StartLoadLogicScene(SceneLogicName);
        }
        else
        {
            BaseLoader<SceneLoader>.Instance.StartLoad(SceneAssetName, new BaseLoader<SceneLoader>.OnLoadedDelegate(GetEntity().OnModelLoaded), SceneLogicName);
        }
    }
}

/// <summary>
/// Transit state pushed by StartSwithScene; it carries the requested target rather than a screen of
/// its own.
/// </summary>
public class GameLoadingState : GameBaseState
{
    /// <summary>
    /// Set by StartSwithScene before the push, because Enter reads it.
    /// </summary>
    public GameStateController.ENUM_GAMESTATE TargetState;
    /// <summary>
    /// Copied into the target state's SceneAssetName by both LoadingScene and Swich.
    /// </summary>
    public string TargetSceneAssetName;

    public GameLoadingState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
        : base(name, entity, parentISM, priority)
    {
        this.SceneLogicName = "Game";
    }
    /// <summary>
    /// Requests the non-additive Loading scene before starting the target's load, then runs the
    /// base Enter; the target state's own Enter is not called here.
    /// </summary>
    public override bool Enter()
    {
        Application.LoadLevel("Loading");
        LoadingScene();
        return base.Enter();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        base.Exit();
    }

    /// <summary>
    /// Private and not marked override, so it hides GameBaseState.LoadingScene; within this class
    /// only Enter calls it. Example: TargetState EGS_MAP with an empty TargetSceneAssetName finds
    /// the "Map" state, sets its asset name to string.Empty, and GameMapState then calls
    /// StartLoadLogicScene("Map").
    /// </summary>
    void LoadingScene()
    {
        string sateName = "Login";

        // Names must match the keys given in MakeISM; any value not listed, such as EGS_LOADING,
        // becomes "Login".
        switch (this.TargetState)
        {
            case GameStateController.ENUM_GAMESTATE.EGS_UPGRADE:
                sateName = "Upgrade";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_LOGIN:
                sateName = "Login";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_HALL:
                sateName = "Hall";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_TRAIN:
                sateName = "Train";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_GAME:
                sateName = "Game";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_PHOTO:
                sateName = "Photo";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_CHAT:
                sateName = "Chat";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_AVATAR:
                sateName = "Avatar";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_NOTIFICATION:
                sateName = "Notification";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_MAP:
                sateName = "Map";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_MISCSYSTEM:
                sateName = "MiscSystem";
                break;
            default:
                sateName = "Login";
                break;
        }

        // Fetches the existing state object, so the asset name written next stays on it for later
        // pushes.
        GameBaseState baseState = mEntity.mISM.GetFromDic <GameBaseState>(sateName);
        baseState.SceneAssetName = this.TargetSceneAssetName;
        baseState.LoadingScene();
    }

    /// <summary>
    /// Same mapping as LoadingScene, but it pushes the target state instead of loading it. It
    /// copies TargetSceneAssetName again, so it uses whatever the latest StartSwithScene stored.
    /// </summary>
    public void Swich()
    {
        string sateName = "Login";

        switch (this.TargetState)
        {
            case GameStateController.ENUM_GAMESTATE.EGS_UPGRADE:
                sateName = "Upgrade";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_LOGIN:
                sateName = "Login";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_HALL:
                sateName = "Hall";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_TRAIN:
                sateName = "Train";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_GAME:
                sateName = "Game";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_PHOTO:
                sateName = "Photo";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_CHAT:
                sateName = "Chat";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_AVATAR:
                sateName = "Avatar";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_NOTIFICATION:
                sateName = "Notification";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_MAP:
                sateName = "Map";
                break;
            case GameStateController.ENUM_GAMESTATE.EGS_MISCSYSTEM:
                sateName = "MiscSystem";
                break;
            default:
                sateName = "Login";
                break;
        }

        GameBaseState baseState = mEntity.mISM.GetFromDic<GameBaseState>(sateName);
        baseState.SceneAssetName = this.TargetSceneAssetName;
        mEntity.mISM.Push(baseState);
    }
}
