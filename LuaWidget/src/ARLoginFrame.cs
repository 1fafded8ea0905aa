/*
 * Login frame that, in network mode, starts the login-server connection only when the connector's
 * state machine is idle; in the "PreLogin" and "GamingConnected" states it does nothing and waits.
 */
using UnityEngine;

/// <summary>
/// 网络登陆界面
/// </summary>
public class ARLoginFrame : UIFrameBase
{
    // Use this for initialization
    void Start()
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            if (MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "NetIdle")
            {
                MonoSingleton<GameConnector>.Instance.ConnectToLoginServer();
            }
            else if (MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "PreLogin")
            {
                //等待登陆服务器连接上
            }
            else if (MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "GamingConnected")
            {
            }

        }
    }
}
