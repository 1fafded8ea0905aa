/*
 * Runs a network load test. MultiplyTest creates batches of TestObject clients from its GUI, and
 * each client has its own NetworkMono, GameNetMono and GameClient; every frame it pumps their
 * packets and timers. Each TestObject logs in to the account service, reconnects to the returned
 * logic address, signs in the player, then selects or creates a role. After that it sends random
 * commands on a timer. The hasLogin flag decides which service a connect callback belongs to, so
 * Connect resets it. A periodic sZZZ request arms a reconnect timer, and only a reply clears that
 * timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
using System.IO;
using System;

#region 测试文件 七部旗下
public class TestObject
{
	public GameNetMono GameNet;
	public NetworkMono NetWorkmono;
	public TNet.GameClient mClient;
	/// <summary>
	/// False until the first connect callback starts the account login; any later connect callback
	/// is treated as the logic-service connection.
	/// </summary>
	private bool hasLogin = false;

	private string _Url = null;
	private string _Port = null;
	public int PreAccout = 5412800;
	private string accout;
	/// <summary>
	/// These counters start at 1. For example, one send and one success give SendCount 2 and
	/// successCount 2, which logs a rate of 100%.
	/// </summary>
	private int SendCount = 1;
	private int successCount = 1;
	private int failedCount = 1;

	/// <summary>
	/// Fires first after 30 seconds; after that, UpdateEX re-arms it with a random limit.
	/// </summary>
	private CrudeElapsedTimer TestTimer = new CrudeElapsedTimer (30f);
	/// <summary>
	/// A ZZZ request is sent each time this 60-second timer fires.
	/// </summary>
	private CrudeElapsedTimer ZZZTimer = new CrudeElapsedTimer (60f);
	/// <summary>
	/// Counts only while a ZZZ reply is outstanding; after 3 seconds with no reply, Connect runs
	/// again.
	/// </summary>
	private CrudeElapsedTimer ReconnectTimer = new CrudeElapsedTimer (3f);
	/// <summary> The tags. </summary>
	private List<string> _Tags = new List<string> ();

	/// <summary>
	/// Pool from which NofityFeedBack picks a random feedback text.
	/// </summary>
	private string[] bugs = { "阿强大帅哥", "阿明好帅", "小美好漂亮啊,真漂亮", "视视AR真棒！", "我们玩家上亿啦，恭喜恭喜，撒花！" };

	private string[] contacts = { "大中华", "美国白宫", "火星环火山" };

	/// <summary> The current total count. </summary>
	private int _CurrentTotalCount = 0;

	/// <summary>
	/// Set when a ZZZ request is sent; cleared by its reply or by the reconnect. It gates
	/// ReconnectTimer.
	/// </summary>
	private bool ZZZ = false;

	// Use this for initialization
	public TestObject (string _index, string _url, string _port)
	{
		NetWorkmono = new NetworkMono ();
		GameNet = new GameNetMono ();
		mClient = new TNet.GameClient ();
		// GameNet looks up its commands through this object's NetworkMono and uses this client to
		// reconnect after the account login.
		GameNet.netWork = NetWorkmono;
		GameNet.Gameclient = mClient;
		accout = _index;
		_Url = _url;
		_Port = _port;
		NetWorkmono.Init ();
	}

	public void Connect ()
	{
		ATrace.Log ("--------------------------Connect-----------------");
		ATrace.Log ("id : ", accout);
		hasLogin = false;
		// Convert.ToInt32 throws if the port text is not numeric.
		var point = TNet.Tools.ResolveEndPoint (_Url, Convert.ToInt32 (_Port));
		mClient.Connect (point);
		// The handler is detached and attached again on every Connect, so it stays subscribed once.
		mClient.tcp.onConnect -= OnNetworkConnect;
		mClient.tcp.onConnect += OnNetworkConnect;
		// Incoming packets are routed to this object's own NetworkMono, so each client's callbacks
		// stay separate.
		mClient.packectCallbackAction = NetWorkmono.NetworkCallbackAction;
	}

	public void OnNetworkConnect (string param)
	{
		if (!hasLogin)
		{
			ATrace.Log ("Connect Account Service : ", accout);
			hasLogin = true;
			// After a successful login, GameNetMono disconnects and connects to the returned
			// address, which raises this callback again with hasLogin already true.
			GameNet.LoginUserServer (accout);
		}
		else
		{
			ATrace.Log ("Connect Logic Service : ", accout);
			// GameNetMono stored this account login reply; its userid, token and due are copied
			// into the player sign-in request.
			var rsp = GameNet.SignUserRsp;
			LoginPlayerCmdTest playerTest = NetWorkmono.GetCmd<LoginPlayerCmdTest> ();
			playerTest.gameMono = GameNet;
			playerTest.Send (accout, rsp, OnLoginPlayerReceive);
		}
	}

	/// <summary> Raises the login player receive event. </summary>
	private void OnLoginPlayerReceive (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			ATrace.Log ("Login Player success : ", accout);
			sSigninPlayerResp rsp = obj as sSigninPlayerResp;
			LoginConnect (rsp);
		}
		else
		{
			ATrace.Log ("Login Player failed : " + errorcode, accout);
		}
	}

	private void LoginConnect (sSigninPlayerResp rsp)
	{
		// choose role
		if (rsp.roles.Count == 0)
		{
			// 跳转创建角色
			// 统一创建角色
			CreateRole ("小美大美女");
		}
		else
		{
			sRole role = null;
			if (rsp.player.lastRoleid == 0)
			{
				role = rsp.roles [0];
			}
			else
			{
				role = rsp.roles [0];
			}
			// The role selection reply goes to OnSelectRoleResp, which starts the first random
			// command.
			SelectRoleCmdTest selectRoleTest = NetWorkmono.GetCmd<SelectRoleCmdTest> ();
			selectRoleTest.gameMono = GameNet;
			selectRoleTest.Send (role.id, OnSelectRoleResp);
		}
	}

	/// <summary> Create role from android device. </summary>
	/// <param name="name"> Name. </param>
	private void CreateRole (string name)
	{
		ATrace.Log ("CreateRole");
		CreateRoleCmdTest createRoleTest = NetWorkmono.GetCmd<CreateRoleCmdTest> ();
		createRoleTest.gameMono = GameNet;
		// Only the first available role config is used; if the list is empty, nothing is sent and
		// the login chain stops here.
		List<sCRole> sCRoleList = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig ();
		if (sCRoleList.Count > 0)
		{
			sCRole role = sCRoleList [0];
			createRoleTest.Send (role.id, name, OnCreateRoleResp);
		}
	}

	/// <summary>create role success </summary>
	public void OnCreateRoleResp (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			ATrace.Log ("CreateRole success!", accout);
			sNewRoleResp rsp = obj as sNewRoleResp;
			sRole role = rsp.role;
			// A null role in the reply ends the chain without selecting a role.
			if (role != null)
			{
				SelectRoleCmdTest selectRoleTest = NetWorkmono.GetCmd<SelectRoleCmdTest> ();
				selectRoleTest.gameMono = GameNet;
				selectRoleTest.Send (role.id, OnSelectRoleResp);

			}
		}
		else
		{
			ATrace.Log ("Create role failed : " + errorcode, accout);
		}
	}

	/// <summary>select role success</summary>
	public void OnSelectRoleResp (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			sSigninRoleResp rsp = obj as sSigninRoleResp;

			ATrace.Log ("Select role success!", accout);
			sRole role = rsp.role;

			if (role != null)
			{
				// The first random command goes out as soon as the role is in; TestTimer drives
				// the later ones.
				RandomCmdTest ();
			}
		}
		else
		{
			ATrace.Log ("Select role failed : " + errorcode, accout);
		}
	}

	public void UpdateEX ()
	{
		// Every timer advances by Time.deltaTime, so this method must run once per frame, as
		// MultiplyTest.Update does.
		TestTimer.Advance (Time.deltaTime);
		if (TestTimer.TimeOutCount > 0)
		{
			RandomCmdTest ();
			// The integer Range excludes its maximum, so the next interval is 20 to 59 seconds.
			TestTimer.Limit = UnityEngine.Random.Range (20, 60);
			TestTimer.Reset ();
		}

		ZZZTimer.Advance (Time.deltaTime);
		if (ZZZTimer.TimeOutCount > 0)
		{
			OnSendZZZ ();
			ZZZTimer.Reset ();
		}
		if (ZZZ)
		{
			// ReconnectTimer accumulates only while a ZZZ reply is pending.
			ReconnectTimer.Advance (Time.deltaTime);
			if (ReconnectTimer.TimeOutCount > 0)
			{
				// ZZZ is cleared first so the reconnect runs once; Connect resets hasLogin so the
				// full login runs again.
				ZZZ = false;
				ReconnectTimer.Reset ();
				Connect ();
			}
		}
	}

	/// <summary> Randoms the cmd test. </summary>
	/// <returns> The cmd test. </returns>
	private void RandomCmdTest ()
	{
		// The integer Range excludes 4, giving 1, 2 or 3 with equal odds, so the default branch is
		// never reached.
		int rNum = UnityEngine.Random.Range (1, 4);

		switch (rNum)
		{
		case 1:
			GetAllStarTagFunc ();
			break;
		case 2:
			// Requests 10 entries starting at index 10, which is the eleventh star.
			GetAllStarFunc (10, 10, "全部");
			break;
		case 3:	     
			NofityFeedBack ();
			break;
		default:
			break;
		}
	}

	#region get AllStar Tag

	/// <summary> Gets all star tags. </summary>
	private void GetAllStarTagFunc ()
	{
		GetAllStarTagCmdTest starTag = NetWorkmono.GetCmd<GetAllStarTagCmdTest> ();
		starTag.gameMono = GameNet;
		ATrace.Log ("GetAllStar", accout);
		starTag.Send (OnAllStarTagResp);
		// SendCount rises after Send returns, and the rates divide by it; for example,
		// successCount 3 over SendCount 4 logs 75%.
		SendCount++;
		ATrace.Log ("Send cmd : " + SendCount.ToString (), accout);
	}

	private void OnAllStarTagResp (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			ATrace.Log ("GetAllStarTag success", accout);
			successCount++;
			ATrace.Log ("Send cmd Success : " + successCount.ToString () + "|| rate is : " + ((float)successCount / SendCount * 100).ToString () + "%", accout);
			sGetAllStarTagResp rsp = obj as sGetAllStarTagResp;
			// The received tags replace the stored list.
			_Tags = rsp.tags;
			ATrace.Log (_Tags);
		}
		else
		{
			ATrace.Log ("GetAllStarTag failed", accout);
			failedCount++;
			ATrace.Log ("Send cmd failed : " + failedCount.ToString () + "|| rate is : " + ((float)failedCount / SendCount * 100).ToString () + "%", accout);
		}
	}

	#endregion

	#region get allStar lis
	/// <summary> Gets all star list. </summary>
	private void GetAllStarFunc (int start = 10, int count = 10, string tag = "全部")
	{
		GetAllStarCmdTest star = NetWorkmono.GetCmd<GetAllStarCmdTest> ();
		star.gameMono = GameNet;
		ATrace.Log ("GetAllStar", accout);
		star.Send (start, count, tag, OnGetStarList);
		SendCount++;
		ATrace.Log ("Send cmd : " + SendCount.ToString (), accout);
	}

	private void OnGetStarList (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			ATrace.Log ("GetAllStar success", accout);
			successCount++;
			ATrace.Log ("Send cmd Success : " + successCount.ToString () + "|| rate is : " + ((float)successCount / SendCount * 100).ToString () + "%", accout);
			sGetAllStarResp rsp = obj as sGetAllStarResp;
			// Keeps the total count that the server reports in the reply.
			_CurrentTotalCount = rsp.num;
		}
		else
		{
			ATrace.Log ("GetAllStar failed", accout);
			failedCount++;
			ATrace.Log ("Send cmd failed : " + failedCount.ToString () + "|| rate is : " + ((float)failedCount / SendCount * 100).ToString () + "%", accout);
		}
	}

	#endregion

	#region notify feedback
	private void NofityFeedBack ()
	{
		NofityFeedbackCmdTest starTag = NetWorkmono.GetCmd<NofityFeedbackCmdTest> ();
		starTag.gameMono = GameNet;
		ATrace.Log ("GetAllStar", accout);
		// GetRandomValue picks one entry from each pool for every feedback sent.
		string bug = MiscUtility.GetRandomValue<string> (bugs);
		string contact = MiscUtility.GetRandomValue<string> (contacts);
		starTag.Send (bug, contact, OnNofityFeedBackResp);
		SendCount++;
		ATrace.Log ("Send cmd : " + SendCount.ToString (), accout);
	}

	private void OnNofityFeedBackResp (object obj, int errorcode)
	{
		if (errorcode == 0)
		{
			ATrace.Log ("NofityFeedBack success", accout);
			successCount++;
			ATrace.Log ("Send cmd Success : " + successCount.ToString () + "|| rate is : " + ((float)successCount / SendCount * 100).ToString () + "%", accout);
		}
		else
		{
			ATrace.Log ("NofityFeedBack failed", accout);
			failedCount++;
			ATrace.Log ("Send cmd failed : " + failedCount.ToString () + "|| rate is : " + ((float)failedCount / SendCount * 100).ToString () + "%", accout);
		}
	}
	#endregion

	#region ZZZ
	/// <summary> On send zz. </summary>
	private void OnSendZZZ ()
	{
		ZZZCmdTest zzz = NetWorkmono.GetCmd<ZZZCmdTest> ();
		zzz.gameMono = GameNet;
		ATrace.Log ("Onzzz", accout);
		zzz.Send (OnZZZResp);
		// Marks a reply as pending so that UpdateEX starts the reconnect countdown.
		ZZZ = true;
	}

	private void OnZZZResp (object obj, int errorcode)
	{
		ZZZ = false;
		// Any reply, success or failure, cancels the pending reconnect and restarts its countdown
		// from zero.
		ReconnectTimer.Reset ();
		if (errorcode == 0)
		{
			ATrace.Log ("OnZZZResp success", accout);
		}
		else
		{
			ATrace.Log ("OnZZZResp failed", accout);
		}
	}
	#endregion
}


/// <summary> Multiply test. </summary>
public class MultiplyTest : MonoBehaviour
{
	/// <summary>
	/// Every created client; Update pumps each one until DisConnect clears the list.
	/// </summary>
	List<TestObject> TestList = new List<TestObject> ();

	/// <summary>
	/// Account prefix for the test clients: each account is this number times 1000 plus a running
	/// index.
	/// </summary>
	private string name = "64121";
	private string _Url = "s0.player.example";
	private string _Port = "7002";
	/// <summary>
	/// Number of clients to create, in hundreds.
	/// </summary>
	private string _Num = "2";
	/// <summary>
	/// Logs are saved each time this 60-second timer fires.
	/// </summary>
	private CrudeElapsedTimer LogTimer = new CrudeElapsedTimer (60f);

	// Use this for initialization
	void Start ()
	{
		ATrace t = MonoSingleton<ATrace>.Instance;
	}

	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < TestList.Count; i++)
		{
			TestObject o = TestList [i];
			// Packets are processed before the timers advance, so a reply received this frame,
			// such as a ZZZ reply, is handled before the reconnect check.
			o.mClient.ProcessPackets ();
			o.UpdateEX ();
		}

		LogTimer.Advance (Time.deltaTime);
		if (LogTimer.TimeOutCount > 0)
		{
			ATrace.SaveLog ();
			LogTimer.Reset ();
			// Forces a garbage collection right after the periodic log save.
			GC.Collect ();
		}
	}

	/// <summary> Raises the GU event. </summary>
	void OnGUI ()
	{
		GUI.color = Color.green;

		GUI.Label (new Rect (50, 110, 100, 50), "ip : ");
		_Url = GUI.TextField (new Rect (100, 110, 150, 30), _Url);

		GUI.Label (new Rect (300, 110, 100, 50), "端口号 : ");
		_Port = GUI.TextField (new Rect (350, 110, 100, 30), _Port);

		GUI.Label (new Rect (500, 110, 100, 50), "测试账号段 : ");
		name = GUI.TextField (new Rect (600, 110, 150, 30), name);

		if (GUI.Button (new Rect (150, 200, 100, 50), "内网"))
		{
			// Sets the kind value that LoginCmdTest and RegisterCmdTest send with their next
			// requests.
			LoginNum.num = 3;
		}
		if (GUI.Button (new Rect (350, 200, 100, 50), "外网"))
		{
			LoginNum.num = 1;
		}

		GUI.Label (new Rect (500, 150, 100, 50), "测试人次 : ");
		_Num = GUI.TextField (new Rect (600, 150, 20, 30), _Num);
		GUI.Label (new Rect (630, 150, 100, 50), "（百人）");

		if (GUI.Button (new Rect (650, 200, 100, 50), "开始"))
		{
			StartCoroutine (CreateConnect ());
		}

		if (GUI.Button (new Rect (650, 300, 100, 50), "断开连接"))
		{
			DisConnect ();
		}

		if (GUI.Button (new Rect (650, 400, 100, 50), "保存日志"))
		{
			ATrace.SaveLog ();
		}
		GUI.Label (new Rect (150, 400, 600, 50), "日志路径:" + Path.Combine (Application.dataPath, "log"));

	}

	private IEnumerator CreateConnect ()
	{
		yield return new WaitForSeconds (1f);
		ATrace.Log ("---------------------------------------------------");
		// Each outer step adds 10 clients, so _Num times 10 steps gives _Num hundred clients; for
		// example, 2 creates 200. Non-numeric text throws.
		int totalNum = Convert.ToInt32 (_Num) * 10;
		for (int i = 0; i < totalNum; i++)
		{
			for (int j = 0; j < 10; j++)
			{
				// With name 64121, i=0 and j=0 give account 64121001, and i=1 and j=9 give
				// 64121020.
				string index = (Convert.ToInt64 (name) * 1000 + (i * 10 + j + 1)).ToString ();
				TestObject test = new TestObject (index, _Url, _Port);
				TestList.Add (test);
				test.Connect ();
			}
			// A one-second pause between batches of 10 spreads out the connection attempts.
			yield return new WaitForSeconds (1f);
		}
	}

	private void DisConnect ()
	{
		for (int i = 0; i < TestList.Count; i++)
		{
			TestObject o = TestList [i];
			o.mClient.Disconnect ();
		}
		// Clearing the list stops Update from pumping the disconnected clients.
		TestList.Clear ();
	}

	/// <summary> Gets the URL. </summary>
	/// <returns> The URL. </returns>
	private string GetUrl ()
	{
		// Returns the first line of url.txt in StreamingAssets when the file exists and is not
		// empty; otherwise it returns the fixed fallback.
		string url = Path.Combine (Application.streamingAssetsPath, "url.txt");
		FileInfo file = new FileInfo (url);
		string netUrl = string.Empty;
		if (file.Exists)
		{
			StreamReader sr = new StreamReader (url);
			if (sr.Peek () >= 0)
			{
				netUrl = sr.ReadLine ();
				return netUrl;
			}
		}
		return "192.168.10.114";
	}
}
#endregion
