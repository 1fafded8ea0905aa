/*
 * Declares protobuf-net message classes for several request and response pairs, each mapping its
 * properties to fixed protobuf field numbers. Required members are plain fields, and the
 * serializer writes them every time. Each optional member keeps a nullable or nullable-reference
 * backing field, where null means absent. Its getter turns absent into 0, false or "", and a
 * matching Specified property, ShouldSerialize method and Reset method report or change presence.
 * Every class also keeps a lazily created extension store, so unknown fields read from the wire
 * can be written back out. The classes share no state and need no call order.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace AllStarProto
{
  /// <summary>
  /// Holds two optional int fields, numbered 1 and 2. A newly built instance has both absent, so
  /// serializing it writes neither field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sAddQuota")]
  public class sAddQuota : global::ProtoBuf.IExtensible
  {
    public sAddQuota() {}
    

    /// <summary>
    /// A null backing value marks the field absent: never assigned, cleared, or missing from the
    /// bytes that were read. That null is what keeps the field off the wire.
    /// </summary>
    private int? _Paynotice = default(int?);
    /// <summary>
    /// TwosComplement writes the int as a plain varint. 300 takes two bytes, while a negative value
    /// such as -1 is sign-extended to 64 bits and takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Paynotice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Paynotice
    {
      // Absent reads as 0, so the getter alone cannot tell an unset field from an explicit 0.
      // PaynoticeSpecified makes that distinction.
      get { return _Paynotice ?? default(int); }
      // Any assignment, including 0, marks the field present, and it will then be serialized.
      set { _Paynotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PaynoticeSpecified
    {
      get { return _Paynotice != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's fallback 0, so a 0 is then written. Setting false makes it
      // absent again. Setting true when a value such as 5 is present keeps the 5.
      set { if (value == (_Paynotice == null)) _Paynotice = value ? Paynotice : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize methods by member name. Returning false here keeps field
    /// 1 out of the output.
    /// </summary>
    private bool ShouldSerializePaynotice() { return PaynoticeSpecified; }
    /// <summary>
    /// Clears the value back to absent by going through the Specified setter. Reset methods are
    /// also found by naming convention.
    /// </summary>
    private void ResetPaynotice() { PaynoticeSpecified = false; }

    private int? _Payhot = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"Payhot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Payhot
    {
      // Same fallback as Paynotice: an absent field 2 reads as 0.
      get { return _Payhot ?? default(int); }
      set { _Payhot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PayhotSpecified
    {
      get { return _Payhot != null; }
      // Same transition rule as PaynoticeSpecified. Only a change from absent to present, or
      // present to absent, alters _Payhot.
      set { if (value == (_Payhot == null)) _Payhot = value ? Payhot : (int?)null; }
    }
    private bool ShouldSerializePayhot() { return PayhotSpecified; }
    private void ResetPayhot() { PayhotSpecified = false; }

    /// <summary>
    /// Stays null until protobuf-net needs somewhere to keep unknown fields it met while reading.
    /// Those fields are then written back on reserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this returns the current store, which may be null. With true it
    /// allocates the store on first use and then reuses it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Fields 1 to 4 are required and written on every serialization. Field 5 is the only optional
  /// member here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSigninUserReq")]
  public class sSigninUserReq : global::ProtoBuf.IExtensible
  {
    public sSigninUserReq() {}
    
    /// <summary>
    /// Required strings have no "" fallback and no Specified pair, so an unassigned account reads
    /// back as null.
    /// </summary>
    private string _account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get => _account;
      set => _account = value;
    }
    /// <summary>
    /// Field 2, handled the same way as account: required, no presence tracking, and null until
    /// assigned.
    /// </summary>
    private string _pass;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pass", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pass
    {
      get => _pass;
      set => _pass = value;
    }
    private string _channel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel
    {
      get => _channel;
      set => _channel = value;
    }
    /// <summary>
    /// Required int: if it is never assigned, its default 0 is still written as field 4, because
    /// required members are not gated by ShouldSerialize.
    /// </summary>
    private int _due;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"due", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int due
    {
      get => _due;
      set => _due = value;
    }
    /// <summary>
    /// Optional field 5 follows the nullable pattern. It stays off the wire unless kind is assigned
    /// or kindSpecified is set to true.
    /// </summary>
    private int? _kind = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kind
    {
      get { return _kind ?? default(int); }
      set { _kind = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kindSpecified
    {
      get { return _kind != null; }
      // Setting true on an absent kind stores 0. Setting false clears a stored value such as 3
      // back to absent.
      set { if (value == (_kind == null)) _kind = value ? kind : (int?)null; }
    }
    private bool ShouldSerializekind() { return kindSpecified; }
    private void Resetkind() { kindSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Every one of its seven fields is optional, so each must be checked through its Specified
  /// property before a reader can trust a 0 or "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSigninUserResp")]
  public class sSigninUserResp : global::ProtoBuf.IExtensible
  {
    public sSigninUserResp() {}
    
    /// <summary>
    /// A long goes out as a 64-bit varint in field 1. An absent value reads as 0L.
    /// </summary>
    private long? _userid = default(long?);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userid
    {
      get { return _userid ?? default(long); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      set { if (value == (_userid == null)) _userid = value ? userid : (long?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

    /// <summary>
    /// Field 2 uses the same nullable int pattern as the other optional ints.
    /// </summary>
    private int? _snode = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"snode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_snode == null)) _snode = value ? snode : (int?)null; }
    }
    private bool ShouldSerializesnode() { return snodeSpecified; }
    private void Resetsnode() { snodeSpecified = false; }

    /// <summary>
    /// For an optional string, a null backing field means absent. An empty string is a present
    /// value and is written.
    /// </summary>
    private string _ip;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ip
    {
      // Absent reads as "", so callers never get null from this getter. Only ipSpecified separates
      // absent from an explicit empty string.
      get => _ip ?? "";
      // Assigning null here makes field 3 absent again, with the same effect as setting
      // ipSpecified to false.
      set => _ip = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ipSpecified
    {
      get => _ip != null;
      // Setting true on an absent ip stores the getter's "", so a zero-length field 3 is written.
      // Setting false drops whatever string was there.
      set { if (value == (_ip == null)) _ip = value ? ip : null; }
    }
    private bool ShouldSerializeip() { return ipSpecified; }
    private void Resetip() { ipSpecified = false; }

    /// <summary>
    /// Field 4: absent reads as 0, and any assigned value, even 0, is written.
    /// </summary>
    private int? _port = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port
    {
      get { return _port ?? default(int); }
      set { _port = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portSpecified
    {
      get { return _port != null; }
      set { if (value == (_port == null)) _port = value ? port : (int?)null; }
    }
    private bool ShouldSerializeport() { return portSpecified; }
    private void Resetport() { portSpecified = false; }

    /// <summary>
    /// Field 5 has the same name and field number as due in the request, but here it is optional
    /// rather than required.
    /// </summary>
    private int? _due = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"due", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int due
    {
      get { return _due ?? default(int); }
      set { _due = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dueSpecified
    {
      get { return _due != null; }
      set { if (value == (_due == null)) _due = value ? due : (int?)null; }
    }
    private bool ShouldSerializedue() { return dueSpecified; }
    private void Resetdue() { dueSpecified = false; }

    /// <summary>
    /// Field 6 follows the same optional-string rules as ip: null is absent, and the getter falls
    /// back to "".
    /// </summary>
    private string _token;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get => _token ?? "";
      set => _token = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get => _token != null;
      // As with ip, turning presence on for an absent token writes an empty string.
      set { if (value == (_token == null)) _token = value ? token : null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }

    /// <summary>
    /// Field 7 is the last numbered member. An absent value reads as 0, the same as any other
    /// optional int.
    /// </summary>
    private int? _httpport = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"httpport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int httpport
    {
      get { return _httpport ?? default(int); }
      set { _httpport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool httpportSpecified
    {
      get { return _httpport != null; }
      set { if (value == (_httpport == null)) _httpport = value ? httpport : (int?)null; }
    }
    private bool ShouldSerializehttpport() { return httpportSpecified; }
    private void Resethttpport() { httpportSpecified = false; }

    /// <summary>
    /// Extension store for unknown fields, created only on demand, the same as in the other
    /// classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Field numbers, types and required flags match sSigninUserReq one for one. The same bytes
  /// therefore decode into either class, since message names are not carried on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sRegisterUserReq")]
  public class sRegisterUserReq : global::ProtoBuf.IExtensible
  {
    public sRegisterUserReq() {}
    
    private string _account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get => _account;
      set => _account = value;
    }
    private string _pass;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pass", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pass
    {
      get => _pass;
      set => _pass = value;
    }
    private string _channel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel
    {
      get => _channel;
      set => _channel = value;
    }
    /// <summary>
    /// Required field 4: a never-assigned 0 is still serialized.
    /// </summary>
    private int _due;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"due", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int due
    {
      get => _due;
      set => _due = value;
    }
    /// <summary>
    /// Optional field 5, absent until assigned.
    /// </summary>
    private int? _kind = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kind
    {
      get { return _kind ?? default(int); }
      set { _kind = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kindSpecified
    {
      get { return _kind != null; }
      // Only a change of presence alters _kind. Turning it on stores 0.
      set { if (value == (_kind == null)) _kind = value ? kind : (int?)null; }
    }
    private bool ShouldSerializekind() { return kindSpecified; }
    private void Resetkind() { kindSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Mirrors sSigninUserResp field for field, numbers 1 to 7, all optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sRegisterUserResp")]
  public class sRegisterUserResp : global::ProtoBuf.IExtensible
  {
    public sRegisterUserResp() {}
    
    private long? _userid = default(long?);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userid
    {
      get { return _userid ?? default(long); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      set { if (value == (_userid == null)) _userid = value ? userid : (long?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

    private int? _snode = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"snode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_snode == null)) _snode = value ? snode : (int?)null; }
    }
    private bool ShouldSerializesnode() { return snodeSpecified; }
    private void Resetsnode() { snodeSpecified = false; }

    /// <summary>
    /// Null means absent, and the getter below substitutes "".
    /// </summary>
    private string _ip;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ip
    {
      get => _ip ?? "";
      set => _ip = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ipSpecified
    {
      get => _ip != null;
      // Setting true on an absent ip stores "", which is then written as an empty field 3.
      set { if (value == (_ip == null)) _ip = value ? ip : null; }
    }
    private bool ShouldSerializeip() { return ipSpecified; }
    private void Resetip() { ipSpecified = false; }

    private int? _port = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port
    {
      get { return _port ?? default(int); }
      set { _port = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portSpecified
    {
      get { return _port != null; }
      set { if (value == (_port == null)) _port = value ? port : (int?)null; }
    }
    private bool ShouldSerializeport() { return portSpecified; }
    private void Resetport() { portSpecified = false; }

    private int? _due = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"due", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int due
    {
      get { return _due ?? default(int); }
      set { _due = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dueSpecified
    {
      get { return _due != null; }
      set { if (value == (_due == null)) _due = value ? due : (int?)null; }
    }
    private bool ShouldSerializedue() { return dueSpecified; }
    private void Resetdue() { dueSpecified = false; }

    private string _token;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get => _token ?? "";
      set => _token = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get => _token != null;
      // Setting false clears the token to null, so field 6 is left out.
      set { if (value == (_token == null)) _token = value ? token : null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }

    private int? _httpport = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"httpport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int httpport
    {
      get { return _httpport ?? default(int); }
      set { _httpport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool httpportSpecified
    {
      get { return _httpport != null; }
      // Same presence rule for httpport: setting true when absent stores 0.
      set { if (value == (_httpport == null)) _httpport = value ? httpport : (int?)null; }
    }
    private bool ShouldSerializehttpport() { return httpportSpecified; }
    private void Resethttpport() { httpportSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has only required members, so fields 1 to 3 are written on every serialization, including
  /// values of 0 and false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sServerStateReq")]
  public class sServerStateReq : global::ProtoBuf.IExtensible
  {
    public sServerStateReq() {}
    
    /// <summary>
    /// Required int, written as field 1 even when it is 0.
    /// </summary>
    private int _snode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"snode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int snode
    {
      get => _snode;
      set => _snode = value;
    }
    private int _online;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online
    {
      get => _online;
      set => _online = value;
    }
    /// <summary>
    /// A bool in the Default format is a varint of 0 or 1. Because the field is required, false is
    /// still written.
    /// </summary>
    private bool _merged;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"merged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool merged
    {
      get => _merged;
      set => _merged = value;
    }
    /// <summary>
    /// Keeps unknown fields read into this message, the same as in the other classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Three optional fields. A request built without assignments serializes only its extension data,
  /// if any.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sCheckVersionReq")]
  public class sCheckVersionReq : global::ProtoBuf.IExtensible
  {
    public sCheckVersionReq() {}
    
    /// <summary>
    /// Field 1 as a 64-bit varint. An absent value reads as 0L, so check versionSpecified before
    /// treating 0 as real.
    /// </summary>
    private long? _version = default(long?);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long version
    {
      get { return _version ?? default(long); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? version : (long?)null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    private string _os;
    /// <summary>
    /// Optional string field 2. Null is absent, and the getter returns "".
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string os
    {
      get => _os ?? "";
      set => _os = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool osSpecified
    {
      get => _os != null;
      // Setting true on an absent os stores "", so an empty field 2 goes out.
      set { if (value == (_os == null)) _os = value ? os : null; }
    }
    private bool ShouldSerializeos() { return osSpecified; }
    private void Resetos() { osSpecified = false; }

    private string _channel;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel
    {
      get => _channel ?? "";
      set => _channel = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channelSpecified
    {
      get => _channel != null;
      // Same presence rule for channel in field 3.
      set { if (value == (_channel == null)) _channel = value ? channel : null; }
    }
    private bool ShouldSerializechannel() { return channelSpecified; }
    private void Resetchannel() { channelSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Three optional fields, each with its own Specified, ShouldSerialize and Reset members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sCheckVersionResp")]
  public class sCheckVersionResp : global::ProtoBuf.IExtensible
  {
    public sCheckVersionResp() {}
    
    /// <summary>
    /// The nullable bool has three states: null is absent, while false and true are both written
    /// when set. The getter folds absent into false.
    /// </summary>
    private bool? _isUpdate = default(bool?);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"isUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUpdate
    {
      get { return _isUpdate ?? default(bool); }
      set { _isUpdate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isUpdateSpecified
    {
      get { return _isUpdate != null; }
      // Setting true on an absent isUpdate stores false, so an explicit false is written as field
      // 1.
      set { if (value == (_isUpdate == null)) _isUpdate = value ? isUpdate : (bool?)null; }
    }
    private bool ShouldSerializeisUpdate() { return isUpdateSpecified; }
    private void ResetisUpdate() { isUpdateSpecified = false; }

    private string _url;
    /// <summary>
    /// Optional string in field 2. An absent url reads as "".
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url
    {
      get => _url ?? "";
      set => _url = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool urlSpecified
    {
      get => _url != null;
      set { if (value == (_url == null)) _url = value ? url : null; }
    }
    private bool ShouldSerializeurl() { return urlSpecified; }
    private void Reseturl() { urlSpecified = false; }

    private int? _size = default(int?);
    /// <summary>
    /// Field 3 as a varint int. An absent size reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int size
    {
      get { return _size ?? default(int); }
      set { _size = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sizeSpecified
    {
      get { return _size != null; }
      // Turning presence on for an absent size stores 0. Turning it off drops any stored size.
      set { if (value == (_size == null)) _size = value ? size : (int?)null; }
    }
    private bool ShouldSerializesize() { return sizeSpecified; }
    private void Resetsize() { sizeSpecified = false; }

    /// <summary>
    /// Extension store for unknown fields, created only when first requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
