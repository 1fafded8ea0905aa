/*
 * Declares the protobuf-net message contracts for sign-in, role selection and creation, account
 * binding, heartbeat and several server pushes. Each is a plain class that protobuf-net fills on
 * read and walks on write. Required fields are bare properties. Each optional string or number
 * field pairs a nullable backing field with a Specified flag and private ShouldSerialize and Reset
 * methods, which protobuf-net finds by name to decide whether the field goes on the wire. Getters
 * of those optional fields turn the unset state into an empty string or zero, so callers who must
 * tell absent from empty have to read the Specified flag. The numbers in ProtoMember, not the
 * property order, define the wire layout and must match the peer's schema.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Signs a player account in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSigninPlayerReq")]
  public class sSigninPlayerReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor when it creates an instance to read into,
    /// so fields start as null or zero.
    /// </summary>
    public sSigninPlayerReq() {}
    
    /// <summary>
    /// Holds null until set. Field 1 is required, so it has no Specified flag and the getter
    /// returns the raw value: an unset account reads as null, not as an empty string.
    /// </summary>
    private string _account;
    /// <summary>
    /// Field 1 is length-delimited UTF-8 text on the wire, and IsRequired marks it mandatory in the
    /// contract, unlike fields 3 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    /// <summary>
    /// Required 64-bit id with no nullable backing, so a fresh request carries 0 until the caller
    /// sets it.
    /// </summary>
    private long _userid;
    /// <summary>
    /// TwosComplement writes the plain varint of the value: an id of 42 costs one byte, but a
    /// negative id such as -1 is sign-extended and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    /// <summary>
    /// Null stands for not sent. The distinction lives only here, since the public getter folds
    /// null into an empty string.
    /// </summary>
    private string _channel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel
    {
      // Reading an unset channel gives "", so a channel sent as empty text and one never sent look
      // the same here; channelSpecified tells them apart.
      get { return _channel ?? ""; }
      set { _channel = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and designer property lists;
    /// it only mirrors whether _channel is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channelSpecified
    {
      get { return _channel != null; }
      // The test fires only when the flag would change. With _channel null, setting true gives
      // true == true, so _channel becomes this.channel, which is "". Setting true again is a
      // no-op. Setting false on a set field gives false == false and clears it to null, and
      // setting false on an unset field does nothing.
      set { if (value == (_channel == null)) _channel = value ? this.channel : null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by reflection and skips field 3 when
    /// this returns false, so a null channel is not written.
    /// </summary>
    private bool ShouldSerializechannel() { return channelSpecified; }
    /// <summary>
    /// Found by the same naming rule, it lets protobuf-net return the field to unsent, which here
    /// means setting _channel to null through the flag.
    /// </summary>
    private void Resetchannel() { channelSpecified = false; }

    /// <summary>
    /// Nullable so that not sent differs from an explicit 0; the public property exposes long and
    /// maps null to 0.
    /// </summary>
    private long? _due;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"due", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long due
    {
      // An absent due reads as 0, the same as a due sent as 0; check dueSpecified when the
      // difference matters.
      get { return _due ?? default(long); }
      set { _due = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dueSpecified
    {
      get { return _due != null; }
      // Same toggle as channelSpecified: switching it on from unset stores 0 through the getter.
      // The cast to long? gives the conditional a common type for the value and null.
      set { if (value == (_due == null)) _due = value ? this.due : (long?)null; }
    }
    private bool ShouldSerializedue() { return dueSpecified; }
    private void Resetdue() { dueSpecified = false; }

    /// <summary>
    /// Optional field 5, with the same null-means-unsent rule as _channel.
    /// </summary>
    private string _token;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      // An empty token and a missing one both read as "" here; only tokenSpecified separates them.
      get { return _token ?? ""; }
      set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get { return _token != null; }
      set { if (value == (_token == null)) _token = value ? this.token : null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }

    /// <summary>
    /// Starts null; the method below fills it on demand with storage for any field number this
    /// class has no member for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that passes the field by reference to protobuf-net's
    /// helper. With createIfMissing false it can return null when nothing unknown was read. With
    /// true it creates the store in extensionObject, so unknown fields that are read in are written
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The signed-in player and the roles of the account.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSigninPlayerResp")]
  public class sSigninPlayerResp : global::ProtoBuf.IExtensible
  {
    public sSigninPlayerResp() {}
    
    /// <summary>
    /// Null means the player sub-message was absent, and protobuf-net writes nothing for a null
    /// member. DefaultValue(null) records that default, and there is no Specified pair, so readers
    /// of this response must check for null before use.
    /// </summary>
    private AllStarProto.sPlayer _player = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sPlayer player
    {
      get { return _player; }
      set { _player = value; }
    }
    /// <summary>
    /// Created with the object and readonly, so roles is never null. With no setter, protobuf-net
    /// adds each decoded role into this same list, and callers must fill or clear it in place
    /// rather than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sRole> _roles = new global::System.Collections.Generic.List<AllStarProto.sRole>();
    /// <summary>
    /// A repeated field: each element goes on the wire as its own field-2 entry, the list order is
    /// kept, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sRole> roles
    {
      get { return _roles; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Enters the game with one role of the account.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSigninRoleReq")]
  public class sSigninRoleReq : global::ProtoBuf.IExtensible
  {
    public sSigninRoleReq() {}
    
    /// <summary>
    /// Required id with a plain long backing and no Specified flag, so a new request holds 0 until
    /// assigned.
    /// </summary>
    private long _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The role that was entered.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSigninRoleResp")]
  public class sSigninRoleResp : global::ProtoBuf.IExtensible
  {
    public sSigninRoleResp() {}
    
    /// <summary>
    /// Null until a role sub-message is read; with no flag, absence shows only as null.
    /// </summary>
    private AllStarProto.sRole _role = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRole role
    {
      get { return _role; }
      set { _role = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Creates a role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNewRoleReq")]
  public class sNewRoleReq : global::ProtoBuf.IExtensible
  {
    public sNewRoleReq() {}
    
    /// <summary>
    /// Required int field 1, varint-encoded like the long ids, but limited to the int range, so
    /// values above 2147483647 cannot be set here.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// Required text; as with account in the sign-in request, an unset name reads back as null
    /// rather than "".
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The created role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNewRoleResp")]
  public class sNewRoleResp : global::ProtoBuf.IExtensible
  {
    public sNewRoleResp() {}
    
    private AllStarProto.sRole _role = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRole role
    {
      get { return _role; }
      set { _role = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Switches to another role of the account.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sReChangeRoleReq")]
  public class sReChangeRoleReq : global::ProtoBuf.IExtensible
  {
    public sReChangeRoleReq() {}
    
    /// <summary>
    /// Same shape as the roleid of sSigninRoleReq, but under a different contract name, so the two
    /// requests are told apart by type, not by content.
    /// </summary>
    private long _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The role switched to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sReChangeRoleResp")]
  public class sReChangeRoleResp : global::ProtoBuf.IExtensible
  {
    public sReChangeRoleResp() {}
    
    private AllStarProto.sRole _role = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRole role
    {
      get { return _role; }
      set { _role = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when the role changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetRole")]
  public class sSetRole : global::ProtoBuf.IExtensible
  {
    public sSetRole() {}
    
    /// <summary>
    /// Like the other role-carrying replies here, this push holds one optional sRole at field 1,
    /// and null means it was absent.
    /// </summary>
    private AllStarProto.sRole _role = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRole role
    {
      get { return _role; }
      set { _role = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Binds a guest device to an account.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBindAccountReq")]
  public class sBindAccountReq : global::ProtoBuf.IExtensible
  {
    public sBindAccountReq() {}
    
    /// <summary>
    /// All three fields of the bind request are optional, so any subset can be sent, and each is
    /// written only when its backing field is non-null.
    /// </summary>
    private string _uuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uuid
    {
      // A missing uuid reads as "", so use uuidSpecified to see whether it was sent.
      get { return _uuid ?? ""; }
      set { _uuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uuidSpecified
    {
      get { return _uuid != null; }
      // Clearing the flag drops the stored uuid to null, which stops it being written; raising it
      // on an unset uuid stores "".
      set { if (value == (_uuid == null)) _uuid = value ? this.uuid : null; }
    }
    private bool ShouldSerializeuuid() { return uuidSpecified; }
    private void Resetuuid() { uuidSpecified = false; }

    /// <summary>
    /// Unlike the required account in sSigninPlayerReq, this one is optional and its getter returns
    /// "" instead of null.
    /// </summary>
    private string _account;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account ?? ""; }
      set { _account = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accountSpecified
    {
      get { return _account != null; }
      set { if (value == (_account == null)) _account = value ? this.account : null; }
    }
    private bool ShouldSerializeaccount() { return accountSpecified; }
    private void Resetaccount() { accountSpecified = false; }

    /// <summary>
    /// Optional text field 3. It goes out only when non-null, so an empty string set on purpose is
    /// still sent as a zero-length field.
    /// </summary>
    private string _pass;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pass
    {
      get { return _pass ?? ""; }
      set { _pass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passSpecified
    {
      get { return _pass != null; }
      set { if (value == (_pass == null)) _pass = value ? this.pass : null; }
    }
    private bool ShouldSerializepass() { return passSpecified; }
    private void Resetpass() { passSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to sBindAccountReq; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBindAccountResp")]
  public class sBindAccountResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No members beyond the extension store, so a reply is an empty body; any field a peer adds
    /// still lands in the extension object.
    /// </summary>
    public sBindAccountResp() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when the session is closed; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sTickOutResp")]
  public class sTickOutResp : global::ProtoBuf.IExtensible
  {
    public sTickOutResp() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Heartbeat request; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sZZZ")]
  public class sZZZ : global::ProtoBuf.IExtensible
  {
    public sZZZ() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Heartbeat answer with the server time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sZZZResp")]
  public class sZZZResp : global::ProtoBuf.IExtensible
  {
    public sZZZResp() {}
    
    /// <summary>
    /// Nullable so a reply without the time differs from a time of 0; the getter below hides that
    /// difference.
    /// </summary>
    private long? _servertime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"servertime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long servertime
    {
      // An absent servertime reads as 0, so code using it as a clock should check
      // servertimeSpecified first.
      get { return _servertime ?? default(long); }
      set { _servertime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool servertimeSpecified
    {
      get { return _servertime != null; }
      // Switching on from unset stores 0, and switching off clears to null so field 1 is skipped
      // on write.
      set { if (value == (_servertime == null)) _servertime = value ? this.servertime : (long?)null; }
    }
    private bool ShouldSerializeservertime() { return servertimeSpecified; }
    private void Resetservertime() { servertimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when the gold changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetGoldResp")]
  public class sSetGoldResp : global::ProtoBuf.IExtensible
  {
    public sSetGoldResp() {}
    
    /// <summary>
    /// Gold as a 64-bit value in TwosComplement format, so a negative amount would cost ten bytes
    /// on the wire.
    /// </summary>
    private long? _gold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gold
    {
      // Reads 0 when the push left gold out, which looks like an explicit zero balance unless
      // goldSpecified is checked.
      get { return _gold ?? default(long); }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return _gold != null; }
      set { if (value == (_gold == null)) _gold = value ? this.gold : (long?)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when the paid amounts change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetPayResp")]
  public class sSetPayResp : global::ProtoBuf.IExtensible
  {
    public sSetPayResp() {}
    
    /// <summary>
    /// The two pay amounts are independent optional fields 1 and 2, so a push may carry either,
    /// both or neither.
    /// </summary>
    private int? _rolePay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rolePay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rolePay
    {
      // An omitted rolePay reads as 0, and rolePaySpecified is the only way to tell it from a sent
      // 0.
      get { return _rolePay ?? default(int); }
      set { _rolePay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rolePaySpecified
    {
      get { return _rolePay != null; }
      set { if (value == (_rolePay == null)) _rolePay = value ? this.rolePay : (int?)null; }
    }
    private bool ShouldSerializerolePay() { return rolePaySpecified; }
    private void ResetrolePay() { rolePaySpecified = false; }

    /// <summary>
    /// Optional int field 2, with the same nullable pattern as _rolePay.
    /// </summary>
    private int? _playerPay;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerPay
    {
      get { return _playerPay ?? default(int); }
      set { _playerPay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerPaySpecified
    {
      get { return _playerPay != null; }
      set { if (value == (_playerPay == null)) _playerPay = value ? this.playerPay : (int?)null; }
    }
    private bool ShouldSerializeplayerPay() { return playerPaySpecified; }
    private void ResetplayerPay() { playerPaySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buys a membership tier.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBuyVipReq")]
  public class sBuyVipReq : global::ProtoBuf.IExtensible
  {
    public sBuyVipReq() {}
    
    /// <summary>
    /// Required tier number in the request, while the tier in the reply below is optional and
    /// nullable.
    /// </summary>
    private int _vip;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The membership tier and its end time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBuyVipResp")]
  public class sBuyVipResp : global::ProtoBuf.IExtensible
  {
    public sBuyVipResp() {}
    
    /// <summary>
    /// Nullable so an absent tier differs from tier 0; vipSpecified reports which one was received.
    /// </summary>
    private int? _vip;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Optional 64-bit field 2 paired with the tier; like the other longs here it reads as 0 when
    /// missing.
    /// </summary>
    private long? _vipt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vipt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long vipt
    {
      get { return _vipt ?? default(long); }
      set { _vipt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool viptSpecified
    {
      get { return _vipt != null; }
      set { if (value == (_vipt == null)) _vipt = value ? this.vipt : (long?)null; }
    }
    private bool ShouldSerializevipt() { return viptSpecified; }
    private void Resetvipt() { viptSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the upload and download addresses; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetHttpUploadUrlReq")]
  public class sGetHttpUploadUrlReq : global::ProtoBuf.IExtensible
  {
    public sGetHttpUploadUrlReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The upload and download addresses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetHttpUploadUrlResp")]
  public class sGetHttpUploadUrlResp : global::ProtoBuf.IExtensible
  {
    public sGetHttpUploadUrlResp() {}
    
    /// <summary>
    /// First of four optional text fields numbered 1 to 4. Each is written only when its backing
    /// field is non-null and reads as "" when absent.
    /// </summary>
    private string _shareVideoUpLoad;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shareVideoUpLoad", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string shareVideoUpLoad
    {
      get { return _shareVideoUpLoad ?? ""; }
      set { _shareVideoUpLoad = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shareVideoUpLoadSpecified
    {
      get { return _shareVideoUpLoad != null; }
      set { if (value == (_shareVideoUpLoad == null)) _shareVideoUpLoad = value ? this.shareVideoUpLoad : null; }
    }
    private bool ShouldSerializeshareVideoUpLoad() { return shareVideoUpLoadSpecified; }
    private void ResetshareVideoUpLoad() { shareVideoUpLoadSpecified = false; }

    /// <summary>
    /// Field 2, independent of field 1, so a reply may fill one text field and leave the other
    /// unset.
    /// </summary>
    private string _packageVideo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"packageVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string packageVideo
    {
      get { return _packageVideo ?? ""; }
      set { _packageVideo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool packageVideoSpecified
    {
      get { return _packageVideo != null; }
      set { if (value == (_packageVideo == null)) _packageVideo = value ? this.packageVideo : null; }
    }
    private bool ShouldSerializepackageVideo() { return packageVideoSpecified; }
    private void ResetpackageVideo() { packageVideoSpecified = false; }

    /// <summary>
    /// Field 3. An empty template and a missing one read the same; upLoadTemplateSpecified
    /// separates them.
    /// </summary>
    private string _upLoadTemplate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upLoadTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string upLoadTemplate
    {
      get { return _upLoadTemplate ?? ""; }
      set { _upLoadTemplate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upLoadTemplateSpecified
    {
      get { return _upLoadTemplate != null; }
      set { if (value == (_upLoadTemplate == null)) _upLoadTemplate = value ? this.upLoadTemplate : null; }
    }
    private bool ShouldSerializeupLoadTemplate() { return upLoadTemplateSpecified; }
    private void ResetupLoadTemplate() { upLoadTemplateSpecified = false; }

    private string _assetBundle;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"assetBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assetBundle
    {
      get { return _assetBundle ?? ""; }
      set { _assetBundle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetBundleSpecified
    {
      get { return _assetBundle != null; }
      // Raising the flag on an unset assetBundle stores "", so field 4 is then sent as empty text;
      // lowering it sends nothing.
      set { if (value == (_assetBundle == null)) _assetBundle = value ? this.assetBundle : null; }
    }
    private bool ShouldSerializeassetBundle() { return assetBundleSpecified; }
    private void ResetassetBundle() { assetBundleSpecified = false; }

    /// <summary>
    /// Extension store as in every class here. It holds fields whose numbers this class has no
    /// member for, such as a field 5 from a peer with a larger schema.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
