/*
 * The map screen's button handlers. Most of them are empty. The handlers that do act ask
 * GameStateController to switch game state. Quitting first opens a confirmation dialog. Its OK
 * callback switches to the account state and, in network mode, clears the current role's runtime
 * data.
 */
using UnityEngine;


/**
 * 地图场景
 * ==================
 */
public class MapUI : UIBase {


    void Awake()
    {
        base.Awake();

    }

    // Use this for initialization
    void Start()
    {
        base.Start();

    }

    // Update is called once per frame
    void Update()
    {


    }

    public void OnVr3DMeteor()
    {

    }

    public void OnVr3DCharacter()
    {

    }

    public void OnARRunInCircle()
    {

    }

    public void OnARCharacterShot()
    {



    }

    public void OnARShow()
    {

    }

    public void OnAvatar()
    {

    }

    public void OnTrain()
    {

    }

    public void OnHome()
    {

    }

    public void OnNotification()
    {

    }

    public void OnQuit()
    {
        // OnQuitOK and OnQuitCancel are passed as the dialog's confirm and cancel callbacks, so
        // nothing changes until the player picks one.
        MonoSingleton<UIMessageChoose>.Instance.Show("确定要退出游戏吗?", OnQuitOK, OnQuitCancel);
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToSelectRole();
    }

    private void OnQuitOK()
    {
        GameStateController.Instance.SwitchToAccount();

        // Role data is cleared only in network mode, and only after the switch to the account
        // state has been requested.
        if (GameStateController.Instance.IsNetWorkMode)
        {
            //清除当前角色数据
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().ClearCurrentRole();
        }
    }

    public void OnQuitCancel()
    {


    }


    public void OnSeeSee()
    {


        GameStateController.Instance.SwitchToARShowScene();
    }

    public void OnYouSee()
    {

        GameStateController.Instance.SwitchToARUploadScene();
    }

}
