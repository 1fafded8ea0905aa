using ProtoBuf;
using ProtoBuf.Meta;
using AllStarProto;
using com.BL;
using BL.AllStar;
public class NetworkCommandBase
{
    protected bool donotDequeue;//是否不进入清理对象池

	public NetworkCommandBase() 
	{
	}

    public delegate void OnReceiveDelegate(object rsp, int errorcode);

    protected event OnReceiveDelegate OnListenEvent;

	//get msgname
	public virtual string GetName()
	{
        return "NetworkCommandBase";
    }

	//接受服务器发过来得消息 将传进来得二进制数据 解析成对应得 Rsp 类型  必须要复写
	public virtual void OnReceive(byte[] bytes, int errorcode = 0)
	{
	

	}

	protected virtual void OnDisconnect()
	{
		
	}

	public void RegisterListen(OnReceiveDelegate cb)
	{
		// Removing before adding keeps one subscription per delegate, so registering twice does
		// not fire twice.
		OnListenEvent -= cb;
		OnListenEvent += cb;
	}

	public void UnregisterListen(OnReceiveDelegate cb)
	{
		OnListenEvent -= cb;
	}

	public void ClearListen()
	{
		// Drops every listener at once, including ones added elsewhere.
		OnListenEvent = null;
	}

	/// <summary>
	/// A reply runs the listeners of the request it answers, which are released first (so a
	/// listener may send again); a push (donotDequeue) keeps its listeners.
	/// </summary>
	protected void DoEvent(object obj, int errorcode)
	{
		OnReceiveDelegate listeners = OnListenEvent;
		if (!donotDequeue)
		{
			OnListenEvent = null;
		}
		if (listeners != null)
		{
			listeners(obj, errorcode);
		}
	}
}
