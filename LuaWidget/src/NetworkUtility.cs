using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AllStarProto;
using com.BL;

/// <summary>
/// Holds one shared instance of every game command, found by type or by reply name, and routes each
/// received packet to its command, to the error table or to the script layer.
/// </summary>
public class NetworkUtility
{
	public static MsgHead msghead = new MsgHead();
	public static AllStarProtoSerializer serializer = new AllStarProtoSerializer();

	Dictionary<System.Type, NetworkCommandBase> CmdDic = new Dictionary<System.Type, NetworkCommandBase>();
	Dictionary<string, NetworkCommandBase> CmdNameDic = new Dictionary<string, NetworkCommandBase>();

	public NetworkUtility()
	{
		foreach (System.Type type in Assembly.GetExecutingAssembly().GetTypes())
		{
			if (type.IsSubclassOf(typeof(NetworkCommandBase)) && !type.IsGenericTypeDefinition)
			{
				var cmd = (NetworkCommandBase)System.Activator.CreateInstance(type);
				CmdDic.Add(type, cmd);
				// When two commands share a reply name, the first found keeps it.
				if (!CmdNameDic.ContainsKey(cmd.GetName()))
				{
					CmdNameDic.Add(cmd.GetName(), cmd);
				}
			}
		}
	}

	public T GetCmd<T>() where T : NetworkCommandBase
	{
		return (T)CmdDic[typeof(T)];
	}

	/// <summary>
	/// 做TCP接受到数据的回调
	/// </summary>
	public void NetworkCallbackAction(BinaryReader reader)
	{
		MsgHead head = UnpackHeaderPkg(reader);
		if (head == null)
		{
			ATrace.LogError("Unpack Failed : NetworkUtility");
			return;
		}

		if (head.cmdname == "sErrorResp")
		{
			Singleton<NetErrorCodeConfig>.Instance.DealError(head, reader);
			return;
		}

		NetworkCommandBase cmd;
		if (CmdNameDic.TryGetValue(head.cmdname, out cmd))
		{
			cmd.OnReceive(reader.ReadBytes((int)head.len), (int)head.errcode);
		}
		else
		{
			string msg = System.Text.Encoding.UTF8.GetString(reader.ReadBytes((int)head.len));
			MonoSingleton<LuaWidget.LuaNetwork>.Instance.OnReceiveMessage(head.cmdname, msg, (int)head.len);
		}
	}

	//解包: 4字节 总长度, 1字节 包头长度, 包头, 包体
	public static MsgHead UnpackHeaderPkg(BinaryReader reader)
	{
		reader.BaseStream.Seek(4, SeekOrigin.Begin);
		byte headBuffLen = reader.ReadByte();
		try
		{
			return (MsgHead)serializer.Deserialize(new MemoryStream(reader.ReadBytes(headBuffLen)), null, typeof(MsgHead));
		}
		catch (System.Exception)
		{
			return null;
		}
	}
}
