// Stand-in for the game's login server, game server and HTTP servers, on 127.0.0.1.
// TCP: reads the client's frames ([int32 total length][byte header length][MsgHead][body]) and
// answers each request sXxxReq with sXxxResp in the same framing. HTTP: serves files from a
// folder (with Range) and stores uploads there.
// Usage: GameServer [--tcp 9100] [--http 9101] [--root ServerFiles] [--seconds N]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using AllStarProto;
using com.BL;

/// <summary>Stand-in game server: login and game commands over TCP, files over HTTP.</summary>
public static class GameServer
{
    const string Host = "127.0.0.1";
    static int tcpPort = 9100;
    static int httpPort = 9101;
    static string root = "ServerFiles";
    static int uploadCount;
    static readonly AllStarProtoSerializer serializer = new AllStarProtoSerializer();
    static readonly Dictionary<string, Type> messages = typeof(MsgHead).Assembly.GetTypes()
        .Where(t => t.IsDefined(typeof(ProtoBuf.ProtoContractAttribute), false))
        .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
    // Roles created so far, per user id.
    static readonly Dictionary<long, List<sRole>> roles = new Dictionary<long, List<sRole>>();
    // Saved AR bag slots by order, per user id.
    static readonly Dictionary<long, SortedDictionary<int, sRoleArInfo>> bags = new Dictionary<long, SortedDictionary<int, sRoleArInfo>>();
    // Mini-game last begun and best score, per user id.
    static readonly Dictionary<long, sGame> games = new Dictionary<long, sGame>();

    public static void Main(string[] args)
    {
        int seconds = 0;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                case "--http": httpPort = int.Parse(args[i + 1]); break;
                case "--root": root = args[i + 1]; break;
                case "--seconds": seconds = int.Parse(args[i + 1]); break;
            }
        }
        root = Path.GetFullPath(root);
        string uploads = Path.Combine(root, "uploads");
        uploadCount = Directory.Exists(uploads) ? Directory.GetDirectories(uploads).Length : 0;

        var stop = new CancellationTokenSource();
        if (seconds > 0)
            stop.CancelAfter(TimeSpan.FromSeconds(seconds));
        Action<PosixSignalContext> onSignal = ctx => { ctx.Cancel = true; stop.Cancel(); };
        using (PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal))
        using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal))
        {
            var tcp = new TcpListener(IPAddress.Parse(Host), tcpPort);
            tcp.Start();
            var http = new HttpListener();
            http.Prefixes.Add("http://" + Host + ":" + httpPort + "/");
            http.Start();
            Task.Run(() => AcceptTcp(tcp, stop.Token));
            Task.Run(() => AcceptHttp(http));
            Console.WriteLine("GameServer listening tcp {0}:{1} http {0}:{2}", Host, tcpPort, httpPort);
            stop.Token.WaitHandle.WaitOne();
            tcp.Stop();
            http.Stop();
        }
        Console.WriteLine("GameServer stopped");
    }

    static async Task AcceptTcp(TcpListener listener, CancellationToken token)
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(token); }
            catch (Exception) { return; }
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Answers one connection's frames until it closes; remembers the signed-in user.</summary>
    static void Serve(TcpClient client)
    {
        long userid = 0;
        using (client)
        {
            var stream = client.GetStream();
            var reader = new BinaryReader(stream);
            var writer = new BinaryWriter(stream);
            try
            {
                while (true)
                {
                    int total = reader.ReadInt32();
                    byte[] frame = reader.ReadBytes(total - 4);
                    if (frame.Length < total - 4)
                        return;
                    int headLen = frame[0];
                    var head = (MsgHead)serializer.Deserialize(new MemoryStream(frame, 1, headLen), null, typeof(MsgHead));
                    var body = new MemoryStream(frame, 1 + headLen, frame.Length - 1 - headLen);
                    object reply = Answer(head.cmdname, body, ref userid);
                    Console.WriteLine("tcp {0} -> {1}", head.cmdname, reply == null ? "(none)" : reply.GetType().Name);
                    if (reply != null)
                        Send(writer, reply);
                }
            }
            catch (EndOfStreamException) { }
            catch (Exception e)
            {
                Console.WriteLine("tcp error: " + e.Message);
            }
        }
    }

    /// <summary>Builds the reply to a request, or null when the request has no reply type.</summary>
    static object Answer(string cmdname, Stream body, ref long userid)
    {
        string name = cmdname.EndsWith("Req") ? cmdname.Substring(0, cmdname.Length - 3) : cmdname;
        Type reqType, respType;
        if (!messages.TryGetValue(name + "Resp", out respType))
            return null;
        object req = messages.TryGetValue(cmdname, out reqType) ? serializer.Deserialize(body, null, reqType) : null;
        object resp = NewMessage(respType);
        lock (roles)
        {
            switch (req)
            {
                case sSigninUserReq r:
                    var user = (sSigninUserResp)resp;
                    user.userid = UserId(r.account);
                    user.ip = Host;
                    user.port = tcpPort;
                    user.httpport = httpPort;
                    user.token = "token" + user.userid;
                    user.due = r.due;
                    break;
                case sRegisterUserReq r:
                    var reg = (sRegisterUserResp)resp;
                    reg.userid = UserId(r.account);
                    reg.ip = Host;
                    reg.port = tcpPort;
                    reg.token = "token" + reg.userid;
                    reg.due = r.due;
                    break;
                case sSigninPlayerReq r:
                    userid = r.userid;
                    var player = (sSigninPlayerResp)resp;
                    player.player = new sPlayer { id = userid, name = r.account };
                    player.roles.AddRange(RolesOf(userid));
                    break;
                case sNewRoleReq r:
                    var list = RolesOf(userid);
                    var role = new sRole { id = userid * 100 + list.Count + 1, cid = r.cid, name = r.name, lv = 1 };
                    list.Add(role);
                    ((sNewRoleResp)resp).role = role;
                    break;
                case sSigninRoleReq r:
                    ((sSigninRoleResp)resp).role = roles.Values.SelectMany(l => l).FirstOrDefault(x => x.id == r.roleid);
                    break;
                case sBeginGameReq r:
                    if (!games.ContainsKey(userid) || games[userid].cid != r.cid)
                        games[userid] = new sGame { cid = r.cid };
                    break;
                case sAwardGameReq r:
                    sGame game = games[userid];
                    game.score9 = Math.Max(game.score9, r.score);
                    ((sAwardGameResp)resp).game = game;
                    break;
                case sCheckVersionReq r:
                    ((sCheckVersionResp)resp).isUpdate = false;
                    break;
                case sUpLoadTitleReq r:
                    var info = new sRoleArInfo { order = r.order, templateid = r.templateid, pass = r.pass, name = r.name };
                    BagsOf(userid)[r.order] = info;
                    ((sUpLoadTitleResp)resp).info = info;
                    break;
                case sGetTitleReq r:
                    ((sGetTitleResp)resp).infos.AddRange(BagsOf(userid).Values);
                    break;
                case sRemoveTitleReq r:
                    BagsOf(userid).Remove(r.order);
                    ((sRemoveTitleResp)resp).order = r.order;
                    break;
                case sGetAllStarTagReq r:
                    ((sGetAllStarTagResp)resp).tags.Add("idol");
                    break;
                case sGetAllStarReq r:
                    // 20 stars in all; the client asks for them a page at a time.
                    var stars = (sGetAllStarResp)resp;
                    stars.num = 20;
                    for (int i = r.begin; i < Math.Min(r.begin + r.num, stars.num); i++)
                        stars.infos.Add(new sAllStarInfo { id = i + 1, name = "star" + (i + 1), tag = r.tag });
                    break;
                case sGetStarTitleReq r:
                    var title = (sGetStarTitleResp)resp;
                    title.id = r.id;
                    title.isStar = r.isStar;
                    title.zips.Add(new sAllStarArZip { id = r.id * 10, starid = r.id, name = "pkg.zip", path = "star" + r.id, fileName = "pkg", url = "http://" + Host + ":" + httpPort + "/pkgs/star" + r.id + ".zip", isStar = r.isStar });
                    break;
                case sGetHttpUploadUrlReq r:
                    var urls = (sGetHttpUploadUrlResp)resp;
                    string baseUrl = "http://" + Host + ":" + httpPort + "/";
                    urls.shareVideoUpLoad = baseUrl + "upload/video";
                    urls.packageVideo = baseUrl;
                    urls.upLoadTemplate = baseUrl + "upload/template";
                    urls.assetBundle = baseUrl;
                    break;
                case sDoFeastReq r:
                    ((sDoFeastResp)resp).feast = new sFeast { id = r.kind, kind = r.kind, done = 1 << (DateTime.Now.Day - 1) };
                    break;
                case sAwardFeastReq r:
                    ((sAwardFeastResp)resp).feast = new sFeast { id = r.kind, kind = r.kind, done = 1 << (DateTime.Now.Day - 1), awarded = 1 << (DateTime.Now.Day - 1) };
                    break;
                case sAwardMailReq r:
                    ((sAwardMailResp)resp).name = r.name;
                    break;
                case sGetRanksReq r:
                    ((sGetRanksResp)resp).gamecid = r.gamecid;
                    break;
                case sGetMyRankReq r:
                    ((sGetMyRankResp)resp).rank = new sRank { gamecid = r.gamecid };
                    break;
                case sGetEquipsReq r:
                    ((sGetEquipsResp)resp).part = r.part;
                    ((sGetEquipsResp)resp).isSuit = r.isSuit;
                    break;
                case sBuyEquipReq r:
                    ((sBuyEquipResp)resp).equip = new sEquip { cid = r.cid, isSuit = r.isSuit };
                    break;
                case sSkillUpReq r:
                    // A begun training is due at once (upTime 1); a finished one has upTime 0.
                    ((sSkillUpResp)resp).skill = new sSkill { id = r.cid, cid = r.cid, upTime = r.begin ? 1 : 0 };
                    break;
            }
        }
        return resp;
    }

    static SortedDictionary<int, sRoleArInfo> BagsOf(long userid)
    {
        SortedDictionary<int, sRoleArInfo> bag;
        if (!bags.TryGetValue(userid, out bag))
            bags[userid] = bag = new SortedDictionary<int, sRoleArInfo>();
        return bag;
    }

    static List<sRole> RolesOf(long userid)
    {
        List<sRole> list;
        if (!roles.TryGetValue(userid, out list))
            roles[userid] = list = new List<sRole>();
        return list;
    }

    /// <summary>A stable positive user id derived from the account (FNV-1a).</summary>
    static long UserId(string account)
    {
        uint h = 2166136261;
        foreach (byte b in Encoding.UTF8.GetBytes(account ?? ""))
            h = (h ^ b) * 16777619;
        return (h & 0x7fffffff) + 1;
    }

    /// <summary>A message with its required fields set to defaults, so that it serializes.</summary>
    static object NewMessage(Type type)
    {
        object msg = Activator.CreateInstance(type);
        foreach (var p in type.GetProperties())
        {
            var member = p.GetCustomAttribute<ProtoBuf.ProtoMemberAttribute>();
            if (member == null || !member.IsRequired || !p.CanWrite)
                continue;
            Type t = p.PropertyType;
            if (t == typeof(string))
                p.SetValue(msg, "");
            else if (t == typeof(byte[]))
                p.SetValue(msg, new byte[0]);
            else if (t.IsEnum)
                p.SetValue(msg, Enum.GetValues(t).GetValue(0));
            else if (t.IsClass)
                p.SetValue(msg, NewMessage(t));
        }
        return msg;
    }

    /// <summary>Writes a reply framed as the client's NetworkCommandParser.PackHeader does.</summary>
    static void Send(BinaryWriter writer, object msg)
    {
        var body = new MemoryStream();
        serializer.Serialize(body, msg);
        var head = new MemoryStream();
        serializer.Serialize(head, new MsgHead { cmdname = msg.GetType().Name, len = (uint)body.Length });
        writer.Write((int)(4 + 1 + head.Length + body.Length));
        writer.Write((byte)head.Length);
        writer.Write(head.ToArray());
        writer.Write(body.ToArray());
        writer.Flush();
    }

    static async Task AcceptHttp(HttpListener listener)
    {
        while (true)
        {
            HttpListenerContext ctx;
            try { ctx = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => ServeHttp(ctx));
        }
    }

    /// <summary>GET serves a file under the root (206 for a Range); POST stores an upload.</summary>
    static void ServeHttp(HttpListenerContext ctx)
    {
        var request = ctx.Request;
        var response = ctx.Response;
        Console.WriteLine("http {0} {1}", request.HttpMethod, request.Url.AbsolutePath);
        try
        {
            if (request.HttpMethod == "POST")
            {
                Upload(request, response);
                return;
            }
            string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/')));
            if (!path.StartsWith(root) || !File.Exists(path))
            {
                response.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(path);
            long start = 0, end = data.Length - 1;
            string range = request.Headers["Range"];
            if (range != null && range.StartsWith("bytes="))
            {
                string[] parts = range.Substring(6).Split('-');
                start = long.Parse(parts[0]);
                if (parts[1].Length > 0)
                    end = Math.Min(end, long.Parse(parts[1]));
                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + start + "-" + end + "/" + data.Length);
            }
            response.ContentLength64 = end - start + 1;
            response.OutputStream.Write(data, (int)start, (int)(end - start + 1));
        }
        catch (Exception e)
        {
            Console.WriteLine("http error: " + e.Message);
        }
        finally
        {
            response.Close();
        }
    }

    /// <summary>
    /// Stores the parts of a multipart body (or a raw body as "body") under uploads/N/ and answers
    /// the JSON the client reads: "package_id" for templates, "Url" for videos.
    /// </summary>
    static void Upload(HttpListenerRequest request, HttpListenerResponse response)
    {
        int id = Interlocked.Increment(ref uploadCount);
        string dir = Path.Combine(root, "uploads", id.ToString());
        Directory.CreateDirectory(dir);
        var input = new MemoryStream();
        request.InputStream.CopyTo(input);
        byte[] data = input.ToArray();
        string first = null;
        Match boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
        if (!boundary.Success)
        {
            first = "body";
            File.WriteAllBytes(Path.Combine(dir, first), data);
        }
        else
        {
            byte[] mark = Encoding.ASCII.GetBytes("--" + boundary.Groups[1].Value);
            int pos = Find(data, mark, 0);
            for (int n = 0; pos >= 0; n++)
            {
                int headStart = pos + mark.Length + 2;
                int next = Find(data, mark, headStart);
                int headEnd = Find(data, Encoding.ASCII.GetBytes("\r\n\r\n"), headStart);
                if (next < 0 || headEnd < 0 || headEnd > next)
                    break;
                string headers = Encoding.UTF8.GetString(data, headStart, headEnd - headStart);
                string name = Path.GetFileName(Regex.Match(headers, "\\bname=\"([^\"]*)\"").Groups[1].Value);
                if (name.Length == 0)
                    name = "part" + n;
                File.WriteAllBytes(Path.Combine(dir, name), data.AsSpan(headEnd + 4, next - 2 - headEnd - 4).ToArray());
                first = first ?? name;
                pos = next;
            }
        }
        string url = "http://" + Host + ":" + httpPort + "/uploads/" + id + "/" + first;
        byte[] reply = Encoding.UTF8.GetBytes("{\"package_id\":" + id + ",\"Url\":\"" + url + "\"}");
        response.ContentType = "application/json";
        response.ContentLength64 = reply.Length;
        response.OutputStream.Write(reply, 0, reply.Length);
    }

    static int Find(byte[] data, byte[] what, int from)
    {
        if (from > data.Length)
            return -1;
        int i = data.AsSpan(from).IndexOf(what);
        return i < 0 ? -1 : from + i;
    }
}
