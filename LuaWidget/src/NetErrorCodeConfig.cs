/*
 * Maps numeric network error codes to descriptions from the errorcode protobuf config and logs
 * them. One overload decodes an error response body from the stream; the other takes the code
 * directly and also returns the text.
 */
using UnityEngine;
using AllStarProto;
using System.IO;
using System.Collections.Generic;

public class NetErrorCodeConfig : Singleton<NetErrorCodeConfig >
{
    private sErrorCodes _errorCodes;
    Dictionary<int, sErrorCode> codeDic = new Dictionary<int, sErrorCode>();
    public NetErrorCodeConfig()
    {
        _errorCodes = ProtoConfigHelper.GetConfig<sErrorCodes>("errorcode");
        for (int i = 0; i < _errorCodes.datas.Count; i++)
        {
            codeDic.Add(_errorCodes.datas[i].code, _errorCodes.datas[i]);
        }
    }

    /// <summary>
    /// 将ERROR类专用的处理接口
    /// </summary>
    /// <param name="headPkg"></param>
    /// <param name="reader"></param>
    public void DealError(MsgHead headPkg, BinaryReader reader)
    {
        // Reads exactly the body length given in the message head, which leaves the reader
        // positioned after this packet.
        byte[] bytes = reader.ReadBytes((int)headPkg.len);
        sErrorResp pkg = ProtoConfigHelper.Deserialize<sErrorResp>(bytes);
        if (codeDic.ContainsKey(pkg.errcode))
        {
            ATrace.LogError(codeDic[pkg.errcode].desc);
        }
        else
        {
            ATrace.LogError("Unknown Net Error Deal");
        }
    }

    /// <summary>
    /// Returns the logged text, falling back to a fixed message for an unknown code.
    /// </summary>
    public string DealError(int errcode)
    {
        if (codeDic.ContainsKey(errcode))
        {
            string tips = codeDic[errcode].desc;
            ATrace.LogError(tips);
            return tips;
        }
        else
        {
            string tips = "Unknown Net Error";
            ATrace.LogError(tips);
            return tips;
        }
    }
}
