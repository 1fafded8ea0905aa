/*
 * Singleton MonoBehaviour that owns the game's state machine and drives scene switching. Start
 * builds one state object per ENUM_GAMESTATE value, keyed by name, and pushes Upgrade. Most public
 * Switch methods go through StartSwithScene, which fills the Loading state's target, records the
 * scene data and pushes it. Loaded assets come back through OnModelLoaded; both it and the direct
 * path end in LoadLogicScene. LoadLogicScene additively loads the logic scene, pairs the scene's
 * BaseLogic with its UIBase and fires the one-shot _OnLogicLoadedEvent. GetLogicInstance,
 * GetCurrentUI and GetCurrentExercise then read the paired logic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameStateController : ISMObject<GameStateController>
{
    public enum ENUM_GAMESTATE
    {       EGS_UPGRADE,
            EGS_LOGIN,
            EGS_TRAIN,
            EGS_HALL,
            EGS_GAME,
            EGS_LOADING,
            EGS_PHOTO,
			EGS_CHAT,
            EGS_AVATAR,
            EGS_NOTIFICATION,
            EGS_MAP,
			EGS_MISCSYSTEM,
    };
    /// <summary>
    /// Sub-scenes a guide step can name in _LogicScene, numbered after ENUM_GAMESTATE.
    /// </summary>
    public enum StateScence
    {
        StateChest = 12,
        StateWardrobe,
    }
    private static GameStateController _instance;

    /// <summary>
    /// Kept across scene loads by SetLoadingRoot; setting a new root destroys the previous one.
    /// </summary>
    [HideInInspector]
    GameObject _LoadingRoot;
	
	public bool _IsCheckVersion;

    public delegate void OnLogicLoadedDelegate();

    /// <summary>
    /// Fired once after the next logic scene finishes loading, then cleared, so each subscriber
    /// runs at most once per load.
    /// </summary>
    public event OnLogicLoadedDelegate _OnLogicLoadedEvent;

    public bool IsNetWorkMode = true;
    private static object _lock = new object();
    private static bool applicationIsQuitting = false;
	public static bool IS_OUT_NET = true;
    /// <summary>
    /// Lazily resolves the single controller. An object already in the scene is reused as is;
    /// otherwise a new GameObject with this component is created and kept across scene loads. The
    /// lock serialises concurrent first calls, and once applicationIsQuitting is true the getter
    /// returns null.
    /// </summary>
    public static GameStateController Instance
    {
        get
        {
            if (applicationIsQuitting)
            {
                Debug.LogWarning("[Singleton] Instance '" + typeof(GameStateController) +
                    "' already destroyed on application quit." +
                    " Won't create again - returning null.");
                return null;
            }

            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = (GameStateController)FindObjectOfType(typeof(GameStateController));

                    // With more than one in the scene it logs and returns the one found first,
                    // creating or destroying nothing.
                    if (FindObjectsOfType(typeof(GameStateController)).Length > 1)
                    {
                        Debug.LogError("[Singleton] Something went really wrong " +
                            " - there should never be more than 1 singleton!" +
                            " Reopenning the scene might fix it.");
                        return _instance;
                    }

                    if (_instance == null)
                    {
                        GameObject singleton = new GameObject();
                        _instance = singleton.AddComponent<GameStateController>();
                        singleton.name = "(singleton) " + typeof(GameStateController).ToString();

                        DontDestroyOnLoad(singleton);

                        Debug.Log("[Singleton] An instance of " + typeof(GameStateController) +
                            " is needed in the scene, so '" + singleton +
                            "' was created with DontDestroyOnLoad.");
                    }
                    else
                    {
                        Debug.Log("[Singleton] Using instance already created: " +
                            _instance.gameObject.name);
                    }
                }

                return _instance;
            }
        }
    }

    /// <summary>
    /// Pairs whatever logic and UI the first scene already holds, before any state switch.
    /// </summary>
    void Awake()
    {
        Logic_UI_Pair();
    }

    /// <summary>
    /// The state machine exists only after Start, so switch calls and state lookups must come
    /// later.
    /// </summary>
    void Start()
    {
        this.MakeISM();
    }

    /// <summary>
    /// These string keys are the names GameLoadingState, GetCurrentStateEnum and
    /// FirstSwitchToAccount use to look states up, so renaming one means changing them all.
    /// </summary>
    protected override void MakeISM()
    {
        this.mISM = new ISMStateMachine<GameStateController>(this);
        this.mISM.CreateAndAdd<GameUpradeState>("Upgrade", this);
        this.mISM.CreateAndAdd<GameLoginState>("Login", this);
        this.mISM.CreateAndAdd<GameTrainState>("Train", this);
        this.mISM.CreateAndAdd<GameHallState>("Hall", this);
        this.mISM.CreateAndAdd<GameGameState>("Game", this);
        this.mISM.CreateAndAdd<GameLoadingState>("Loading", this);
        this.mISM.CreateAndAdd<GamePhotoState>("Photo", this);
        this.mISM.CreateAndAdd<GameChatState>("Chat", this);
        this.mISM.CreateAndAdd<GameAvatarState>("Avatar", this);
        this.mISM.CreateAndAdd<GameNotificationState>("Notification", this);
        this.mISM.CreateAndAdd<GameMapState>("Map", this);
        this.mISM.CreateAndAdd<GameMiscSystemState>("MiscSystem", this);
        this.mISM.Push("Upgrade");
    }
    /// <summary>
    /// Treats the first entry of GetAllState as the current state. The cast throws
    /// InvalidCastException if that state is not a T, and an empty list returns null.
    /// </summary>
    public T GetCurrentState<T>() where T : GameBaseState
    {
        List<ISMState<GameStateController>> curStateList = this.mISM.GetAllState();
        if (curStateList.Count > 0)
        {
            return (T)curStateList[0];
        }
        return null;
    }

    /// <summary>
    /// Inverse of GameLoadingState's name mapping; "Loading" and any unknown name report EGS_LOGIN.
    /// </summary>
    public ENUM_GAMESTATE GetCurrentStateEnum()
    {
        string stateName = this.mISM.GetCurrentFirstState();
        ENUM_GAMESTATE curState = ENUM_GAMESTATE.EGS_LOGIN;
        switch (stateName)
        {
            case "Upgrade":
                curState = ENUM_GAMESTATE.EGS_UPGRADE;
                break;
            case "Login":
                curState = ENUM_GAMESTATE.EGS_LOGIN;
                break;
            case "Hall":
                curState = ENUM_GAMESTATE.EGS_HALL;
                break;
            case "Train":
                curState = ENUM_GAMESTATE.EGS_TRAIN;
                break;
            case "Game":
                curState = ENUM_GAMESTATE.EGS_GAME;
                break;
            case "Photo":
                curState = ENUM_GAMESTATE.EGS_PHOTO;
                break;
            case "Chat":
                curState = ENUM_GAMESTATE.EGS_CHAT;
                break;
            case "Avatar":
                curState = ENUM_GAMESTATE.EGS_AVATAR;
                break;
            case "Notification":
                curState = ENUM_GAMESTATE.EGS_NOTIFICATION;
                break;
            case "Map":
                curState = ENUM_GAMESTATE.EGS_MAP;
                break;
            case "MiscSystem":
                curState = ENUM_GAMESTATE.EGS_MISCSYSTEM;
                break;
            default:
                curState = ENUM_GAMESTATE.EGS_LOGIN;
                break;
        }
        return curState;
    }

	void Update()
	{
		base.Update ();
	}

	/// <summary>
	/// Private core of every Switch wrapper except FirstSwitchToAccount. Example: SwitchToHome
	/// passes EGS_HALL, "home", "100001". No AR event matches, the Loading state gets target Hall
	/// and asset "home", and RuntimeDataManager records both strings. Pushing Loading then leads to
	/// GameHallState loading "home" through SceneLoader.
	/// </summary>
	void StartSwithScene(ENUM_GAMESTATE state, string scene = "", string eventid = "", OnLogicLoadedDelegate loadedCallback = null)
	{
		// Upgrade is never a switch target; the request is dropped without logging.
		if (state == ENUM_GAMESTATE.EGS_UPGRADE) {
			return;
		}

		// Only these three event ids send a statistics event.
		switch (eventid){
		case "arshows":
			StatisticalDataHelp.SwitchSceneEvent("ARShowScene");
			break;
		case "aruploads":
			StatisticalDataHelp.SwitchSceneEvent("ARUploadScene");
			break;
		case "arsetup":
			StatisticalDataHelp.SwitchSceneEvent("ARSetupScene");
			break;
		default:
			break;			
		}

        // Removing before adding keeps the same delegate from being subscribed twice if a switch
        // is requested again before the load finishes.
        if (loadedCallback != null)
        {
            _OnLogicLoadedEvent -= loadedCallback;
            _OnLogicLoadedEvent += loadedCallback;
        }
		// The target must be on the Loading state before the push, since its Enter reads it.
		GameLoadingState loadingState = this.mISM.GetFromDic<GameLoadingState>("Loading");
		loadingState.TargetSceneAssetName = scene;
		loadingState.TargetState = state;

		MonoSingleton<RuntimeDataManager>.Instance.SetSceneData(scene, eventid);

		this.mISM.Push(loadingState);
		ATrace.Log("Scene name : " + scene + "eventid : " + eventid, "SwithScene");
	}

	/// <summary>
	/// Logs only when no logic is paired; a paired logic of another type comes back as null through
	/// as, without a log.
	/// </summary>
	public T GetLogicInstance<T>()where T:BaseLogic
	{
		if(_baseLogic == null)
		{
            ATrace.LogError("Logic Is Null!");
            return null;
		}
		return _baseLogic as T;
	}

	/// <summary>
	/// SceneLoader callback; the second argument carries the state's SceneLogicName, and the loaded
	/// object is not used.
	/// </summary>
	public void OnModelLoaded(object obj,object sceneLogicName)
	{
		StartCoroutine(LoadLogicScene(sceneLogicName as string,true));
	}

	/// <summary>
	/// Direct path, used by states whose asset name is empty.
	/// </summary>
	public void StartLoadLogicScene(string sceneLogicName)
	{
		StartCoroutine(LoadLogicScene(sceneLogicName,false));
	}

	/// <summary>
	/// Public so other code can poll load progress; null whenever no logic-scene load is running.
	/// </summary>
	public AsyncOperation asyncOperation = null;

    /// <summary>
    /// Both branches start an additive asynchronous load of sceneLogicName. When it completes,
    /// Logic_UI_Pair runs, then the event fires once and is cleared.
    /// </summary>
    IEnumerator LoadLogicScene(string sceneLogicName, bool bAdditive = false)
	{
        
        asyncOperation = null;

        if (bAdditive)
		{
			asyncOperation = Application.LoadLevelAdditiveAsync(sceneLogicName);
		}
		else
		{
			asyncOperation = Application.LoadLevelAdditiveAsync(sceneLogicName);
		}


		yield return asyncOperation;
		// Extra wait until isDone, one frame per pass.
		while(!asyncOperation.isDone)
		{
			yield return 0;
		}
		asyncOperation = null;

		// Pairing runs after the load so that the new scene's objects are included.
		Logic_UI_Pair();

		if (_OnLogicLoadedEvent != null)
		{
			_OnLogicLoadedEvent();
			// Cleared after one call, so callbacks added by StartSwithScene do not fire on later
			// loads.
			_OnLogicLoadedEvent = null;
		}

        ATrace.Log("Scene Swith End Name: "+sceneLogicName+ " and Logic Loaded:"+ _baseLogic);
	}

	private BaseLogic _baseLogic;
	private UIBase _baseUI;
	/// <summary>
	/// Takes whichever BaseLogic FindObjectOfType returns and the first UIBase that is not a
	/// LoadingUI, then links them both ways. _baseUI is not reset when no UI is found, so it keeps
	/// its previous reference; Unity's bool test reads a destroyed one as false.
	/// </summary>
	public void Logic_UI_Pair()
	{
		_baseLogic = FindObjectOfType <BaseLogic>();

		UIBase [] uiList = FindObjectsOfType<UIBase>();
		foreach (UIBase curUI in uiList)
		{
			LoadingUI _load = curUI as LoadingUI;
			if(_load!=null)
			{
				continue;
			}
			_baseUI = curUI;
			break;
		}
		if(_baseUI)
			_baseUI.SetLogic (_baseLogic);
		else
			ATrace.Log("No UI Loaded when Game State Switch","GameStateController"); 
		if(_baseLogic)
			_baseLogic.SetUI (_baseUI);
		else
			ATrace.Log("No Logic Loaded when Game State Switch","GameStateController"); 
	}
    
    /// <summary>
    /// Works only when the paired logic is a GameLogic; otherwise GetLogicInstance returns null,
    /// and so does this.
    /// </summary>
    public T GetCurrentExercise<T>() where T : ExerciseBase
	{
		GameLogic _l = GetLogicInstance<GameLogic>();
		if (_l != null)
			return _l.GetCurrentExercise<T>();
		return null;
	}

	/// <summary>
	/// Asks the paired logic for its UI rather than returning _baseUI.
	/// </summary>
	public T GetCurrentUI<T>()where T:UIBase
	{
		BaseLogic _l = GetLogicInstance<BaseLogic>();
		if (_l != null)
        {
            return _l.GetUI<T>();
        }else{
            ATrace.LogError("UI Is Null");
        }
        return null;
	}

	/// <summary>
	/// Destroys any previous root before keeping the new one across scene loads.
	/// </summary>
	public void SetLoadingRoot(GameObject go)
	{
		RemoveLoadingRoot();
		_LoadingRoot = go;
		DontDestroyOnLoad (_LoadingRoot);
	}
	/// <summary>
	/// The field is not cleared; once the object is destroyed, Unity's null comparison reads it as
	/// null, so a later call skips it.
	/// </summary>
	public void RemoveLoadingRoot()
	{
		if(_LoadingRoot!=null)
		{
			Destroy (_LoadingRoot);
		}
	}

	/// <summary>
	/// With an empty asset name, GameMapState loads the "Map" logic scene directly.
	/// </summary>
	public void SwitchToMap()
	{
		GameStateController.Instance.StartSwithScene (ENUM_GAMESTATE.EGS_MAP,string.Empty,string.Empty);

	}
     
    public void SwitchToHome()
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_HALL, "home", "100001");
    }
    
    public void SwitchToAvatar()
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_AVATAR, "avatar",string.Empty);
    }
    
    /// <summary>
    /// Switches first, then puts GameConnector into its idle network state.
    /// </summary>
    public void SwitchToAccount()
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_LOGIN,string.Empty,string.Empty);

        GameConnector.Instance.ToNetIdle();
    }

    /// <summary>
    /// Pushes Login directly, with no Loading screen and no scene load (the asset name is
    /// cleared), then connects to the login server of the user type from an idle link; with no
    /// LoginLogic loaded, GameConnector then logs in as from the AR login frame.
    /// </summary>
    public void FirstSwitchToAccount()
    {
        GameConnector.Instance.ToNetIdle();

        GameBaseState loginState = mISM.GetFromDic<GameBaseState>("Login");
        loginState.SceneAssetName = string.Empty;
        mISM.Push(loginState);
        GameConnector.Instance.ConnectToLoginServer();
    }
    
    /// <summary>
    /// Same switch as SwitchToAccount but without the ToNetIdle call.
    /// </summary>
    public void SwitchToSelectRole()
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_LOGIN,string.Empty,string.Empty);
    }
    
    public void SwitchToGameEntry()
    {
        GameStateController.Instance.SwitchToMiscSystem("album","gameentry");
    }
    public void SwitchToMiscSystem(string assetName, string miscName)
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_MISCSYSTEM, assetName, miscName);
    }
   
    public void SwitchToGameExercise(string assetnName,string exerciseName)
    {
		GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_GAME, assetnName, exerciseName);
    }

    /// <summary>
    /// Game with an empty asset name: "Game" is loaded directly and the ARShowScene statistic is
    /// sent.
    /// </summary>
    public void SwitchToARShowScene()
    {
        GameStateController.Instance.SwitchToGameExercise(string.Empty,"arshows");
    }
    
    /// <summary>
    /// MiscSystem with an empty asset name, sending the ARUploadScene statistic.
    /// </summary>
    public void SwitchToARUploadScene()
    {
        GameStateController.Instance.SwitchToMiscSystem(string.Empty,"aruploads");
    }

    public void SwitchToArSetUpScene()
    {
        GameStateController.Instance.SwitchToMiscSystem(string.Empty, "arsetup");
    }
    
    public void SwitchToTrain()
    {
        GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_TRAIN, "train");
    }
    
    /// <summary>
    /// GameNotificationState always uses SceneLoader, so the loader receives this empty asset name.
    /// </summary>
    public void SwitchToNotification()
    {
        GameStateController.Instance.StartSwithScene(ENUM_GAMESTATE.EGS_NOTIFICATION,string.Empty);
    }

    public void SwithScene(ENUM_GAMESTATE state, string scene="", string eventid="")
    {
        GameStateController.Instance.StartSwithScene(state, scene, eventid);
    }
    
    /// <summary>
    /// The first scene is the AR upload scene.
    /// </summary>
    public void SwitchToFirstScene()
    {
        GameStateController.Instance.SwitchToARUploadScene();
    }
}
