/*
 * Drives the client's TCP command channel against a socket that the test holds as the server end.
 * One test checks how a request is framed on the wire and that a reply reaches its callback. The
 * other checks that an error reply is logged with its table text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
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
        // The TcpClient is the server's end of the game's link, and the using block closes it when
        // the test ends.
        using (TcpClient server = TestWorld.Link())
        {
            sCheckVersionResp got = null;
            Singleton<NetworkUtility>.Instance.GetCmd<CheckVersionCmd>().Send(42, "ios", (rsp, code) => got = rsp as sCheckVersionResp);

            BinaryReader reader = TestWorld.NextPacket(server.GetStream());
            // A packet is a header followed by head.len bytes of body, and the body is
            // deserialized as the type the header names.
            MsgHead head = NetworkUtility.UnpackHeaderPkg(reader);
            Assert.Equal("sCheckVersionReq", head.cmdname);
            var req = (sCheckVersionReq)NetworkUtility.serializer.Deserialize(new MemoryStream(reader.ReadBytes((int)head.len)), null, typeof(sCheckVersionReq));
            // The reader's position equals the stream's length, so the frame holds only the header
            // and the body, with nothing trailing.
            Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
            Assert.Equal(42, req.version);
            Assert.Equal("ios", req.os);

            byte[] reply = TestWorld.Frame("sCheckVersionResp", new sCheckVersionResp { isUpdate = true, url = "http://127.0.0.1/new" });
            server.GetStream().Write(reply, 0, reply.Length);
            // The reply reaches the callback only while the engine loop is pumped, so the test
            // steps the loop until got is set.
            Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
            Assert.True(got.isUpdate);
            Assert.Equal("http://127.0.0.1/new", got.url);
        }
    }

    [Fact]
    public void ErrorReplyIsLoggedWithItsTextFromTheErrorTable()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        List<string> logs = TestWorld.Logged();
        using (TcpClient server = TestWorld.Link())
        {
            byte[] frame = TestWorld.Frame("sErrorResp", new sErrorResp { errcode = 1 });
            server.GetStream().Write(frame, 0, frame.Length);
            // Error code 1 is looked up in the ProtoConfig tables loaded above, and the log must
            // carry that entry's text, not only the code.
            Assert.True(EngineLoop.RunUntil(() => logs.Exists(l => l.Contains("未知错误")), 1000));
        }
    }
}
