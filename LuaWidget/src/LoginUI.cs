/*
 * Drives the login screen through account, register, role-select and role-create frames. In
 * network mode the path is: connect to the login server on Awake, then on OnLoad run a one-time
 * version check, sign in with the device identifier, store the sign-in response and connect to the
 * game server. Registration joins the same path by converting its response. In local mode OnLoad
 * prepares local roles and jumps straight to role select. Role display and creation are forwarded
 * to the LoginLogic that Start stores in _Logic, so those callbacks rely on Start having run.
 */
using UnityEngine;
using AllStarProto;
using AppStart;

public class LoginUI : UIBase
{
    public UIInput _Account;
    public UIInput _Password;

    public UIInput _ChangeName;
    public UILabel _RoleName;
    public UITexture _Icon;

    public UIInput _RegisterAccount;
    public UIInput _RegisterPassword;

    public GameObject CreateNew;
    public GameObject EnterWorld;

    public GameObject CreatePanelBcak;

    private bool _IsCheckVersion;

    void Awake()
    {
        base.Awake();
        OnLogin();

    }

    void Start()
    {
        // The frame collection invokes these when the frames show and hide, so entering RoleSelect
        // or RoleCreate shows the matching role model and leaving hides it.
        mFrameCollection.SetShowHideCallback("RoleSelect", OnEnterRoleSelect, OnExitRoleSelect);
        mFrameCollection.SetShowHideCallback("RoleCreate", OnEnterRoleCreate, OnExitRoleCreate);

        _Logic = GameStateController.Instance.GetLogicInstance<LoginLogic>();

        // Prefills the inputs from the values last written by SaveInfo; PlayerPrefs returns an
        // empty string for a key that was never saved.
        LoadInfo();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void SaveInfo(string acount, string passwd)
    {
        // These are the keys LoadInfo reads back; Save writes them to disk now rather than on
        // application quit.
        PlayerPrefs.SetString("LastUserAccount", acount);
        PlayerPrefs.SetString("LastUserPassword", passwd);
        PlayerPrefs.Save();
    }

    private void LoadInfo()
    {
        _Account.value = PlayerPrefs.GetString("LastUserAccount");
        _Password.value = PlayerPrefs.GetString("LastUserPassword");
    }

    public void OnLogin()
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            // Connects only when the connector's state machine reports NetIdle; in PreLogin or
            // GamingConnected nothing is sent, so a repeat call while connecting or connected has
            // no effect.
            if(MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "NetIdle")
            {
                MonoSingleton<GameConnector>.Instance.ConnectToLoginServer();
            }
            else if(MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "PreLogin")
            {

            }
            else if(MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "GamingConnected")
            {

            }
        }
    }

    public void OnLoad()
    {

        if(GameStateController.Instance.IsNetWorkMode)
        {
            // The flag lives on GameStateController, not on this UI, so the version check runs
            // once and later OnLoad calls go straight to sign-in.
            if (!GameStateController.Instance._IsCheckVersion)
            {
                VersionCheck();
            }
            else
            {
                LoginUserServer();
            }
        }
        else
        {
            (_Logic as LoginLogic).LocalModeRole_InitHelper();
            // By this point the local roles have been prepared, so the select frame can show them.
            ToRoleSelect(); 
        }
    }

    /// <summary>
    /// 登陆登陆服务器
    /// </summary>
    private void LoginUserServer()
    {
        LoginCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<LoginCmd>();
        // The account is the device's unique identifier, so each device signs in as one account,
        // always with the same fixed password.
        string account = SystemInfo.deviceUniqueIdentifier;
        string password = "<LOGIN_PASSWORD>";
            
        
        cmd.Send(account, password, OnLoginReceive);

        // What gets saved are these device credentials, not whatever the user typed into the
        // inputs.
        SaveInfo(account, password);
        // In network mode with no timeout this overlay stays up until Hide is called; neither
        // response handler here calls it.
        MonoSingleton<UIWait>.Instance.Show();
    }

    private void VersionCheck()
    {
        // Set before the request so another OnLoad during the round trip signs in instead of
        // checking again; OnReceiveDelegate clears it on error so the next OnLoad retries the
        // check.
        GameStateController.Instance._IsCheckVersion = true;

        CheckVersionCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<CheckVersionCmd>();
        // Any platform other than Android reports itself as ios.
        string platform = "ios";
        if(Application.platform == RuntimePlatform.Android)
        {
            platform = "android";
        }
        cmd.Send(MonoSingleton<AppMain>.Instance.GetVersionTicks(), platform, OnReceiveDelegate);
    }

    void OnReceiveDelegate(object rsp, int errorcode)
    {
        if(errorcode != 0)
        {
            GameStateController.Instance._IsCheckVersion = false;
            MonoSingleton<UIMessage>.Instance.Show("非法设备，请到官网下载新版本", 2);
            return;
        }

        sCheckVersionResp sCheckVerion = rsp as sCheckVersionResp;
        if(sCheckVerion.isUpdate)
        {
            // Kept for Download, which opens it; CancelDowload instead hides the prompt and
            // returns to account switching without signing in.
            _url = sCheckVerion.url;
            MonoSingleton<UIMessageChoose>.Instance.Show("有新版本可供下载!", Download, CancelDowload);
        }
        else
        {
            LoginUserServer();
        }
    }

    string _url;
    void Download()
    {
        if (_url != null)
        {
            Application.OpenURL(_url);
        }
    }

    void CancelDowload()
    {
        MonoSingleton<UIMessageChoose>.Instance.Hide();
        GameStateController.Instance.FirstSwitchToAccount();
    }

    public void OnLoginReceive(object obj, int error)
    {
        if (error != 0)
        {
            string errmsg = Singleton<NetErrorCodeConfig>.Instance.DealError(error);
            string internal_notice = Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR");
            MonoSingleton<UIMessage>.Instance.Show(internal_notice, 2);
        }
        else
        {
            sSigninUserResp _sSigninUserResp = obj as sSigninUserResp;
            // The whole response is kept in the runtime player data, and the game-server
            // connection uses the ip and port from that same response.
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninUserRsp = _sSigninUserResp;
            MonoSingleton<GameConnector>.Instance.ConnectToGameServer(_sSigninUserResp.ip, _sSigninUserResp.port);

        }
    }

    public void OnShowRegisterPanel()
    {
        mFrameCollection.Show("Register");
    }

    public void OnRegister()
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            RegisterCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<RegisterCmd>();
            cmd.Send(_RegisterAccount.value, _RegisterPassword.value, OnRegisterReceive);
            SaveInfo(_RegisterAccount.value, _RegisterPassword.value);
        }
    }

    public void OnRegisterReceive(object obj, int error)
    {
        if (error != 0)
        {
            string errmsg = Singleton<NetErrorCodeConfig>.Instance.DealError(error);
            string internal_notice = Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR");
            MonoSingleton<UIMessage>.Instance.Show(internal_notice, 2);
        }
        else
        {
            sRegisterUserResp _sSigninUserResp = obj as sRegisterUserResp;

            // The register response is copied field by field into a sign-in response, so code that
            // reads _SigninUserRsp treats both paths the same way.
            sSigninUserResp resp = new sSigninUserResp();
            resp.due = _sSigninUserResp.due;
            resp.ip = _sSigninUserResp.ip;
            resp.port = _sSigninUserResp.port;
            resp.snode = _sSigninUserResp.snode;
            resp.token = _sSigninUserResp.token;
            resp.userid = _sSigninUserResp.userid;

            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninUserRsp = resp;
            MonoSingleton<GameConnector>.Instance.ConnectToGameServer(_sSigninUserResp.ip, _sSigninUserResp.port);

        }
    }


    public void OnEnterRoleCreate(UIFrameBase frame)
    {
        (_Logic as LoginLogic).ShowNewRole();
    }

    public void OnExitRoleCreate(UIFrameBase frame)
    {
        (_Logic as LoginLogic).HideRole();
    }

    public void OnEnterRoleSelect(UIFrameBase frame)
    {
        if(GameStateController.Instance.IsNetWorkMode)
        {
            (_Logic as LoginLogic).ShowMyRole();
        }
        else
        {
            (_Logic as LoginLogic).ShowMyRole();
        }
    }

    public void OnExitRoleSelect(UIFrameBase frame)
    {
        (_Logic as LoginLogic).HideRole();
    }

    

    public void ToAccount()
    {
        mFrameCollection.Show("Account");
    }

    public void ToRoleSelect()
    {
        
        mFrameCollection.Show("RoleSelect");

        // Role select opens with Enter World showing; ShowCreateRoleButton and
        // HideCreateRoleButton swap these two later.
        CreateNew.SetActive(false);
        EnterWorld.SetActive(true);
    }

    public void ToRoleCreate(bool showReturn = true)
    {
        (_Logic as LoginLogic).CreateRole_InitHelper();
        mFrameCollection.Show("RoleCreate");

        // showReturn defaults to true; passing false hides the back button on the create panel.
        CreatePanelBcak.SetActive(showReturn);
    }


    public void OnBackToAccount()
    {
        GameStateController.Instance.SwitchToAccount();
    }

    public void OnCreatePanelBack()
    {
        // With no roles there is nothing to select, so backing out of creation returns to the
        // account switch instead of an empty role list.
        if(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerRoleCount() == 0)
        {
            OnBackToAccount();
        }
        else
        {
            ToRoleSelect();
        }
    }



    public void OnNextRole()
    {
        (_Logic as LoginLogic).NextRole();
    }

    public void OnPreRole()
    {
        (_Logic as LoginLogic).PreRole();
    }

    public void ShowCreateRoleButton()
    {
        EnterWorld.SetActive(false);
        CreateNew.SetActive(true);
        _RoleName.gameObject.SetActive(false);
        _Icon.gameObject.SetActive(false);
    }

    public void HideCreateRoleButton()
    {
        EnterWorld.SetActive(true);
        CreateNew.SetActive(false);
        _RoleName.gameObject.SetActive(true);
        _Icon.gameObject.SetActive(true);
    }

    public void OnCreateRole()
    {
        (_Logic as LoginLogic).CreateRole(_ChangeName.value);
    }

    public void ShowName(string name)
    {
        _RoleName.text = name;
    }

    public void ShowIcon(sCRole cr)
    {
        // The icon loads asynchronously and OnShowIcon assigns it when the loader calls back, so
        // the previous icon stays visible until then.
        BaseLoader<CharacterLoader>.Instance.StartLoadTexture(cr.bundlename, cr.icon, OnShowIcon);
    }

    void OnShowIcon(object obj, object param)
    {
        Texture2D texture = obj as Texture2D;
        _Icon.mainTexture = texture;
    }

    public void OnRandomName()
    {
       (_Logic as LoginLogic).RandomName();
    }

    /// <summary>
    /// Always passes index 0 to SelectAndEnterGame.
    /// </summary>
    public void OnEnterGame()
    {
        (_Logic as LoginLogic).SelectAndEnterGame(0);
    }

    public void OnCreateNewRole()
    {
        ToRoleCreate();
    }
}
