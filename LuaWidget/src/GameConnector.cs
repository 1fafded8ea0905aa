using UnityEngine;
using System.Collections.Generic;
using AllStarProto;

/// <summary>
/// Keeps the one TNet link: first to the login server, then to the game server that the login
/// reply names, where it signs the player in. Its state machine tells callers where the link is.
/// </summary>
public class GameConnector : MonoSingleton<GameConnector>
{
	public ISMStateMachine<GameConnector> mISM;

	string mGameIP;
	int mGamePort;

	void Awake()
	{
		mISM = new ISMStateMachine<GameConnector>(this);
		mISM.CreateAndAdd<GameConnectorState>("NetIdle", this);
		mISM.CreateAndAdd<GameConnectorState>("PreLogin", this);
		mISM.CreateAndAdd<GameConnectorState>("LoginConnected", this);
		mISM.CreateAndAdd<GameConnectorState>("PreGaming", this);
		mISM.CreateAndAdd<GameConnectorState>("GamingConnected", this);
		mISM.Push("NetIdle");

		TNManager.client.tcp.onConnect += OnNetworkConnect;
		TNManager.client.packectCallbackAction = Singleton<NetworkUtility>.Instance.NetworkCallbackAction;
	}

	public void FillLoginServer(ref List<ServerInfo> ServerList, ref List<ServerTypeInfo> ServerTypeList)
	{
		ServerList = Singleton<ServerListConfig>.Instance.Fill();
		ServerTypeList = Singleton<ServerListConfig>.Instance.FillType();
	}

	/// <summary>
	/// Connects to the server that the user type's row of the server type list points at.
	/// </summary>
	public void ConnectToLoginServer()
	{
		int userType = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._CurrentUserType;
		ServerTypeInfo type = Singleton<ServerListConfig>.Instance.GetServerType(userType);
		ServerInfo server = Singleton<ServerListConfig>.Instance.GetServer(type != null ? type.ID : 0);
		Connect("PreLogin", server.IP, server.port);
	}

	public void ConnectToGameServer(string ip, int port)
	{
		mGameIP = ip;
		mGamePort = port;
		Connect("PreGaming", ip, port);
	}

	public void ReconnectServer()
	{
		ConnectToGameServer(mGameIP, mGamePort);
	}

	public void ToNetIdle()
	{
		TNManager.client.Disconnect();
		mISM.Push("NetIdle");
	}

	void Connect(string state, string ip, int port)
	{
		mISM.Push(state);
		TNManager.client.Connect(TNet.Tools.ResolveEndPoint(ip, port));
	}

	void OnNetworkConnect(string param)
	{
		if (mISM.ContainsState("PreLogin"))
		{
			mISM.Push("LoginConnected");
			// The Login scene logs in from its own button; elsewhere the login starts here.
			if (GameStateController.Instance.GetLogicInstance<LoginLogic>() == null)
			{
				Singleton<GameNetMgr>.Instance.OnLoad();
			}
		}
		else if (mISM.ContainsState("PreGaming"))
		{
			mISM.Push("GamingConnected");
			sSigninUserResp userrsp = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninUserRsp;
			LoginPlayerCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<LoginPlayerCmd>();
			cmd.Send(PlayerPrefs.GetString("LastUserAccount"), userrsp, OnSigninPlayerRsp);
		}
	}

	void OnSigninPlayerRsp(object obj, int errorcode)
	{
		if (errorcode != 0)
		{
			return;
		}
		sSigninPlayerResp rsp = obj as sSigninPlayerResp;
		LoginLogic logic = GameStateController.Instance.GetLogicInstance<LoginLogic>();
		if (logic != null)
		{
			MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetPlayerData(rsp);
			logic.OnSigninPlayerRsp(rsp);
		}
		else
		{
			Singleton<GameNetMgr>.Instance.Login(rsp);
		}
	}
}
