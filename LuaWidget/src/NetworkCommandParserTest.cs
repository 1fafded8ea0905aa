/*
 * Converts TSend values to protobuf bytes and bytes back to TRec with the shared NetworkUtility
 * serializer, and sends framed messages over the client of a given GameNetMono. Send serializes
 * the body and opens a write on gameMono.Gameclient. It then lets PackHeader write the length
 * prefix and header, appends the body and ends the send. PackHeader overwrites the static
 * NetworkUtility.msghead before serializing it.
 */
using System.IO;
using System;
using com.BL;
using AllStarProto;

//网络包 的解析类   包括序列化和反序列化
public class NetworkCommandParserTest<TSend, TRec>
{
    public NetworkCommandParserTest() { }

    /// <summary>
    /// 序列化
    /// </summary>
    /// <param name="data">序列化模版.</param>
    public byte[] Serialize(TSend data)
    {
        var memStream = new MemoryStream();

        NetworkUtility.serializer.Serialize(memStream, data);

        byte[] buffer = new byte[memStream.Length];

        // The stream position is at the end after Serialize, so it is reset before copying.
        memStream.Seek(0, SeekOrigin.Begin);

        memStream.Read(buffer, 0, (int)memStream.Length);

        memStream.Close();

        return buffer;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    public TRec Deserialize(byte[] bytes)
    {
        var memStream = new MemoryStream(bytes);

        memStream.Write(bytes, 0, bytes.Length);

        memStream.Seek(0, SeekOrigin.Begin);

        try
        {
            // A parse failure is logged and default(TRec) is returned instead of throwing.
            TRec resp = (TRec)NetworkUtility.serializer.Deserialize(memStream, null, typeof(TRec));

            memStream.Close();

            return resp;
        }
        catch (Exception ex)
        {
            ATrace.LogError("Maybe bytes input Not fix the class structure!Check serer data input!" + ex);

            memStream.Close();

            return default(TRec);
        }
    }

    /// <summary>
    /// Returns the text after the last '.', e.g. "A.B.cFoo" gives "cFoo"; a name without a dot is
    /// returned whole.
    /// </summary>
    public string GetName(System.Type T)
    {
        string str = T.ToString();
        int index = str.LastIndexOf('.') + 1;
        str = str.Substring(index, str.Length - index);
        return str;
    }

    /// <summary>
    /// 通过给定的连接 发送序列化后的数据
    /// </summary>
    /// <param name="sendData">Send data.</param>
    /// <param name="gameMono">连接</param>
    public virtual void Send(TSend sendData, GameNetMono gameMono)
    {
        string typeName = GetName(typeof(TSend));

        byte[] buffer = this.Serialize(sendData);

        // No connection check is made here, and gameMono and its Gameclient must be non-null.
        BinaryWriter writer = gameMono.Gameclient.BeginSend();

        PackHeader(writer, typeName, buffer.Length);

        writer.Write(buffer);

        gameMono.Gameclient.EndSend();
    }

    /// <summary>
    /// 打包包头 cmdname cmd名称 pkgBodyLen包体大小
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cmdname"></param>
    /// <param name="pkgBodyLen"></param>
    public void PackHeader(BinaryWriter writer, string cmdname, int pkgBodyLen)
    {
        NetworkUtility.msghead.cmdname = cmdname;
        NetworkUtility.msghead.len = (uint)pkgBodyLen;

        MemoryStream headStream = new MemoryStream();
        NetworkUtility.serializer.Serialize(headStream, NetworkUtility.msghead);

        byte[] protobuffer = new byte[headStream.Length];

        headStream.Seek(0, SeekOrigin.Begin);

        headStream.Read(protobuffer, 0, (int)headStream.Length);

        headStream.Close();

        byte headBuffLen = (byte)protobuffer.Length;

        // The total counts the 4-byte length and 1-byte header length as well: a 10-byte header
        // and a 50-byte body give 65.
        int totalPkgLen = headBuffLen + pkgBodyLen + 1 + 4;
        writer.Write(totalPkgLen);              //整个外部数据数据包 长度

        writer.Write(headBuffLen);              //byte 序列化完当前头的长度 (不含当前头数据)
        // The body is written by Send right after this.
        writer.Write(protobuffer);
    }
}
