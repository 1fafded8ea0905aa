/*
 * Wraps the AllStarProto protobuf serializer for two uses: reading config tables stored as .bin
 * files in a zip, and converting network packets to and from byte arrays. GetConfig loads the
 * bytes and passes them to Deserialize, which logs and returns default(T) on any failure.
 */
using System;
using System.IO;

using ProtoBuf;
using ProtoBuf.Meta;

using AllStarProto;
using com.BL;

public class ProtoConfigHelper
{
    static AllStarProtoSerializer serializer = new AllStarProtoSerializer();
	
    #region serializer function for local config file

    public static T GetConfig<T>(string file)
    {
        byte[] bytes = LoadFile(file);
        T c = Deserialize<T>(bytes);
        return c;
    }

    static byte[] LoadFile(string file)
    {
        byte[] bytes = BaseLoader<ZipLoader>.Instance.LoadTextBytesInZip("Config/ProtoConfig/" + file + ".bin");
        return bytes;
    }
    #endregion

    #region Serializer function for Net package
    
    public static byte[] Serialize<T>(T data)
    {
        MemoryStream ms = new MemoryStream();
        serializer.Serialize(ms, data);

        byte[] bytes = new byte[ms.Length];
        ms.Seek(0, SeekOrigin.Begin);
        ms.Read(bytes, 0, (int)ms.Length);
        ms.Close();

        return bytes;
    }

    public static T Deserialize<T>(byte[] bytes)
    {
        MemoryStream ms = new MemoryStream(bytes);
        ms.Write(bytes, 0, bytes.Length);
        // Rewinds to the start so the serializer reads the whole buffer.
        ms.Seek(0, SeekOrigin.Begin);

        try
        {
            T d = (T)serializer.Deserialize(ms, null, typeof(T));
            ms.Close();
            return d;
        }
        catch (Exception e)
        {
            ATrace.LogError("Maybe bytes input Not fix the class structure!Check serer data input!" + e);
            ms.Close();
            return default(T);
        }
    }
    
    #endregion
}
