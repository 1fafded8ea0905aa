/*
 * Generic command named by the short name of its response type. On receipt it logs any nonzero
 * error code, parses the bytes as TResp and hands the result and code to DoEvent.
 */
using AllStarProto;
using com.BL;

public class NetworkCommandTest<TReq, TResp> : NetworkCommandBaseTest
{
    public GameNetMono gameMono;

    protected NetworkCommandParserTest<TReq, TResp> parser = new NetworkCommandParserTest<TReq, TResp>();

    public NetworkCommandTest()
    {
        // A command whose request and response types are the same sets donotDequeue.
        if (typeof(TReq) == typeof(TResp))
        {
            donotDequeue = true;
        }
    }

    //消息名 取回应类型的类名
    public override string GetName()
    {
        string name = typeof(TResp).ToString();
        int start = name.LastIndexOf('.') + 1;
        name = name.Substring(start, name.Length - start);
        return name;
    }

    public override void OnReceive(byte[] bytes, int errorcode)
    {
        if (errorcode != 0)
        {
            // An error does not stop delivery: the bytes are still parsed and passed on together
            // with the code.
            ATrace.Log(Singleton<NetErrorCodeConfig>.Instance.DealError(errorcode), "NetError");
        }

        TResp resp = parser.Deserialize(bytes);
        DoEvent(resp, errorcode);
    }

    protected override void OnDisconnect()
    {
    }
}
