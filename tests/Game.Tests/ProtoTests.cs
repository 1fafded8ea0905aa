/*
 * Round-trips the generated protocol messages through com.BL.AllStarProtoSerializer. Values
 * survive a write followed by a read, while an unset optional field or a null string writes no
 * bytes. A repeated field fills the list of a fresh message, and fields the reading type lacks are
 * kept and written back unchanged.
 */
using System.IO;
using AllStarProto;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests
    {
        static readonly com.BL.AllStarProtoSerializer serializer = new com.BL.AllStarProtoSerializer();

        static byte[] Write(object obj)
        {
            var ms = new MemoryStream();
            serializer.Serialize(ms, obj);
            return ms.ToArray();
        }

        static T Read<T>(byte[] bytes)
        {
            // Null is passed as the existing instance, so each read builds a new message of type
            // T.
            return (T)serializer.Deserialize(new MemoryStream(bytes), null, typeof(T));
        }

        [Fact]
        public void HeadAndSigninRequestRoundTrip()
        {
            var head = Read<MsgHead>(Write(new MsgHead { len = 42, cmdname = "sSigninUserReq", errcode = 3 }));
            Assert.Equal(42u, head.len);
            Assert.Equal("sSigninUserReq", head.cmdname);
            Assert.Equal(3u, head.errcode);

            var req = Read<sSigninUserReq>(Write(new sSigninUserReq { account = "a", pass = "p", channel = "c", due = 7 }));
            Assert.Equal(new[] { "a", "p", "c" }, new[] { req.account, req.pass, req.channel });
            Assert.Equal(7, req.due);
        }

        [Fact]
        public void FieldWithSpecifiedFalseIsNotWritten()
        {
            var req = new sAwardGameReq { score = 9 };
            // With scoreSpecified false the field counts as unset even though score holds 9, so
            // the message writes zero bytes.
            req.scoreSpecified = false;
            Assert.Empty(Write(req));
        }

        [Fact]
        public void NullStringIsOmitted()
        {
            Assert.Empty(Write(new sAwardMailReq { name = null }));
            // An empty string, unlike null, is still written.
            Assert.Equal(new byte[] { 0x0A, 0x00 }, Write(new sAwardMailReq { name = "" }));
        }

        [Fact]
        public void RepeatedFieldIsReadIntoTheListOfANewMessage()
        {
            var resp = new sGetAllStarTagResp();
            resp.tags.Add("a");
            resp.tags.Add("b");
            Assert.Equal(new[] { "a", "b" }, Read<sGetAllStarTagResp>(Write(resp)).tags);
        }

        [Fact]
        public void UnknownFieldsSurviveReadAndWrite()
        {
            var bytes = Write(new sBuyVipResp { vip = 3, vipt = 99 });
            // The response's bytes are read as the request type, where vip is shared and vipt is
            // unknown. vipt is kept anyway, so writing the request again gives identical bytes.
            var req = Read<sBuyVipReq>(bytes);
            Assert.Equal(3, req.vip);
            Assert.Equal(bytes, Write(req));
        }
    }
}
