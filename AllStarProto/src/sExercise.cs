using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Starts a mini game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBeginGameReq")]
  public class sBeginGameReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer constructs instances through this parameterless constructor before assigning
    /// fields.
    /// </summary>
    public sBeginGameReq() {}
    
    /// <summary>
    /// cid is required, so it is written even when 0, as a single varint after the tag.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to sBeginGameReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBeginGameResp")]
  public class sBeginGameResp : global::ProtoBuf.IExtensible
  {
    public sBeginGameResp() {}
    
    /// <summary>
    /// Here cid is optional, so the response may omit it. In that case the getter returns 0 and
    /// cidSpecified is false.
    /// </summary>
    private int? _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid ?? default(int); }
      set { _cid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cidSpecified
    {
      get { return _cid != null; }
      // The setter changes state only on a mismatch. Setting true while null stores the getter's
      // 0, and setting false while set stores null. Any other call leaves the stored value alone.
      set { if (value == (_cid == null)) _cid = value ? this.cid : (int?)null; }
    }
    private bool ShouldSerializecid() { return cidSpecified; }
    private void Resetcid() { cidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ends a mini game with its score.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardGameReq")]
  public class sAwardGameReq : global::ProtoBuf.IExtensible
  {
    public sAwardGameReq() {}
    
    /// <summary>
    /// score is optional. If it is never assigned it is not written, and a reader sees score 0 with
    /// scoreSpecified false.
    /// </summary>
    private int? _score;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      // Example: on a fresh instance, setting scoreSpecified to true stores 0 in _score, and a
      // score of 0 is then sent. Setting score = 0 directly has the same effect.
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    /// <summary>
    /// Clears score back to absent so ShouldSerializescore returns false and nothing is written.
    /// </summary>
    private void Resetscore() { scoreSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The award, game record and experience of an ended game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardGameResp")]
  public class sAwardGameResp : global::ProtoBuf.IExtensible
  {
    public sAwardGameResp() {}
    
    /// <summary>
    /// The award is a nested message at field 1. It stays null, and is not written, unless it is
    /// assigned or arrives on the wire.
    /// </summary>
    private AllStarProto.sStuff _award = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sStuff award
    {
      get { return _award; }
      set { _award = value; }
    }
    /// <summary>
    /// The game record at field 2, null when absent.
    /// </summary>
    private AllStarProto.sGame _game = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sGame game
    {
      get { return _game; }
      set { _game = value; }
    }
    /// <summary>
    /// exp is an optional int at field 3, independent of the two nested fields. Any combination of
    /// the three may be present.
    /// </summary>
    private int? _exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp ?? default(int); }
      set { _exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified
    {
      get { return _exp != null; }
      // Same mismatch-only setter as the other optional scalars. Turning it on while null stores
      // 0, and turning it off drops the stored value.
      set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
    }
    private bool ShouldSerializeexp() { return expSpecified; }
    private void Resetexp() { expSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server with a new rank entry.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGameScroe9Resp")]
  public class sGameScroe9Resp : global::ProtoBuf.IExtensible
  {
    public sGameScroe9Resp() {}
    
    /// <summary>
    /// Holds a single sRank at field 1. A push without a rank reads back with rank null.
    /// </summary>
    private AllStarProto.sRank _rank = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRank rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the game records; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetGamesReq")]
  public class sGetGamesReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has no members, so it serializes to zero bytes unless the extension store holds
    /// unknown fields read earlier.
    /// </summary>
    public sGetGamesReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The game records of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetGamesResp")]
  public class sGetGamesResp : global::ProtoBuf.IExtensible
  {
    public sGetGamesResp() {}
    
    /// <summary>
    /// The list of game records at field 1. It is readonly, appended to on read and never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sGame> _games = new global::System.Collections.Generic.List<AllStarProto.sGame>();
    [global::ProtoBuf.ProtoMember(1, Name=@"games", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sGame> games
    {
      get { return _games; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of a game ranking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRank")]
  public class sRank : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field of a rank entry is optional. A sender may fill any subset, and each *Specified
    /// property reports which ones arrived.
    /// </summary>
    public sRank() {}
    
    /// <summary>
    /// roleid is a nullable 64-bit id. When absent, the getter returns 0, which looks the same as
    /// an id of 0 unless roleidSpecified is checked.
    /// </summary>
    private long? _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid ?? default(long); }
      set { _roleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleidSpecified
    {
      get { return _roleid != null; }
      set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (long?)null; }
    }
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    private void Resetroleid() { roleidSpecified = false; }

    /// <summary>
    /// As a reference type, a string marks absence with null and needs no nullable wrapper.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // The getter never returns null, so callers can use name directly. To tell absence from an
      // empty name, use nameSpecified.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Marking name as specified while it is null stores the getter's empty string, so an empty
      // name is written. Marking it unspecified sets it back to null.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Optional int at field 3. It is omitted unless it has been set.
    /// </summary>
    private int? _vip;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip ?? default(int); }
      set { _vip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipSpecified
    {
      get { return _vip != null; }
      set { if (value == (_vip == null)) _vip = value ? this.vip : (int?)null; }
    }
    private bool ShouldSerializevip() { return vipSpecified; }
    private void Resetvip() { vipSpecified = false; }

    /// <summary>
    /// Optional int at field 4, following the same nullable presence pattern.
    /// </summary>
    private int? _snode;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"snode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int snode
    {
      get { return _snode ?? default(int); }
      set { _snode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool snodeSpecified
    {
      get { return _snode != null; }
      set { if (value == (_snode == null)) _snode = value ? this.snode : (int?)null; }
    }
    private bool ShouldSerializesnode() { return snodeSpecified; }
    private void Resetsnode() { snodeSpecified = false; }

    /// <summary>
    /// Optional score at field 5. An unset score reads as 0 with scoreSpecified false.
    /// </summary>
    private int? _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    /// <summary>
    /// Optional int named rank at field 6. It is separate from the sRank type itself.
    /// </summary>
    private int? _rank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified
    {
      get { return _rank != null; }
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }

    /// <summary>
    /// Optional int at field 7. It can be present or absent independently of rank at field 6.
    /// </summary>
    private int? _lastrank;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastrank
    {
      get { return _lastrank ?? default(int); }
      set { _lastrank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastrankSpecified
    {
      get { return _lastrank != null; }
      set { if (value == (_lastrank == null)) _lastrank = value ? this.lastrank : (int?)null; }
    }
    private bool ShouldSerializelastrank() { return lastrankSpecified; }
    private void Resetlastrank() { lastrankSpecified = false; }

    /// <summary>
    /// Optional gamecid at field 8, the highest field number in this message.
    /// </summary>
    private int? _gamecid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gamecid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gamecid
    {
      get { return _gamecid ?? default(int); }
      set { _gamecid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamecidSpecified
    {
      get { return _gamecid != null; }
      set { if (value == (_gamecid == null)) _gamecid = value ? this.gamecid : (int?)null; }
    }
    private bool ShouldSerializegamecid() { return gamecidSpecified; }
    private void Resetgamecid() { gamecidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the ranking of a game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetRanksReq")]
  public class sGetRanksReq : global::ProtoBuf.IExtensible
  {
    public sGetRanksReq() {}
    
    /// <summary>
    /// gamecid is optional here. An unset request carries no field and serializes to zero bytes.
    /// </summary>
    private int? _gamecid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamecid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gamecid
    {
      get { return _gamecid ?? default(int); }
      set { _gamecid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamecidSpecified
    {
      get { return _gamecid != null; }
      // Setting gamecidSpecified to true on a fresh request stores 0 and sends gamecid 0, which
      // differs on the wire from sending nothing.
      set { if (value == (_gamecid == null)) _gamecid = value ? this.gamecid : (int?)null; }
    }
    private bool ShouldSerializegamecid() { return gamecidSpecified; }
    private void Resetgamecid() { gamecidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The ranking of a game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetRanksResp")]
  public class sGetRanksResp : global::ProtoBuf.IExtensible
  {
    public sGetRanksResp() {}
    
    /// <summary>
    /// ranks is at field 1 and gamecid at field 2. The list is filled by appending during read and
    /// stays empty if no entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sRank> _ranks = new global::System.Collections.Generic.List<AllStarProto.sRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sRank> ranks
    {
      get { return _ranks; }
    }
    /// <summary>
    /// Optional gamecid alongside the list. A reader gets 0 when it is absent.
    /// </summary>
    private int? _gamecid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamecid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gamecid
    {
      get { return _gamecid ?? default(int); }
      set { _gamecid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamecidSpecified
    {
      get { return _gamecid != null; }
      set { if (value == (_gamecid == null)) _gamecid = value ? this.gamecid : (int?)null; }
    }
    private bool ShouldSerializegamecid() { return gamecidSpecified; }
    private void Resetgamecid() { gamecidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the own rank in a game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetMyRankReq")]
  public class sGetMyRankReq : global::ProtoBuf.IExtensible
  {
    public sGetMyRankReq() {}
    
    /// <summary>
    /// This message has the same single optional gamecid at field 1 as sGetRanksReq, so the two
    /// produce identical bytes.
    /// </summary>
    private int? _gamecid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamecid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gamecid
    {
      get { return _gamecid ?? default(int); }
      set { _gamecid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamecidSpecified
    {
      get { return _gamecid != null; }
      set { if (value == (_gamecid == null)) _gamecid = value ? this.gamecid : (int?)null; }
    }
    private bool ShouldSerializegamecid() { return gamecidSpecified; }
    private void Resetgamecid() { gamecidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The own rank in a game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetMyRankResp")]
  public class sGetMyRankResp : global::ProtoBuf.IExtensible
  {
    public sGetMyRankResp() {}
    
    /// <summary>
    /// The caller's own entry as a nested sRank. It is null if the field was not sent.
    /// </summary>
    private AllStarProto.sRank _rank = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRank rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Optional gamecid at field 2, read as 0 when absent.
    /// </summary>
    private int? _gamecid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamecid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gamecid
    {
      get { return _gamecid ?? default(int); }
      set { _gamecid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamecidSpecified
    {
      get { return _gamecid != null; }
      set { if (value == (_gamecid == null)) _gamecid = value ? this.gamecid : (int?)null; }
    }
    private bool ShouldSerializegamecid() { return gamecidSpecified; }
    private void Resetgamecid() { gamecidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the quotas and cooldowns; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetQuotaCdReq")]
  public class sGetQuotaCdReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This request has no fields. It carries nothing beyond any extension data it holds.
    /// </summary>
    public sGetQuotaCdReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The quotas and cooldowns.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetQuotaCdResp")]
  public class sGetQuotaCdResp : global::ProtoBuf.IExtensible
  {
    public sGetQuotaCdResp() {}
    
    /// <summary>
    /// Nested quotas at field 1, null and omitted when not assigned.
    /// </summary>
    private AllStarProto.sQuotas _quotas = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quotas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sQuotas quotas
    {
      get { return _quotas; }
      set { _quotas = value; }
    }
    /// <summary>
    /// Nested cooldowns at field 2. It may be present without quotas and the other way round.
    /// </summary>
    private AllStarProto.sCds _cds = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sCds cds
    {
      get { return _cds; }
      set { _cds = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when quotas or cooldowns change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetQuotaCdResp")]
  public class sSetQuotaCdResp : global::ProtoBuf.IExtensible
  {
    public sSetQuotaCdResp() {}
    
    /// <summary>
    /// This push has the same layout as sGetQuotaCdResp, quotas at 1 and cds at 2, so its bytes are
    /// indistinguishable from that response.
    /// </summary>
    private AllStarProto.sQuotas _quotas = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quotas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sQuotas quotas
    {
      get { return _quotas; }
      set { _quotas = value; }
    }
    private AllStarProto.sCds _cds = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sCds cds
    {
      get { return _cds; }
      set { _cds = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Starts or speeds up a skill upgrade.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSkillUpReq")]
  public class sSkillUpReq : global::ProtoBuf.IExtensible
  {
    public sSkillUpReq() {}
    
    /// <summary>
    /// cid is required and always written.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// kind is also required, so 0 is written as an explicit value rather than omitted.
    /// </summary>
    private int _kind;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    /// <summary>
    /// fast is an optional bool with three states: absent, false or true. The getter folds absent
    /// into false.
    /// </summary>
    private bool? _fast;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fast
    {
      get { return _fast ?? default(bool); }
      set { _fast = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fastSpecified
    {
      get { return _fast != null; }
      // Example: on a fresh request, setting fastSpecified to true stores false and sends an
      // explicit false. Setting it back to false clears the field so it is omitted again.
      set { if (value == (_fast == null)) _fast = value ? this.fast : (bool?)null; }
    }
    private bool ShouldSerializefast() { return fastSpecified; }
    private void Resetfast() { fastSpecified = false; }

    /// <summary>
    /// begin is optional and independent of fast. Both, either or neither may be sent.
    /// </summary>
    private bool? _begin;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool begin
    {
      get { return _begin ?? default(bool); }
      set { _begin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool beginSpecified
    {
      get { return _begin != null; }
      // Same mismatch-only setter as fastSpecified. It acts only when the requested presence
      // differs from the current one.
      set { if (value == (_begin == null)) _begin = value ? this.begin : (bool?)null; }
    }
    private bool ShouldSerializebegin() { return beginSpecified; }
    private void Resetbegin() { beginSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The upgraded skill.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSkillUpResp")]
  public class sSkillUpResp : global::ProtoBuf.IExtensible
  {
    public sSkillUpResp() {}
    
    /// <summary>
    /// Holds a single sSkill at field 1, null when absent.
    /// </summary>
    private AllStarProto.sSkill _skill = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the upgrade state of a skill.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSkillUpLogReq")]
  public class sSkillUpLogReq : global::ProtoBuf.IExtensible
  {
    public sSkillUpLogReq() {}
    
    /// <summary>
    /// Required cid, written even when 0.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The upgrade state of a skill.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSkillUpLogResp")]
  public class sSkillUpLogResp : global::ProtoBuf.IExtensible
  {
    public sSkillUpLogResp() {}
    
    /// <summary>
    /// Same layout as sSkillUpResp, one sSkill at field 1, so the bytes of the two match.
    /// </summary>
    private AllStarProto.sSkill _skill = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the skills; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetSkillReq")]
  public class sGetSkillReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This request has no fields, so an instance without extension data serializes to zero bytes.
    /// </summary>
    public sGetSkillReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The skills of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetSkillResp")]
  public class sGetSkillResp : global::ProtoBuf.IExtensible
  {
    public sGetSkillResp() {}
    
    /// <summary>
    /// The skills list at field 1. It is never null, and deserialization appends to it rather than
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sSkill> _skills = new global::System.Collections.Generic.List<AllStarProto.sSkill>();
    [global::ProtoBuf.ProtoMember(1, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sSkill> skills
    {
      get { return _skills; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when a skill changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetSkillResp")]
  public class sSetSkillResp : global::ProtoBuf.IExtensible
  {
    public sSetSkillResp() {}
    
    /// <summary>
    /// Same single sSkill at field 1 as sSkillUpResp and sSkillUpLogResp, so this push shares their
    /// wire layout.
    /// </summary>
    private AllStarProto.sSkill _skill = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
