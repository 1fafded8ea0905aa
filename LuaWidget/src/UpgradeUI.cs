/*
 * A startup screen that readies the game files and then starts a session. Start shows a wait
 * indicator, reads the server address, and runs the unzip and the two version-check coroutines in
 * turn. It then hides the indicator, fills the server lists and sets AppMain.FilePrepareReady. The
 * button handlers choose network or local mode and hand off to GameStateController.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class UpgradeUI : UIBase 
{
    public UIButton LocalEnterBtn;
    public UIButton LocalNetEnterBtn;
    public UIButton PublicNetEnterBtn;
    public UISlider Progress;
    private float ProgressNum = 0f;
    private int curNum = 0;
    private int maxNum = 1;
    private List<ServerInfo> ServerList = new List<ServerInfo>();
    private List<ServerTypeInfo> ServerTypeList = new List<ServerTypeInfo>();

	IEnumerator Start ()
    {
        MonoSingleton<UIWait>.Instance.Show(0);
        // The checks ask the server that url.txt names; after login GameNetMgr sets the server's own.
        WWW url = new WWW(AssetBundlePlatformPathManager.GetLocalStreamingAssetHttpServerFile());
        while (!url.isDone) yield return 0;
        // Trim drops surrounding whitespace, such as a trailing newline, that would otherwise
        // become part of the stored address.
        AssetBundlePlatformPathManager.m_HttpServerIP = url.text.Trim();
        // Each yield waits for its coroutine to finish, so unzipping completes before either
        // version check starts.
        yield return StartCoroutine(ZipLoader.Instance.UnzipLocalAll(OnSetProgress));
        yield return StartCoroutine(ZipLoader.Instance.CheckConfigZipVersion(OnSetProgress));
        yield return StartCoroutine(ZipLoader.Instance.CheckIndexPkgZipVersion(OnSetProgress));
        MonoSingleton<UIWait>.Instance.Hide();
        FillServerList();
        AppMain.FilePrepareReady = true;
    }

    void OnSetProgress(float f)
    {
    }

    void FillServerList()
    {
        MonoSingleton<GameConnector>.Instance.FillLoginServer(ref ServerList, ref ServerTypeList);
    }

    void Update ()
    {
    }

    public void SetUpgradeCount(int num)
    {
        maxNum = num;
    }

    public void OnUpgradeLoaded()
    {
        // Counts one more finished upgrade, clamped to maxNum; with maxNum 3, a fourth call leaves
        // curNum at 3.
        curNum++;
        curNum = Mathf.Min(curNum, maxNum);
    }

    /// <summary>
    /// True selects the Facebook user type and false the Kakao one; both the mode flag and the user
    /// type are set before FirstSwitchToAccount.
    /// </summary>
    public void OnNetEnter(bool isPublic = true)
    {
        GameStateController.Instance.IsNetWorkMode = true;

        if (isPublic)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._CurrentUserType = UserType.KUserFacebook;
        }
        else
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._CurrentUserType = UserType.KUserKakao;   
        }
        GameStateController.Instance.FirstSwitchToAccount();
    }

    public void OnLocalNetEnter()
    {
        OnNetEnter(false);
    }

    public void OnPublicNetEnter(bool isPublic = true)
    {
        OnNetEnter(true);
    }

    /// <summary>
    /// Clears the network flag and initializes the local runtime data before switching to the
    /// account state.
    /// </summary>
    public void OnLocalEnter()
    {
        GameStateController.Instance.IsNetWorkMode = false;
        MonoSingleton<RuntimeDataManager>.Instance.InitializeLocal();
        GameStateController.Instance.SwitchToAccount();
    }

    public void OnTapScreen()
    {

    }
}
