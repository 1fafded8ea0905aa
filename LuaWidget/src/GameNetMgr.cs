/*
 * Drives start-up networking: on load in network mode it checks the client version, then signs in
 * to the user server with the device id, then connects to the game server. Once a player sign-in
 * reply is passed to Login, it either selects or creates a role, or, while a game logic other than
 * UpgradeLogic is running, re-selects the last role. After a role is selected it loads runtime
 * data, fetches HTTP addresses into AssetBundlePlatformPathManager and switches to the first scene
 * once the asset manifest is ready. Each step starts from the previous step's reply callback, so
 * the server replies fix the order.
 */
using UnityEngine;
using AllStarProto;
using System.Collections.Generic;
using System;

public class GameNetMgr : Singleton<GameNetMgr>
{
    private bool _IsCheckVersion;

    public GameNetMgr()
    {
    }

    //游戏数据载入
    public void OnLoad(){
        // Outside network mode OnLoad sends nothing; once the version flag is set, later loads
        // skip the check and log in directly.
        if(GameStateController.Instance.IsNetWorkMode)
        {
            if(!GameStateController.Instance._IsCheckVersion)
                VersionCheck();
            else
                LoginUserServer();
        }
    }

    private void LoginUserServer()
    {
        LoginCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<LoginCmd>();
        // The device's unique identifier serves as the account name.
        string device_id = SystemInfo.deviceUniqueIdentifier;
        string passwd = "<LOGIN_PASSWORD>";

        cmd.Send(device_id, passwd, OnLoginReceive);
        // Credentials are saved right after sending, before any reply, so they are stored even
        // when login then fails.
        SaveInfo(device_id, passwd);
        MonoSingleton<UIWait>.Instance.Show(0f);
    }

    private void SaveInfo(string acount, string passwd)
    {
        PlayerPrefs.SetString("LastUserAccount", acount);
        PlayerPrefs.SetString("LastUserPassword", passwd);
        PlayerPrefs.Save();
    }

    private void VersionCheck()
    {
        // The flag is set before sending; a refused check clears it, so the next OnLoad checks the
        // version again.
        GameStateController.Instance._IsCheckVersion = true;
        CheckVersionCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<CheckVersionCmd>();
        // Any platform other than Android, the editor included, reports itself as ios.
        var platform = "ios";
        if (Application.platform == RuntimePlatform.Android)
            platform = "android";
        // The reply goes to OnReceiveDelegate, which either offers a download or continues to
        // login.
        cmd.Send(MonoSingleton<AppMain>.Instance.GetVersionTicks(), platform, OnReceiveDelegate);
    }

    void OnReceiveDelegate(object rsp, int errorcode)
    {
        // On a nonzero error a message is shown and no login is attempted.
        if (errorcode != 0)
        {
            GameStateController.Instance._IsCheckVersion = false;
            MonoSingleton<UIMessage>.Instance.Show("非法设备，请到官网下载新版本", 2f);
            return;
        }
        sCheckVersionResp resp = rsp as sCheckVersionResp;

        if(resp.isUpdate)
        {
            // The URL is kept in a field because Download, the dialog's callback, takes no
            // arguments.
            _url = resp.url;
            MonoSingleton<UIMessageChoose>.Instance.Show("有新版本可供下载!", Download, CancelDowload);
        }
        else{
            LoginUserServer();
        }
    }

    private string _url;
    private void Download()
    {
        // Does nothing when no update reply has stored a URL.
        if(_url != null)
        {
            Application.OpenURL(_url);
        }
    }

    private void CancelDowload()
    {
        MonoSingleton<UIMessageChoose>.Instance.Hide();
        // A client whose version string is "0" may skip the update and log in; any other version
        // quits the application.
        if (MonoSingleton<AppMain>.Instance.GetVersion().Equals("0"))
        {
            LoginUserServer();
        }
        else
        {
            Application.Quit();
        }
    }

    private void OnLoginReceive(object obj, int error)
    {
        if(error != 0)
        {
            string erro_prompt = Singleton<NetErrorCodeConfig>.Instance.DealError(error);
            string prompt = Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR");
            // Only the generic localized error text is shown, and login does not continue.
            MonoSingleton<UIMessage>.Instance.Show(prompt, 2f);
        }
        else
        {
            sSigninUserResp rsp = obj as sSigninUserResp;
            RuntimePlayerData rpd = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
            // The sign-in reply is stored on the runtime player data before connecting to the ip
            // and port it carries.
            rpd._SigninUserRsp = rsp;
            MonoSingleton<GameConnector>.Instance.ConnectToGameServer(rsp.ip, rsp.port);
        }
    }

    public void Login(sSigninPlayerResp rsp)
    {
        BaseLogic logic = GameStateController.Instance.GetLogicInstance<BaseLogic>();
        // With no current logic, or while UpgradeLogic is active, this is a first login; any other
        // logic means the game is running, so it is treated as a reconnect.
        if (logic == null || (logic as UpgradeLogic)!=null)
        {
            LoginConnect(rsp);
        }
        else
        {
            GameReconnect(rsp);
        }
    }

    private void GameReconnect(sSigninPlayerResp rsp)
    {
        SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
        // Listeners left from earlier selects are cleared and no callback is passed, so this
        // select does not go through OnSelectRoleResp.
        cmd.ClearListen();

        long roleId = rsp.player.lastRoleid;

        cmd.Send(roleId, null);
    }

    private void LoginConnect(sSigninPlayerResp rsp)
    {
        // Player data is set first because the role count and role lookup below read from it.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetPlayerData(rsp);

        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerRoleCount() == 0)
        {
            // A player with no roles gets one created under a fixed name from the first available
            // role config.
            CreateRole("视视");
        }
        else
        {
            sRole role = null;
            // A lastRoleid of 0 falls back to the first role in the reply, e.g. roles [A, B]
            // selects A; otherwise the role is looked up by that id.
            if(rsp.player.lastRoleid == 0)
            {
                role = rsp.roles[0];
            }
            else
            {
                role = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoleByID(rsp.player.lastRoleid);
            }

            SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
            cmd.Send(role.id, OnSelectRoleResp);
        }
    }

    private void CreateRole(string name)
    {
        CreateRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<CreateRoleCmd>();
        List<sCRole> configs = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig();
        // With no available configs no request is sent and the flow stops without a message.
        if(configs.Count > 0)
        {
            sCRole config = configs[0];
            cmd.Send(config.id, name, OnCreateRoleResp);
        }
    }

    /// <summary>
    /// A nonzero error code shows a message and stops the flow; a reply with no role stops the flow.
    /// </summary>
    public void OnCreateRoleResp(object obj, int errorcode)
    {
        sNewRoleResp rsp = obj as sNewRoleResp;
        if (errorcode != 0 || rsp == null)
        {
            MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR"), 2f);
            return;
        }

        sRole role = rsp.role;
        if (role != null)
        {
            RuntimePlayerData rpd = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
            // The new role becomes current and is added to the player's list before the server is
            // asked to select it.
            rpd.SetCurrentRole(role);
            rpd.AddNewRole(role);

            SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
            cmd.Send(role.id, OnSelectRoleResp);
        }
    }

    public void OnSelectRoleResp(object obj, int errorcode)
    {
        sSigninRoleResp rsp = obj as sSigninRoleResp;
        if (errorcode != 0 || rsp == null)
        {
            MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR"), 2f);
            return;
        }
        sRole role = rsp.role;

        if (role != null)
        {
            RuntimePlayerData rpd = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
            rpd.SetCurrentRole(role);

            // A new, unfilled equipment reply is passed with the role instead of one fetched from
            // the server.
            sGetRoleEquipResp respEquip = new sGetRoleEquipResp();
            MonoSingleton<RuntimeDataManager>.Instance.SetPlayerData(role, respEquip);

            // Runtime data requests go out before the HTTP address request; the scene switch waits
            // only on the HTTP reply and the manifest.
            MonoSingleton<RuntimeDataManager>.Instance.DoAllRequestFromServer();
            GetHttpInfo();
        }
    }

    public void OnInitHttpInfoResp(object obj, int errorcode)
    {
        sGetHttpUploadUrlResp rsp = obj as sGetHttpUploadUrlResp;
        if(rsp != null)
        {
            var updateUrl = rsp.shareVideoUpLoad;
            var videoUrl = rsp.packageVideo;
            var uploadTemplateUrl = rsp.upLoadTemplate;
            var hotUpdateUrl = rsp.assetBundle;

            if(CheckUrl(updateUrl) && CheckUrl(videoUrl) && CheckUrl(uploadTemplateUrl) && CheckUrl(hotUpdateUrl))
            {
                AssetBundlePlatformPathManager.m_HttpServerIP = hotUpdateUrl;
                AssetBundlePlatformPathManager.m_HttpVideoPackageAddr = videoUrl;
                AssetBundlePlatformPathManager._UploadUrl = uploadTemplateUrl;
                AssetBundlePlatformPathManager._VideoUploadUrl = updateUrl;
                // The scene switch runs only once the asset bundle manifest has been initialised.
                MonoSingleton<AssetBundleManager>.Instance.StartInitManifest(SwitchScene);
            }
            else
                MonoSingleton<UIMessage>.Instance.Show("HTTP INIT ERROR:01", 2f);
        }
        else
            MonoSingleton<UIMessage>.Instance.Show("HTTP INIT ERROR:02", 2f);
    }

    void SwitchScene()
    {
        GameStateController.Instance.SwitchToFirstScene();
    }

    bool CheckUrl(string url)
    {
        return !(string.IsNullOrEmpty(url) || (url.IndexOf("http://") < 0 && url.IndexOf("https://") < 0));
    }

    void GetHttpInfo()
    {
        ATrace.Log("GetHttpInfo-------");
        GetHttpUrlInfoCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetHttpUrlInfoCmd>();
        cmd.Send(OnInitHttpInfoResp);
    }
}
