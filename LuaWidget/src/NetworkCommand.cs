using AllStarProto;
using com.BL;

/// <summary>
/// A game command: sends TReq through its parser and hands replies named after TResp to its
/// listeners.
/// </summary>
public class NetworkCommand<TReq, TResp> : NetworkCommandBase
{
    protected NetworkCommandParser<TReq, TResp> parser = new NetworkCommandParser<TReq, TResp>();

    public NetworkCommand()
    {
        if (typeof(TReq) == typeof(TResp))
        {
            donotDequeue = true;
        }
    }

    //消息名 取回应类型的类名
    public override string GetName()
    {
        return parser.GetName(typeof(TResp));
    }

    public override void OnReceive(byte[] bytes, int errorcode)
    {
        if (errorcode != 0)
        {
            ATrace.Log(Singleton<NetErrorCodeConfig>.Instance.DealError(errorcode), "NetError");
        }

        TResp resp = parser.Deserialize(bytes);
        DoEvent(resp, errorcode);
    }
}
