/*
 * Keeps registries of command objects found by reflection and routes each received packet to one
 * of them by the command name in its header. Init stamps the time and registers one instance of
 * each concrete subclass of NetworkCommandBaseTest. Each instance is stored by type in CallbackDic
 * and CmdDic, and its GetName() is mapped to its type. NetworkCallbackAction unpacks the header
 * and handles the error-response name separately. It then passes the body to the matching command,
 * or hands it as UTF-8 text to LuaNetwork. TimeStamp is refreshed on each packet, so
 * IsNetworkOverHalfAnHour can tell when nothing has arrived for 30 minutes.
 */
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using AllStarProto;
using com.BL;
using UnityEngine;

public class NetworkMono
{
    [HideInInspector]
    public float TimeStamp;
	public static MsgHead msghead = new MsgHead();
	public static AllStarProtoSerializer serializer = new AllStarProtoSerializer();

	public Dictionary<System.Type, NetworkCommandBaseTest> CallbackDic = new Dictionary<System.Type, NetworkCommandBaseTest>();	//NetworkCommandBase 是该消息网络通讯的类 
	public Dictionary<System.Type, NetworkCommandBaseTest> CmdDic = new Dictionary<System.Type, NetworkCommandBaseTest>();	//NetworkCommandBase 是该消息网络通讯的类 
	public Dictionary<string, System.Type> CmdName2TypeDic = new Dictionary<string, System.Type>();	//NetworkCommandBase 是该消息网络通讯的类 

	//Auto Register All Cmd Class;
	void RegisterAllCmdClass()
	{
		List<System.Type> list = new List<System.Type>();

		foreach (var assembly in Assembly.GetExecutingAssembly().GetTypes())
		{
			if (IsSubClassOf(assembly, typeof(NetworkCommandBaseTest)))
			{
                // The open generic definition is skipped because Activator.CreateInstance cannot
                // create an open generic type.
                if(assembly.ToString() == "NetworkCommandTest`2[TReq,TResp]")
                {
					continue;
                }
				list.Add(assembly);
			}
		}

		foreach (var assembly in list)
		{
			// Types registered earlier are not created again.
			if(!CmdDic.ContainsKey(assembly))
			{
				this.RegisterOneAction(assembly);
			}
		}
        Debug.Log("RegisterAllCmdClass");
	}
    /// <summary>
    /// The walk starts at type.BaseType, so a type never counts as its own subclass, while indirect
    /// subclasses match at any depth.
    /// </summary>
    bool IsSubClassOf(System.Type type, System.Type baseType)
    {
        for (System.Type t = type.BaseType; t != null; t = t.BaseType)
        {
            if (t.Equals(baseType))
                return true;
        }
        return false;
    }
	public void Init()
	{
        TimeStamp = UnityEngine.Time.realtimeSinceStartup;
		RegisterAllCmdClass();
        Debug.Log("init");
	}
	void OnDestroy()
	{
		UnregisterCallbackAction();

    }

	public void RegisterOneAction(System.Type cmdType)
	{
		// Each registered type needs a public parameterless constructor, otherwise CreateInstance
		// throws.
		var cmd = (NetworkCommandBaseTest)System.Activator.CreateInstance(cmdType);
		

        // The same instance goes into both dictionaries, so clearing CallbackDic later stops
        // routing without breaking GetCmd.
        if (!CallbackDic.ContainsKey(cmdType))
        {
            CallbackDic.Add(cmdType, cmd);
        }

		if(!CmdDic.ContainsKey(cmdType))
		{
			CmdDic.Add(cmdType, cmd);
		}

        // If two commands return the same name, the first one registered keeps it.
        if (!CmdName2TypeDic.ContainsKey(cmd.GetName()))
        {
            CmdName2TypeDic.Add(cmd.GetName(), cmdType);
        }
	}

	public T GetCmd<T>() where T :NetworkCommandBaseTest
	{
        if(CmdDic.ContainsKey(typeof(T)))
        {
            object cmd = CmdDic[typeof(T)];
			return (T)cmd;
        }
		// An unregistered type gives null, which callers must check.
		return (T)(object)null;
	}

    public System.Type GetTypeFromCmdName(string cmdname)
    {
        if (CmdName2TypeDic.ContainsKey(cmdname))
        {
            System.Type ret = CmdName2TypeDic[cmdname];
            return ret;
        }
        return null;
    }

	public void UnregisterCallbackAction()
	{
        // Only CallbackDic is cleared. Names still resolve to types, so matching packets then go
        // to the Lua branch.
        CallbackDic.Clear();
	}
    /// <summary>
    /// 做TCP接受到数据的回调
    /// </summary>
    /// <param name="reader"></param>
    public void NetworkCallbackAction(BinaryReader reader)
    {
        // The stamp is refreshed before unpacking, so even a packet that fails to unpack counts as
        // activity.
        this.TimeStamp = Time.realtimeSinceStartup;

        MsgHead head = UnpackHeaderPkg(reader);

        if (head == null)
        {
            ATrace.LogError("Unpack Failed : NetworkUtility");

            return;
        }

        ATrace.Log("Network Utility Receive Pkg From Server cmdName :" + head.cmdname);


        #region 判断服务器错误码不为0 

        // Error responses go to NetErrorCodeConfig with the reader already positioned at the body,
        // and are not routed further.
        if (head.cmdname == "sErrorResp")
        {
            Singleton<NetErrorCodeConfig>.Instance.DealError(head, reader);
            return;
        }

        var msgType = GetTypeFromCmdName(head.cmdname);
        // Unknown command names are dropped without reading the body.
        if (msgType == null)
        {
            return;
        }
        if (CallbackDic.ContainsKey(msgType))
        {
            // A nonzero header code is reported, and the body is still passed to the command along
            // with that code.
            if (head.errcode != 0)
            {
                Singleton<NetErrorCodeConfig>.Instance.DealError((int)head.errcode);

                byte[] datas = reader.ReadBytes((int)head.len);
                //ignore the error and try call the command callback
                var errorCbCmdType = CallbackDic[GetTypeFromCmdName(head.cmdname)];
                errorCbCmdType.OnReceive(datas, (int)head.errcode);
                return;
            }
            {
                byte[] datas = reader.ReadBytes((int)head.len);

                var errorCbCmdType = CallbackDic[GetTypeFromCmdName(head.cmdname)];
                errorCbCmdType.OnReceive(datas, 0);
            }
        }
        else
        {
            // Reached only when the name maps to a type missing from CallbackDic. The body is then
            // decoded as UTF-8 and passed to the Lua network side.
            byte[] datas = reader.ReadBytes((int)head.len);

            string jsonString = System.Text.Encoding.UTF8.GetString(datas);
            MonoSingleton<LuaWidget.LuaNetwork>.Instance.OnReceiveMessage(head.cmdname, jsonString, (int)head.len);
            WriteToFile(head.cmdname, jsonString);
        }
#endregion

    }

    public bool IsNetworkOverHalfAnHour()
    {
        // 30 * 60 = 1800 seconds since the last packet or since Init.
        if (Time.realtimeSinceStartup - TimeStamp > 30 * 60)
        {
            return true;
        }
        return false;
    }

    private void WriteToFile(string msgName, string msg)
    {

    }

    #region 静态函数
    //NEW:解包 接收数服务器数据包头数据包头
    public static MsgHead UnpackHeaderPkg(BinaryReader reader)
	{
        // Reading starts at offset 0, so the stream must hold one frame from its start: 4-byte
        // total length, 1-byte header length, header, body.
        reader.BaseStream.Seek(0, SeekOrigin.Begin);
        int totalPkgLen = reader.ReadInt32();		//外部数据包 包头4个字节 32位 长度
        byte headBuffLen = reader.ReadByte();		//序列化后的头 需要长度 为一个字节 低8位的数字

        // Offset 5 is just past the 4-byte length and the 1-byte header length.
        reader.BaseStream.Seek(5, SeekOrigin.Begin);

        byte[] protobuffer = new byte[headBuffLen];
        var len = reader.BaseStream.Read(protobuffer, 0, headBuffLen);
        //显示相应的消息头
        var memStreamHead = new MemoryStream(protobuffer);

        memStreamHead.Write(protobuffer, 0, protobuffer.Length);
        memStreamHead.Seek(0, SeekOrigin.Begin);

        try
        {
            //反序列化 消息 头
            MsgHead head = (MsgHead)serializer.Deserialize(memStreamHead, null, typeof(MsgHead));
            memStreamHead.Close();

            //跳转后数据包体
            reader.BaseStream.Seek(5 + headBuffLen, SeekOrigin.Begin);
            // The base stream is left at 5 + header length, where the body begins, and callers
            // read head.len bytes from there. For example, a 12-byte header leaves it at 17.
            return head;
        }
        catch (System.Exception)
        {
            // A header that cannot be parsed yields null, which NetworkCallbackAction logs before
            // dropping the packet.
            return null;
        }



    }

    #endregion 
}
