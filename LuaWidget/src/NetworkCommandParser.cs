/*
 * Converts TSend values to protobuf bytes and bytes back to TRec with the shared NetworkUtility
 * serializer, and frames outgoing messages for TNManager. Send serializes the body first so that
 * its length is known. It then lets PackHeader write the length prefix and header, and appends the
 * body between BeginSend and EndSend. PackHeader fills the static NetworkUtility.msghead before
 * serializing it, so that header object is shared by all senders.
 */
using System.IO;


using System;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using com.BL;
using AllStarProto;
using BL.AllStar;
//网络包 的解析类   包括序列化和反序列化
public class NetworkCommandParser<TSend, TRec>
{
	public NetworkCommandParser(){}

	#region 序列化 发送与反序列化 接收  对应网络包体序列话与反序列化

    /// <summary>
    /// 序列化
    /// </summary>
    /// <param name="data">序列化模版.</param>
	public byte[] Serialize(TSend data)
	{
		var memStream = new MemoryStream();

		NetworkUtility.serializer.Serialize(memStream, data);

		byte[] buffer = new byte[memStream.Length];
		
		// Serialize leaves the position at the end of the stream, so it is rewound before the
		// bytes are copied out.
		memStream.Seek(0, SeekOrigin.Begin);
		
		memStream.Read(buffer, 0, (int)memStream.Length);

		memStream.Close();

		return buffer;
	}
     
    /// <summary>
    /// 反序列化
    /// </summary>
    /// <returns>The deserialize web response.</returns>
	/// <param name="bytes">Bytes.</param>
	public TRec Deserialize(byte[] bytes)
	{
		var memStream = new MemoryStream(bytes);

		memStream.Write(bytes, 0, bytes.Length);
		
		// Deserialization reads from the current position, which the Write above moved to the end.
		memStream.Seek(0, SeekOrigin.Begin);

        try
        {
            TRec resp = (TRec)NetworkUtility.serializer.Deserialize(memStream, null, typeof(TRec));
		
		    memStream.Close();

            return resp;
                
        }
        catch (Exception ex)
        {
            // On any failure the error is logged and default(TRec) is returned, which is null for
            // reference types.
            ATrace.LogError("Maybe bytes input Not fix the class structure!Check serer data input!" + ex);
        }
        finally
        {
            memStream.Close();
        }  
		return default(TRec);
	}



	/// <summary>
	/// Keeps the text after the last '.', e.g. "A.B.cFoo" gives "cFoo". With no dot, LastIndexOf
	/// returns -1, so index is 0 and the whole name is kept.
	/// </summary>
	public string GetName(System.Type T)
	{
        string str = T.ToString();
        int index = str.LastIndexOf('.') + 1;
        str = str.Substring(index, str.Length - index);
        return str;
	}

    /// <summary>
    /// sendData 要发送的数据模版
    /// </summary>
    /// <param name="sendData">Send data.</param>
    /// 发送序列化提交服务器 需要的数据类型
	public virtual void Send(TSend sendData)
	{
        // The short request type name becomes the command name written into the header.
        string typeName = GetName(typeof(TSend));

        //parser byte stream
        byte[] buffer = this.Serialize(sendData);

        // When there is no connection the message is only logged and dropped; nothing is queued or
        // retried.
        if (TNManager.isConnected)
        {
            //发送二进制 提交到服务器
            BinaryWriter writer = TNManager.BeginSend();

            // The prefix and header go out before the body, because the total length written there
            // already counts the body.
            PackHeader(writer, typeName, buffer.Length);

            writer.Write(buffer);

            TNManager.EndSend();
        }
        else
        {
            ATrace.LogError("TNManager is not connected!, cmdName:" + typeName);

        }
  
	}
    #endregion



    /// <summary>
    /// 打包包头 typeName cmd名称pkgBodyLen包体大小
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cmdname"></param>
    /// <param name="pkgBodyLen"></param>
    public void PackHeader(BinaryWriter writer, string cmdname, int pkgBodyLen)
	{

		// The header tells the receiver the command name and how many body bytes follow it.
		NetworkUtility.msghead.cmdname 		= cmdname;
		NetworkUtility.msghead.len 			= (uint)pkgBodyLen;

		MemoryStream memStreamUnityInfo = new MemoryStream();
		NetworkUtility.serializer.Serialize(memStreamUnityInfo, NetworkUtility.msghead);
		
		byte[] protobuffer = new byte[memStreamUnityInfo.Length];
		
		memStreamUnityInfo.Seek(0, SeekOrigin.Begin);
		
		memStreamUnityInfo.Read(protobuffer, 0, (int)memStreamUnityInfo.Length);
		
		memStreamUnityInfo.Close();

/*
 * 数据解析 		4字节 外层数据长度  1字节 head数据长度  协议头 数据  包体数据
 */
		byte headBuffLen = (byte)protobuffer.Length;



		// Frame layout is a 4-byte total length, a 1-byte header length, the header, then the
		// body, and the total counts the 5 prefix bytes. For example, a 12-byte header and a
		// 100-byte body give 117. The header length is stored in one byte, so the serialized
		// header must stay below 256 bytes.
		int totalPkgLen 	= headBuffLen + pkgBodyLen  + 1 + 4;
		// BinaryWriter writes the int as four little-endian bytes.
		writer.Write(totalPkgLen);				//整个外部数据数据包 长度

		//先写头
		writer.Write(headBuffLen);				//byte 序列化完当前头的长度 (不含当前头数据)
		// Only the header is written here; the caller appends the body right after.
		writer.Write(protobuffer);

        
	}
}
