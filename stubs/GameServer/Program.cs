// Stand-in for the game's login server, game server and HTTP servers, on 127.0.0.1.
// TCP: reads the client's frames ([int32 total length][byte header length][MsgHead][body]) and
// answers each request sXxxReq with sXxxResp in the same framing, computed from what it keeps
// (accounts, roles, bags, bought and worn equipment, claimed awards, taken notices and works, albums,
// skills, round scores) and from the data file GameData.xml in its root (mails, equipment for sale,
// notices, albums, the market, trips, feasts, the star catalogue, the newest client). A refused
// request gets its reply with an error code in the head.
// HTTP: serves files from a folder (with Range), stores uploads there (a template upload becomes a
// package under its code) and answers getStarPackageInfo.
// Usage: GameServer [--tcp 9100] [--http 9101] [--root ServerFiles]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using AllStarProto;
using com.BL;

/// <summary>Stand-in game server: login and game commands over TCP, files over HTTP.</summary>
public static class GameServer
{
    const string Host = "127.0.0.1";
    static int tcpPort = 9100;
    static int httpPort = 9101;
    static string root = "ServerFiles";
    const string DataFile = "GameData.xml";
    static int uploadCount;
    static readonly AllStarProtoSerializer serializer = new AllStarProtoSerializer();
    static readonly Dictionary<string, Type> messages = typeof(MsgHead).Assembly.GetTypes()
        .Where(t => t.IsDefined(typeof(ProtoBuf.ProtoContractAttribute), false))
        .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
    // Roles created so far, per user id; the role each user signed in last.
    static readonly Dictionary<long, List<sRole>> roles = new Dictionary<long, List<sRole>>();
    static readonly Dictionary<long, long> lastRoles = new Dictionary<long, long>();
    // Saved AR bag slots by order, per user id.
    static readonly Dictionary<long, SortedDictionary<int, sRoleArInfo>> bags = new Dictionary<long, SortedDictionary<int, sRoleArInfo>>();
    // Accounts and the password hash each was first signed in or registered with.
    static readonly Dictionary<string, string> accounts = new Dictionary<string, string>();
    // The game of the round begun and not yet scored, per user id.
    static readonly Dictionary<long, int> rounds = new Dictionary<long, int>();
    // Each game's board: the best score of each player.
    static readonly Dictionary<int, List<sRank>> scores = new Dictionary<int, List<sRank>>();
    // Mail awards claimed ("role/mail"), feasts' days done and awarded ("user/kind"), notices taken, equipment bought.
    static readonly HashSet<string> claimed = new HashSet<string>();
    static readonly Dictionary<string, sFeast> feasts = new Dictionary<string, sFeast>();
    static readonly Dictionary<long, List<sNotice>> notices = new Dictionary<long, List<sNotice>>();
    static readonly Dictionary<long, List<sEquip>> equips = new Dictionary<long, List<sEquip>>();
    // What each role wears, per role id; each player's albums (from the data file on first use).
    static readonly Dictionary<long, List<sEquip>> worn = new Dictionary<long, List<sEquip>>();
    static readonly Dictionary<long, List<sAlbum>> albums = new Dictionary<long, List<sAlbum>>();
    // Each player's works (opuses) published by finished notices; each role's trained skills by cid.
    static readonly Dictionary<long, List<sOpus>> opuses = new Dictionary<long, List<sOpus>>();
    static readonly Dictionary<long, Dictionary<int, sSkill>> skills = new Dictionary<long, Dictionary<int, sSkill>>();

    public static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                case "--http": httpPort = int.Parse(args[i + 1]); break;
                case "--root": root = args[i + 1]; break;
            }
        }
        root = Path.GetFullPath(root);
        string uploads = Path.Combine(root, "uploads");
        uploadCount = Directory.Exists(uploads) ? Directory.GetDirectories(uploads).Length : 0;

        var stop = new CancellationTokenSource();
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

    /// <summary>Who is signed in on one connection.</summary>
    class Session
    {
        public long userid;
        public sRole role;
    }

    /// <summary>
    /// Answers one connection's frames until it closes: each request with its reply (the head's errcode set
    /// when it is refused), then any push that follows it.
    /// </summary>
    static void Serve(TcpClient client)
    {
        var session = new Session();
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
                    foreach (Reply reply in Answer(head.cmdname, body, session))
                    {
                        Console.WriteLine("tcp {0} -> {1}{2}", head.cmdname, reply.msg.GetType().Name, reply.errcode == 0 ? "" : " refused " + reply.errcode);
                        Send(writer, reply.msg, reply.errcode);
                    }
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException e) when (e.InnerException is SocketException s && (s.SocketErrorCode == SocketError.ConnectionReset || s.SocketErrorCode == SocketError.ConnectionAborted))
            {
                // The client closed the link: a normal end.
            }
            catch (Exception e)
            {
                Console.WriteLine("tcp error: " + e.Message);
            }
        }
    }

    /// <summary>A message to send, and the error code its head carries (0: not refused).</summary>
    struct Reply
    {
        public object msg;
        public int errcode;
        public Reply(object msg, int errcode = 0) { this.msg = msg; this.errcode = errcode; }
    }

    /// <summary>A request refused with a code of the client's error table (errorcode.bin).</summary>
    class Refused : Exception
    {
        public readonly int code;
        public Refused(int code, string why) : base(why) { this.code = code; }
    }

    // Codes of the client's error table.
    const int UnknownError = 1, WrongAccountOrPassword = 2;
    // The tag by which the client asks for the stars of every tag.
    const string AllTags = "全部";

    /// <summary>
    /// The replies to a request: its sXxxResp (refused with an error code in the head when it cannot be
    /// granted), then any push; a request without a reply type gets sErrorResp when it fails.
    /// </summary>
    static List<Reply> Answer(string cmdname, Stream body, Session session)
    {
        var replies = new List<Reply>();
        string name = cmdname.EndsWith("Req") ? cmdname.Substring(0, cmdname.Length - 3) : cmdname;
        Type reqType, respType;
        messages.TryGetValue(name + "Resp", out respType);
        try
        {
            object req = messages.TryGetValue(cmdname, out reqType) ? serializer.Deserialize(body, null, reqType) : null;
            if (respType == null)
                return replies;
            object resp = NewMessage(respType);
            replies.Add(new Reply(resp));
            lock (roles)
                Fill(req, resp, session, replies);
        }
        catch (Exception e)
        {
            int code = e is Refused r ? r.code : UnknownError;
            Console.WriteLine("tcp {0} refused: {1}", cmdname, e.Message);
            replies.Clear();
            replies.Add(respType != null ? new Reply(NewMessage(respType), code) : new Reply(new sErrorResp { errcode = code }));
        }
        return replies;
    }

    /// <summary>Fills the reply to a request from what the server keeps and from its data file; may add pushes.</summary>
    static void Fill(object req, object resp, Session session, List<Reply> replies)
    {
        long userid = session.userid;
        XElement data = Data();
        switch (req)
        {
            case sSigninUserReq r:
                SignIn(r.account, r.pass, false);
                var user = (sSigninUserResp)resp;
                user.userid = UserId(r.account);
                user.ip = Host;
                user.port = tcpPort;
                user.httpport = httpPort;
                user.token = "token" + user.userid;
                user.due = r.due;
                break;
            case sRegisterUserReq r:
                SignIn(r.account, r.pass, true);
                var reg = (sRegisterUserResp)resp;
                reg.userid = UserId(r.account);
                reg.ip = Host;
                reg.port = tcpPort;
                reg.token = "token" + reg.userid;
                reg.due = r.due;
                break;
            case sSigninPlayerReq r:
                session.userid = userid = r.userid;
                var player = (sSigninPlayerResp)resp;
                player.player = new sPlayer { id = userid, name = r.account, lastRoleid = lastRoles.GetValueOrDefault(userid) };
                player.roles.AddRange(Of(roles, userid));
                break;
            case sNewRoleReq r:
                var list = Of(roles, userid);
                var role = new sRole { id = userid * 100 + list.Count + 1, cid = r.cid, name = r.name, lv = 1 };
                list.Add(role);
                ((sNewRoleResp)resp).role = role;
                break;
            case sSigninRoleReq r:
                session.role = roles.Values.SelectMany(l => l).FirstOrDefault(x => x.id == r.roleid);
                if (session.role == null)
                    throw new Refused(UnknownError, "no role " + r.roleid);
                lastRoles[userid] = session.role.id;
                ((sSigninRoleResp)resp).role = session.role;
                break;
            case sCheckVersionReq r:
                // The newest client in the data file: a client that sends an older version is offered its URL.
                XElement client = data.Element("Client");
                var version = (sCheckVersionResp)resp;
                version.isUpdate = client != null && (long)client.Attribute("version") > r.version;
                version.url = version.isUpdate ? (string)client.Attribute("url") : "";
                break;
            case sBeginGameReq r:
                rounds[userid] = r.cid;
                ((sBeginGameResp)resp).cid = r.cid;
                break;
            case sAwardGameReq r:
                int cid;
                if (!rounds.Remove(userid, out cid))
                    throw new Refused(UnknownError, "no round begun");
                sRank best = Board(cid).FirstOrDefault(x => x.roleid == RoleId(session));
                if (best == null)
                    scores[cid].Add(best = new sRank { roleid = RoleId(session), name = session.role == null ? "" : session.role.name, gamecid = cid });
                best.score = Math.Max(best.score, r.score);
                ((sAwardGameResp)resp).game = Game(cid, best.score);
                // Then the round's record: the player's place on the board.
                replies.Add(new Reply(new sGameScroe9Resp { rank = MyRank(cid, session) }));
                break;
            case sGetGamesReq r:
                foreach (int gamecid in scores.Keys)
                {
                    sRank mine = MyRank(gamecid, session);
                    if (mine.score > 0)
                        ((sGetGamesResp)resp).games.Add(Game(gamecid, mine.score));
                }
                break;
            case sGetRanksReq r:
                ((sGetRanksResp)resp).gamecid = r.gamecid;
                ((sGetRanksResp)resp).ranks.AddRange(Board(r.gamecid));
                break;
            case sGetMyRankReq r:
                ((sGetMyRankResp)resp).gamecid = r.gamecid;
                ((sGetMyRankResp)resp).rank = MyRank(r.gamecid, session);
                break;
            case sUpLoadTitleReq r:
                var info = new sRoleArInfo { order = r.order, templateid = r.templateid, pass = r.pass, name = r.name };
                Of(bags, userid)[r.order] = info;
                ((sUpLoadTitleResp)resp).info = info;
                break;
            case sGetTitleReq r:
                ((sGetTitleResp)resp).infos.AddRange(Of(bags, userid).Values);
                break;
            case sRemoveTitleReq r:
                if (!Of(bags, userid).Remove(r.order))
                    throw new Refused(UnknownError, "no bag slot " + r.order);
                ((sRemoveTitleResp)resp).order = r.order;
                break;
            case sGetAllStarTagReq r:
                ((sGetAllStarTagResp)resp).tags.AddRange(data.Elements("Star").Select(s => (string)s.Attribute("tag")).Distinct());
                break;
            case sGetAllStarReq r:
                // The stars of the tag asked for (every tag for none or the client's "全部") whose name holds the search
                // text, a page at a time (all for a search by name).
                var stars = (sGetAllStarResp)resp;
                var found = data.Elements("Star").Select(s => Read<sAllStarInfo>(s))
                    .Where(s => string.IsNullOrEmpty(r.tag) || r.tag == AllTags || s.tag == r.tag)
                    .Where(s => string.IsNullOrEmpty(r.name) || s.name.Contains(r.name)).ToList();
                stars.name = r.name;
                stars.num = found.Count;
                stars.infos.AddRange(found.Skip(r.begin).Take(r.num > 0 ? r.num : found.Count));
                break;
            case sGetStarTitleReq r:
                var title = (sGetStarTitleResp)resp;
                title.id = r.id;
                title.isStar = r.isStar;
                foreach (XElement z in data.Elements("Star").Where(s => (long)s.Attribute("id") == r.id).Elements("sAllStarArZip"))
                {
                    sAllStarArZip zip = Read<sAllStarArZip>(z);
                    zip.starid = r.id;
                    zip.isStar = r.isStar;
                    zip.url = HttpBase() + "pkgs/" + zip.path + "/" + zip.fileName + ".zip";
                    title.zips.Add(zip);
                }
                break;
            case sGetHttpUploadUrlReq r:
                var urls = (sGetHttpUploadUrlResp)resp;
                urls.shareVideoUpLoad = HttpBase() + "upload/video";
                urls.packageVideo = HttpBase();
                urls.upLoadTemplate = HttpBase() + "upload/template";
                urls.assetBundle = HttpBase();
                break;
            case sGetMailReq r:
                // The data file's mails; a claimed mail no longer carries its award.
                foreach (sMail mail in Items<sMail>(data, "sMail"))
                {
                    if (claimed.Contains(RoleId(session) + "/" + mail.name))
                        mail.award = null;
                    ((sGetMailResp)resp).mails.Add(mail);
                }
                break;
            case sAwardMailReq r:
                sMail award = Items<sMail>(data, "sMail").FirstOrDefault(m => m.name == r.name);
                if (award == null || award.award == null || !claimed.Add(RoleId(session) + "/" + r.name))
                    throw new Refused(UnknownError, "no award in mail " + r.name);
                ((sAwardMailResp)resp).name = r.name;
                // The award's gold and energy go to the role signed in; the push sSetRole tells the client.
                if (session.role != null)
                {
                    session.role.gold += award.award.gold;
                    session.role.energy += award.award.energy;
                    replies.Add(new Reply(new sSetRole { role = session.role }));
                }
                break;
            case sGetFeastsReq r:
                ((sGetFeastsResp)resp).feasts.AddRange(Items<sFeast>(data, "sFeast").Select(f => FeastOf(userid, f)));
                break;
            case sDoFeastReq r:
                // A feast's day (the daily sign-in's) is done once.
                sFeast feast = FeastOf(userid, Items<sFeast>(data, "sFeast").FirstOrDefault(f => f.kind == r.kind));
                if ((feast.done & Today()) != 0)
                    throw new Refused(UnknownError, "feast " + r.kind + " already done today");
                feast.done |= Today();
                ((sDoFeastResp)resp).feast = feast;
                break;
            case sAwardFeastReq r:
                sFeast done = FeastOf(userid, Items<sFeast>(data, "sFeast").FirstOrDefault(f => f.kind == r.kind));
                if ((done.done & Today()) == 0 || (done.awarded & Today()) != 0)
                    throw new Refused(UnknownError, "feast " + r.kind + " not done today or already awarded");
                done.awarded |= Today();
                ((sAwardFeastResp)resp).feast = done;
                break;
            case sGetAlbumReq r:
                ((sGetAlbumResp)resp).albums.AddRange(AlbumsOf(userid, data));
                break;
            case sRepairAlbumReq r:
                sAlbum repaired = AlbumsOf(userid, data).FirstOrDefault(a => a.id == r.id && !a.repaired)
                    ?? throw new Refused(UnknownError, "no album " + r.id + " to repair");
                repaired.repaired = true;
                ((sRepairAlbumResp)resp).album = repaired;
                replies.Add(new Reply(new sSetAlbumResp { album = repaired }));
                break;
            case sAwardAlbumReq r:
                // An album's award once it is repaired, once.
                sAlbum awarded = AlbumsOf(userid, data).FirstOrDefault(a => a.id == r.id && a.repaired && !a.awarded)
                    ?? throw new Refused(UnknownError, "no repaired album " + r.id + " to award");
                awarded.awarded = true;
                ((sAwardAlbumResp)resp).album = awarded;
                replies.Add(new Reply(new sSetAlbumResp { album = awarded }));
                break;
            case sTripReq r:
                // Each day away draws one of the awards that the data file gives a trip to this destination (or to any),
                // by their weights (prob); weight9 is the sum of the weights the day drew from.
                XElement trip = data.Elements("Trip").FirstOrDefault(t => (int?)t.Attribute("cid") == r.cid)
                    ?? data.Elements("Trip").FirstOrDefault(t => t.Attribute("cid") == null);
                List<sProbStuffs> awards = trip == null ? new List<sProbStuffs>() : Items<sProbStuffs>(trip, "sProbStuffs");
                int weight = awards.Sum(a => a.prob);
                if (weight <= 0)
                    throw new Refused(UnknownError, "no trip to " + r.cid);
                for (int day = 0; day < Math.Max(1, r.num); day++)
                {
                    int draw = Random.Shared.Next(weight);
                    ((sTripResp)resp).award.Add(awards.First(a => (draw -= a.prob) < 0));
                    ((sTripResp)resp).weight9.Add(weight);
                }
                break;
            case sGetNoticesReq r:
                ((sGetNoticesResp)resp).notices.AddRange(Of(notices, userid));
                break;
            case sGetSearchReq r:
                // New offers: the data file's notices that the player has not taken.
                ((sGetSearchResp)resp).notice.AddRange(Items<sNotice>(data, "sNotice").Where(n => Of(notices, userid).All(x => x.cid != n.cid)));
                break;
            case sAcceptNoticeReq r:
                sNotice offer = Items<sNotice>(data, "sNotice").FirstOrDefault(n => n.cid == r.cid);
                if (offer == null || Of(notices, userid).Any(x => x.cid == r.cid))
                    throw new Refused(UnknownError, "no notice " + r.cid + " to accept");
                offer.accepted = true;
                Of(notices, userid).Add(offer);
                ((sAcceptNoticeResp)resp).notice = offer;
                break;
            case sDoNoticeReq r:
                // Recording a taken notice: begun, it is due after the data file's recordtime (seconds, the client's
                // clock); asked again when due, or sped up (fast, not charged), it is done and dropped (isDel), and the
                // work that the data file names (opus, a copus cid) is the player's, pushed as sSetOpusResp.
                XElement listed = data.Elements("sNotice").FirstOrDefault(n => (int)n.Attribute("cid") == r.cid);
                sNotice taken = Of(notices, userid).FirstOrDefault(n => n.cid == r.cid && (n.finishTime == 0) == r.begin)
                    ?? throw new Refused(UnknownError, "notice " + r.cid + " not taken or " + (r.begin ? "already" : "not") + " recording");
                var progress = (sDoNoticeResp)resp;
                progress.notice = taken;
                if (r.begin)
                    taken.finishTime = Now() + ((int?)listed?.Attribute("recordtime") ?? 0);
                else if (r.fast || Now() >= taken.finishTime)
                {
                    progress.isDel = Of(notices, userid).Remove(taken);
                    if (listed?.Attribute("opus") != null)
                    {
                        List<sOpus> works = Of(opuses, userid);
                        var work = new sOpus { id = works.Select(o => o.id).DefaultIfEmpty().Max() + 1, cid = (int)listed.Attribute("opus") };
                        works.Add(work);
                        replies.Add(new Reply(new sSetOpusResp { opus = work }));
                    }
                }
                break;
            case sGetOpusesReq r:
                ((sGetOpusesResp)resp).opus.AddRange(Of(opuses, userid));
                break;
            case sOpusReq r:
                // Publishing a work: begun, it is due after the publishtime of the data file's notice that names it;
                // asked again when due, it is done and dropped (isDel).
                sOpus opus = Of(opuses, userid).FirstOrDefault(o => o.id == r.id && (o.finishTime == 0) == r.begin)
                    ?? throw new Refused(UnknownError, "work " + r.id + " not held or " + (r.begin ? "already" : "not") + " publishing");
                ((sOpusResp)resp).opus = opus;
                if (r.begin)
                    opus.finishTime = Now() + ((int?)data.Elements("sNotice").FirstOrDefault(n => (int?)n.Attribute("opus") == opus.cid)?.Attribute("publishtime") ?? 0);
                else if (Now() >= opus.finishTime)
                    ((sOpusResp)resp).isDel = Of(opuses, userid).Remove(opus);
                break;
            case sGetQuotaCdReq r:
                // The paid refreshes left as the data file has them; the free ones due its seconds from now.
                XElement quotas = data.Element("sQuotas"), cds = data.Element("Cds");
                if (quotas != null)
                    ((sGetQuotaCdResp)resp).quotas = Read<sQuotas>(quotas);
                if (cds != null)
                    ((sGetQuotaCdResp)resp).cds = new sCds { FreeNotice = Now() + (int)cds.Attribute("FreeNotice"), FreeHot = Now() + (int)cds.Attribute("FreeHot") };
                break;
            case sGetHotsReq r:
                // The market as the data file has it; a paid investigation is not charged.
                XElement hots = data.Element("sGetHotsResp");
                if (hots != null)
                    replies[0] = new Reply(Read<sGetHotsResp>(hots));
                break;
            case sGetEquipsReq r:
                // What the player bought of this part (or its suits).
                ((sGetEquipsResp)resp).part = r.part;
                ((sGetEquipsResp)resp).isSuit = r.isSuit;
                ((sGetEquipsResp)resp).equips.AddRange(Of(equips, userid).Where(e => e.isSuit == r.isSuit
                    && (r.isSuit || data.Elements("Sale").Any(s => (int)s.Attribute("cid") == e.cid && (int?)s.Attribute("part") == r.part))));
                break;
            case sBuyEquipReq r:
                // Only what the data file has for sale; the price is not charged (a purchase stays unpaid).
                if (!data.Elements("Sale").Any(s => (int)s.Attribute("cid") == r.cid && ((bool?)s.Attribute("isSuit") ?? false) == r.isSuit)
                    || Of(equips, userid).Any(e => e.cid == r.cid && e.isSuit == r.isSuit))
                    throw new Refused(UnknownError, "equipment " + r.cid + " not for sale");
                var bought = new sEquip { cid = r.cid, isSuit = r.isSuit };
                Of(equips, userid).Add(bought);
                ((sBuyEquipResp)resp).equip = bought;
                break;
            case sLoadEquipReq r:
                // The role puts on what the player bought, in place of what it wore of the same part (its suit).
                if (!Of(equips, userid).Any(e => e.cid == r.cid && e.isSuit == r.isSuit))
                    throw new Refused(UnknownError, "equipment " + r.cid + " not bought");
                List<sEquip> wearing = Of(worn, RoleId(session));
                int part = PartOf(data, r.cid, r.isSuit);
                foreach (sEquip off in wearing.Where(e => e.isSuit == r.isSuit && PartOf(data, e.cid, e.isSuit) == part).ToList())
                {
                    wearing.Remove(off);
                    ((sLoadEquipResp)resp).equips.Add(new sEquip { cid = off.cid, isSuit = off.isSuit });
                }
                var on = new sEquip { cid = r.cid, isSuit = r.isSuit, isLoad = true };
                wearing.Add(on);
                ((sLoadEquipResp)resp).equips.Add(on);
                break;
            case sUnLoadEquipReq r:
                sEquip shed = Of(worn, RoleId(session)).FirstOrDefault(e => e.cid == r.cid && e.isSuit == r.isSuit)
                    ?? throw new Refused(UnknownError, "equipment " + r.cid + " not worn");
                Of(worn, RoleId(session)).Remove(shed);
                ((sUnLoadEquipResp)resp).equip = new sEquip { cid = r.cid, isSuit = r.isSuit };
                break;
            case sGetRoleEquipReq r:
                ((sGetRoleEquipResp)resp).roleid = r.roleid;
                ((sGetRoleEquipResp)resp).equips.AddRange(Of(worn, r.roleid));
                break;
            case sGetSkillReq r:
                ((sGetSkillResp)resp).skills.AddRange(Of(skills, RoleId(session)).Values);
                break;
            case sSkillUpReq r:
                // Begun, a training is due after the data file's traintime (seconds, the client's cmisc EMC_TRAIN_TIME);
                // sped up (fast, not charged) or finished, it is done (upTime 0) and adds the exp that the data file's
                // row of the skill (cid, the client's cskill) gives at the train level (kind 1-3: addexp1-3), its result
                // not yet taken (awarded).
                XElement training = data.Element("Skill");
                sSkill skill = Of(skills, RoleId(session)).GetValueOrDefault(r.cid) ?? new sSkill { id = r.cid, cid = r.cid };
                bool finished = r.begin ? r.fast : skill.upTime != 0;
                skill.upTime = r.begin && !r.fast ? Now() + ((int?)training?.Attribute("traintime") ?? 0) : 0;
                if (finished)
                    skill.exp += (int?)training?.Elements("sCSkill").FirstOrDefault(s => (int)s.Attribute("id") == r.cid)?.Attribute("addexp" + r.kind) ?? 0;
                skill.awarded = false;
                Of(skills, RoleId(session))[r.cid] = skill;
                ((sSkillUpResp)resp).skill = skill;
                break;
            case sSkillUpLogReq r:
                // The result of a done training is taken.
                sSkill trained = Of(skills, RoleId(session)).GetValueOrDefault(r.cid);
                if (trained == null || trained.upTime != 0)
                    throw new Refused(UnknownError, "skill " + r.cid + " not trained");
                trained.awarded = true;
                ((sSkillUpLogResp)resp).skill = trained;
                break;
        }
    }

    /// <summary>
    /// Checks an account's password (the client's hash) against the one it was first signed in or registered
    /// with; an account met for the first time is kept with this password, and a second registration is refused.
    /// </summary>
    static void SignIn(string account, string pass, bool register)
    {
        string kept;
        if (accounts.TryGetValue(account ?? "", out kept))
        {
            if (register)
                throw new Refused(UnknownError, "account " + account + " exists");
            if (kept != pass)
                throw new Refused(WrongAccountOrPassword, "wrong password for " + account);
        }
        else
            accounts[account ?? ""] = pass;
    }

    /// <summary>The data file, read at each request so that an edit takes effect at once; empty when there is none.</summary>
    static XElement Data()
    {
        string path = Path.Combine(root, DataFile);
        return File.Exists(path) ? XDocument.Load(path).Root : new XElement("GameData");
    }

    static List<T> Items<T>(XElement parent, string element)
    {
        return parent.Elements(element).Select(e => Read<T>(e)).ToList();
    }

    /// <summary>A message from an element: attributes set the fields of the same name, child elements the sub-messages (or the values, from their text, of a list of numbers).</summary>
    static T Read<T>(XElement e)
    {
        return (T)Read(typeof(T), e);
    }

    static object Read(Type type, XElement e)
    {
        object msg = NewMessage(type);
        foreach (XAttribute a in e.Attributes())
        {
            PropertyInfo p = type.GetProperty(a.Name.LocalName);
            if (p != null && p.CanWrite)
                p.SetValue(msg, Convert.ChangeType(a.Value, p.PropertyType, CultureInfo.InvariantCulture));
        }
        foreach (XElement c in e.Elements())
        {
            PropertyInfo p = type.GetProperty(c.Name.LocalName);
            if (p == null)
                continue;
            Type item = typeof(IList).IsAssignableFrom(p.PropertyType) ? p.PropertyType.GetGenericArguments()[0] : null;
            if (item != null)
                ((IList)p.GetValue(msg)).Add(item.IsPrimitive ? Convert.ChangeType(c.Value, item, CultureInfo.InvariantCulture) : Read(item, c));
            else
                p.SetValue(msg, Read(p.PropertyType, c));
        }
        return msg;
    }

    static string HttpBase()
    {
        return "http://" + Host + ":" + httpPort + "/";
    }

    /// <summary>Today's bit in a feast's month of days.</summary>
    static int Today()
    {
        return 1 << (DateTime.Now.Day - 1);
    }

    static sFeast FeastOf(long userid, sFeast listed)
    {
        if (listed == null)
            throw new Refused(UnknownError, "no such feast");
        sFeast feast;
        if (!feasts.TryGetValue(userid + "/" + listed.kind, out feast))
            feasts[userid + "/" + listed.kind] = feast = listed;
        return feast;
    }

    /// <summary>A game's row for the player: level 1 (the first row of the client's cgames) and the best score.</summary>
    static sGame Game(int cid, int score)
    {
        return new sGame { id = cid, cid = cid, lv = 1, score9 = score };
    }

    /// <summary>The player's albums: the data file's as first met, then kept with their repairs and awards.</summary>
    static List<sAlbum> AlbumsOf(long userid, XElement data)
    {
        List<sAlbum> list;
        if (!albums.TryGetValue(userid, out list))
            albums[userid] = list = Items<sAlbum>(data, "sAlbum");
        return list;
    }

    /// <summary>The part bit that the data file's sale gives an equipment (0 when it gives none).</summary>
    static int PartOf(XElement data, int cid, bool isSuit)
    {
        XElement sale = data.Elements("Sale").FirstOrDefault(s => (int)s.Attribute("cid") == cid && ((bool?)s.Attribute("isSuit") ?? false) == isSuit);
        return (int?)sale?.Attribute("part") ?? 0;
    }

    /// <summary>Seconds since 1970 on the local clock, as the client's MiscUtility.GetTimeLong counts its timers.</summary>
    static long Now()
    {
        return (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerSecond;
    }

    /// <summary>The player's id on the boards: the role signed in, else the user.</summary>
    static long RoleId(Session session)
    {
        return session.role != null ? session.role.id : session.userid;
    }

    /// <summary>A game's best scores, highest first, each with its place.</summary>
    static List<sRank> Board(int gamecid)
    {
        List<sRank> board = Of(scores, gamecid);
        board.Sort((a, b) => b.score.CompareTo(a.score));
        for (int i = 0; i < board.Count; i++)
            board[i].rank = i + 1;
        return board;
    }

    /// <summary>The player's place on a game's board; place 0 and score 0 before a first round.</summary>
    static sRank MyRank(int gamecid, Session session)
    {
        return Board(gamecid).FirstOrDefault(x => x.roleid == RoleId(session)) ?? new sRank { roleid = RoleId(session), gamecid = gamecid };
    }

    /// <summary>What the map keeps under a key, made empty on first use.</summary>
    static V Of<K, V>(Dictionary<K, V> map, K key) where V : new()
    {
        V value;
        if (!map.TryGetValue(key, out value))
            map[key] = value = new V();
        return value;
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
    static void Send(BinaryWriter writer, object msg, int errcode)
    {
        var body = new MemoryStream();
        serializer.Serialize(body, msg);
        var head = new MemoryStream();
        serializer.Serialize(head, new MsgHead { cmdname = msg.GetType().Name, len = (uint)body.Length, errcode = (uint)errcode });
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

    /// <summary>GET serves a file under the root (206 for a Range) or answers getStarPackageInfo; POST stores an upload.</summary>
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
            if (request.Url.AbsolutePath == "/getStarPackageInfo")
            {
                PackageInfo(request, response);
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
    /// Answers a package's info as ARIndexPkgFrame reads it: by its code (?title=N, the search: the upload N) or
    /// by its folder and file (?starpath=F&amp;pkgfile=P, a scanned index marker: a star package of the data file,
    /// or an upload, whose folder is its player's and whose file is uN); 404 for any other. The package itself
    /// is pkgs/F/P.zip.
    /// </summary>
    static void PackageInfo(HttpListenerRequest request, HttpListenerResponse response)
    {
        string code = request.QueryString["title"];
        string folder = request.QueryString["starpath"], file = request.QueryString["pkgfile"];
        sAllStarArZip package = null;
        if (code == null)
        {
            XElement zip = Data().Elements("Star").Elements("sAllStarArZip")
                .FirstOrDefault(z => (string)z.Attribute("path") == folder && (string)z.Attribute("fileName") == file);
            if (zip != null)
            {
                package = Read<sAllStarArZip>(zip);
                package.starid = (long)zip.Parent.Attribute("id");
                package.isStar = true;
            }
            else if (file != null && file.StartsWith("u"))
                code = file.Substring(1);
        }
        int id;
        string dir = Path.Combine(root, "uploads", code ?? "");
        if (package == null && int.TryParse(code, out id) && id.ToString() == code && File.Exists(Path.Combine(dir, "pkgname"))
            && (folder == null || folder == Folder(dir)))
            package = new sAllStarArZip { id = id, name = File.ReadAllText(Path.Combine(dir, "pkgname")), desc = "", path = Folder(dir),
                fileName = "u" + id, zipIcon = HttpBase() + "uploads/" + id + "/image.jpg" };
        string path = package == null ? "" : Path.GetFullPath(Path.Combine(root, "pkgs", package.path, package.fileName + ".zip"));
        if (package == null || !path.StartsWith(root) || !File.Exists(path))
        {
            Console.WriteLine("http no package " + request.Url.Query);
            response.StatusCode = 404;
            return;
        }
        byte[] reply = JsonSerializer.SerializeToUtf8Bytes(new Dictionary<string, object>
        {
            { "package_url", HttpBase() + "pkgs/" + package.path + "/" + package.fileName + ".zip" },
            { "package_pic", package.zipIcon },
            { "package_md5", Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(path))) },
            { "package_id", package.id.ToString() },
            { "package_title", package.name },
            { "package_description", package.desc },
            { "folder_path", package.path },
            { "file_name", package.fileName },
            { "IsStar", package.isStar },
        });
        response.ContentType = "application/json";
        response.ContentLength64 = reply.Length;
        response.OutputStream.Write(reply, 0, reply.Length);
    }

    /// <summary>The device folder of an uploaded package: its player's, named as the client's bag names it (user_ and the player's name).</summary>
    static string Folder(string uploadDir)
    {
        string playname = Path.Combine(uploadDir, "playname");
        return "user_" + (File.Exists(playname) ? File.ReadAllText(playname) : "");
    }

    /// <summary>
    /// Stores the parts of a multipart body (or a raw body as "body") under uploads/N/ and answers
    /// the JSON the client reads: "package_id" for templates, "Url" for videos (the part named after the
    /// upload's kind, "video" for upload/video, else the first). A template's files become the package
    /// pkgs/user_P/uN.zip (P its player's name), whose code is N.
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
        var files = new List<string>();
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
                if (headers.Contains("filename="))
                    files.Add(name);
                first = first ?? name;
                pos = next;
            }
        }
        if (request.Url.AbsolutePath == "/upload/template")
        {
            string package = Path.Combine(root, "pkgs", Folder(dir), "u" + id + ".zip");
            Directory.CreateDirectory(Path.GetDirectoryName(package));
            File.Delete(package);
            using (var zip = System.IO.Compression.ZipFile.Open(package, System.IO.Compression.ZipArchiveMode.Create))
                foreach (string file in files)
                    System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(zip, Path.Combine(dir, file), file);
        }
        string kind = Path.GetFileName(request.Url.AbsolutePath);
        string url = HttpBase() + "uploads/" + id + "/" + (File.Exists(Path.Combine(dir, kind)) ? kind : first);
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
