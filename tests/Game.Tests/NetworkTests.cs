using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The TCP command channel: NetworkUtility, NetworkCommand and NetworkCommandParser together.</summary>
public class NetworkTests
{
    [Fact]
    public void RequestIsFramedOnTheWireAndReplyReachesListener()
    {
        TestWorld.Begin();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TNManager.client.packectCallbackAction = Singleton<NetworkUtility>.Instance.NetworkCallbackAction;
        TNManager.client.Connect(new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
        try
        {
            using (TcpClient server = listener.AcceptTcpClient())
            {
                Assert.True(EngineLoop.RunUntil(() => TNManager.isConnected, 1000));
                sCheckVersionResp got = null;
                Singleton<NetworkUtility>.Instance.GetCmd<CheckVersionCmd>().Send(42, "ios", (rsp, code) => got = rsp as sCheckVersionResp);

                var wire = new BinaryReader(server.GetStream());
                int total = wire.ReadInt32();
                var packet = new MemoryStream();
                new BinaryWriter(packet).Write(total);
                packet.Write(wire.ReadBytes(total - 4));
                var reader = new BinaryReader(packet);
                MsgHead head = NetworkUtility.UnpackHeaderPkg(reader);
                Assert.Equal("sCheckVersionReq", head.cmdname);
                var req = (sCheckVersionReq)NetworkUtility.serializer.Deserialize(new MemoryStream(reader.ReadBytes((int)head.len)), null, typeof(sCheckVersionReq));
                Assert.Equal(total, reader.BaseStream.Position);
                Assert.Equal(42, req.version);
                Assert.Equal("ios", req.os);

                byte[] reply = TestWorld.Frame("sCheckVersionResp", new sCheckVersionResp { isUpdate = true, url = "http://127.0.0.1/new" });
                server.GetStream().Write(reply, 0, reply.Length);
                Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
                Assert.True(got.isUpdate);
                Assert.Equal("http://127.0.0.1/new", got.url);
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void ErrorReplyGoesToNetErrorCodeConfig()
    {
        // The error table normally comes from the config zip; here it holds one code.
        var config = (NetErrorCodeConfig)RuntimeHelpers.GetUninitializedObject(typeof(NetErrorCodeConfig));
        typeof(NetErrorCodeConfig).GetField("codeDic", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(config, new Dictionary<int, sErrorCode> { { 7, new sErrorCode { code = 7, desc = "error seven" } } });
        typeof(Singleton<NetErrorCodeConfig>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, config);
        var logs = new List<string>();
        Application.LogCallback log = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += log;
        try
        {
            byte[] frame = TestWorld.Frame("sErrorResp", new sErrorResp { errcode = 7 });
            Singleton<NetworkUtility>.Instance.NetworkCallbackAction(new BinaryReader(new MemoryStream(frame)));
            Assert.Contains(logs, l => l.Contains("error seven"));
        }
        finally
        {
            Application.logMessageReceived -= log;
        }
    }
}
