/*
 * Reads the server list and the server type list from XML configs when the singleton is built,
 * keying servers by their SID column and types by their Value column. Rows that fail to read are
 * skipped, and a later row whose key is already present is ignored, so the first occurrence wins.
 * GetServer falls back to whichever server the dictionary enumerates first when the ID is unknown.
 */
using UnityEngine;
using System.Collections.Generic;
//using stRoleData = AllStarProto.stRoleData;

//新建一个服务器列表的配置文件，然后使用configeditor快速导出快捷访问的成员。
public class ServerInfo 
{
    public int ID;
    public string IP;//服务器IP
    public int port;//服务器端口
    public string serverName;//服务器名称
}
public class ServerTypeInfo
{
    public int ID;              //顺序
    public int TypeValue;       //显示值
    public string TypeName;     //服务器显示名称  
}
public class ServerListConfig : Singleton<ServerListConfig>
{
    public XmlConfigReader ServerListReader;
    public XmlConfigReader TypeListReader;

    public Dictionary<int, ServerInfo> dicServerInfo = new Dictionary<int, ServerInfo>();
    public Dictionary<int, ServerTypeInfo> dicServerTypeInfo = new Dictionary<int, ServerTypeInfo>();

    public ServerListConfig()
    {
        ServerListReader = XmlConfigReader.FromXmlConfig("Server_List");
        string[] keys = ServerListReader.GetMainKeys();

        foreach (string uid in keys)
        {
            try
            {
                ServerInfo si = new ServerInfo();
                ServerTypeInfo sti = new ServerTypeInfo();
                si.IP = ServerListReader.GetValue<string>(uid, "IP");
                si.port = ServerListReader.GetValue<int>(uid, "Port");
                si.serverName = ServerListReader.GetValue<string>(uid, "Name");
                si.ID = ServerListReader.GetValue<int>(uid, "SID");

                if (!dicServerInfo.ContainsKey(si.ID))
                {
                    dicServerInfo.Add(si.ID, si);
                }
            }
            catch (System.Exception)
            {

            }

        }

        TypeListReader = XmlConfigReader.FromXmlConfig("Server_TypeList");
        string[] typekeys = TypeListReader.GetMainKeys();

        foreach (string uid in typekeys)
        {
            try
            {
                ServerTypeInfo sti = new ServerTypeInfo();
                sti.TypeValue = TypeListReader.GetValue<int>(uid, "Value");
                sti.TypeName = TypeListReader.GetValue<string>(uid, "Name");
                sti.ID = TypeListReader.GetValue<int>(uid, "SID");

                if (!dicServerTypeInfo.ContainsKey(sti.TypeValue))
                {
                    dicServerTypeInfo.Add(sti.TypeValue, sti);
                }
            }
            catch (System.Exception)
            {

            }
        }

    }
    /// <summary>
    /// Returns null only when no server was loaded; for an unknown ID with servers present, the
    /// first entry in enumeration order is returned instead.
    /// </summary>
    public ServerInfo GetServer(int ID)
    {
        if(dicServerInfo.ContainsKey(ID))
        {
            return dicServerInfo[ID];
        }
        else
        {
            foreach(KeyValuePair<int, ServerInfo> serverInfo in dicServerInfo)
            {
                return serverInfo.Value;
            }
        }
        return null;
    }
    /// <summary>
    /// Builds a new list on each call, in the dictionary's enumeration order, so callers can change
    /// it without touching the loaded data.
    /// </summary>
    public List<ServerInfo> Fill()
    {
        List<ServerInfo> infos = new List<ServerInfo>();
        foreach (KeyValuePair<int, ServerInfo> serverInfo in dicServerInfo)
        {
            infos.Add(serverInfo.Value);
        }
        return infos;
    }

    /// <summary>
    /// kind is matched against the Value column, not the SID column; an unknown kind gives null.
    /// </summary>
    public ServerTypeInfo GetServerType(int kind)
    {
        if(dicServerTypeInfo.ContainsKey(kind))
        {
            return dicServerTypeInfo[kind];
        }
        return null;
    }

    public List<ServerTypeInfo> FillType()
    {
        List<ServerTypeInfo> infos = new List<ServerTypeInfo>();
        foreach (KeyValuePair<int, ServerTypeInfo> serverTypeInfo in dicServerTypeInfo)
        {
            infos.Add(serverTypeInfo.Value);
        }
        return infos;
    }

}
