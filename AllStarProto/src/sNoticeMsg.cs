/*
 * Defines the protobuf-net request and response contracts for announcements, market heat, works
 * and client reports about templates, AR images and star-title downloads. Requests and responses
 * pair by name, and the Set and Delete responses are pushed by the server on their own. Each class
 * only holds data; its ProtoMember tags fix the field numbers, so renumbering breaks the exchange
 * with the peer. Optional scalars and strings keep a nullable backing value, and protobuf-net
 * reads the paired Specified property and private ShouldSerialize method to decide whether to
 * write them. Every class keeps an extension object so that fields it does not recognise survive a
 * read and a rewrite.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Asks for the announcements; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetNoticesReq")]
  public class sGetNoticesReq : global::ProtoBuf.IExtensible
  {
    public sGetNoticesReq() {}
    

    /// <summary>
    /// Starts null; GetExtensionObject creates it only when createIfMissing is true, and
    /// protobuf-net keeps the bytes of undeclared fields in it so that rewriting the message does
    /// not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The announcements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetNoticesResp")]
  public class sGetNoticesResp : global::ProtoBuf.IExtensible
  {
    public sGetNoticesResp() {}
    
    /// <summary>
    /// Readonly with a getter only, so protobuf-net adds decoded items to this list and callers
    /// cannot replace it. A response with no notices writes no bytes for this field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sNotice> _notices = new global::System.Collections.Generic.List<AllStarProto.sNotice>();
    [global::ProtoBuf.ProtoMember(1, Name=@"notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sNotice> notices
    {
      get { return _notices; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Accepts an announcement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAcceptNoticeReq")]
  public class sAcceptNoticeReq : global::ProtoBuf.IExtensible
  {
    public sAcceptNoticeReq() {}
    
    /// <summary>
    /// Required plain int with no Specified pair, so 0 is sent when the caller never sets it. With
    /// TwosComplement a negative value is written as a ten-byte varint.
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
  /// The accepted announcement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAcceptNoticeResp")]
  public class sAcceptNoticeResp : global::ProtoBuf.IExtensible
  {
    public sAcceptNoticeResp() {}
    
    /// <summary>
    /// Null by default and then left out of the output; a reader has to null-check before use.
    /// </summary>
    private AllStarProto.sNotice _notice = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sNotice notice
    {
      get { return _notice; }
      set { _notice = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Starts or speeds up an announcement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sDoNoticeReq")]
  public class sDoNoticeReq : global::ProtoBuf.IExtensible
  {
    public sDoNoticeReq() {}
    
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// The nullable backing value gives three states: null means not sent, while false and true are
    /// both written. For example, after begin = false, beginSpecified is true and the false value
    /// goes on the wire.
    /// </summary>
    private bool? _begin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool begin
    {
      // An absent flag reads as false, the same as an explicit false; only beginSpecified tells
      // them apart.
      get { return _begin ?? default(bool); }
      set { _begin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool beginSpecified
    {
      get { return _begin != null; }
      // Acts only when the wanted state differs from the current one. Setting true on a null value
      // stores the getter's fallback, so _begin becomes false but present; setting false on a
      // present value clears it to null; any other case leaves it unchanged.
      set { if (value == (_begin == null)) _begin = value ? this.begin : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize-plus-name pattern and skips
    /// the field when it returns false, so a value left null never reaches the wire.
    /// </summary>
    private bool ShouldSerializebegin() { return beginSpecified; }
    /// <summary>
    /// Found by protobuf-net through its Reset-plus-name pattern; it clears the field back to null
    /// through the Specified setter.
    /// </summary>
    private void Resetbegin() { beginSpecified = false; }

    /// <summary>
    /// Works like begin: null is not sent, and both false and true are written once assigned.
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
      // Same transition rule as beginSpecified, so setting it true on an absent flag makes fast a
      // present false.
      set { if (value == (_fast == null)) _fast = value ? this.fast : (bool?)null; }
    }
    private bool ShouldSerializefast() { return fastSpecified; }
    private void Resetfast() { fastSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The announcement, or that it was removed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sDoNoticeResp")]
  public class sDoNoticeResp : global::ProtoBuf.IExtensible
  {
    public sDoNoticeResp() {}
    
    /// <summary>
    /// The notice and isDel are separate optional fields. A reader can get a notice with isDel
    /// unset, isDel true with or without a notice, or neither, and has to check both.
    /// </summary>
    private AllStarProto.sNotice _notice = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sNotice notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    /// <summary>
    /// Read through isDel, a missing flag gives false, so only isDelSpecified shows whether the
    /// server sent it at all.
    /// </summary>
    private bool? _isDel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isDel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDel
    {
      get { return _isDel ?? default(bool); }
      set { _isDel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isDelSpecified
    {
      get { return _isDel != null; }
      set { if (value == (_isDel == null)) _isDel = value ? this.isDel : (bool?)null; }
    }
    private bool ShouldSerializeisDel() { return isDelSpecified; }
    private void ResetisDel() { isDelSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when an announcement is removed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sDeleteNoticeResp")]
  public class sDeleteNoticeResp : global::ProtoBuf.IExtensible
  {
    public sDeleteNoticeResp() {}
    
    /// <summary>
    /// A missing id reads as 0 through the getter, so a real id of 0 and no id look the same unless
    /// idSpecified is checked.
    /// </summary>
    private long? _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      // Setting true on an absent id stores 0 as present, which then gets written as an explicit
      // zero.
      set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Searches announcements of a kind.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetSearchReq")]
  public class sGetSearchReq : global::ProtoBuf.IExtensible
  {
    public sGetSearchReq() {}
    
    /// <summary>
    /// Required int with no Specified pair, so 0 goes out when the caller never sets it.
    /// </summary>
    private int _kind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kind
    {
      get { return _kind; }
      set { _kind = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The announcements found.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetSearchResp")]
  public class sGetSearchResp : global::ProtoBuf.IExtensible
  {
    public sGetSearchResp() {}
    
    /// <summary>
    /// Holds the matching announcements; the field name is singular though it is a list, and an
    /// empty result writes nothing for it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sNotice> _notice = new global::System.Collections.Generic.List<AllStarProto.sNotice>();
    [global::ProtoBuf.ProtoMember(1, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sNotice> notice
    {
      get { return _notice; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the market heat.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetHotsReq")]
  public class sGetHotsReq : global::ProtoBuf.IExtensible
  {
    public sGetHotsReq() {}
    
    /// <summary>
    /// A nullable flag in a request: left null it is omitted, and a reader of the message sees
    /// false through the getter.
    /// </summary>
    private bool? _pay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool pay
    {
      get { return _pay ?? default(bool); }
      set { _pay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool paySpecified
    {
      get { return _pay != null; }
      set { if (value == (_pay == null)) _pay = value ? this.pay : (bool?)null; }
    }
    private bool ShouldSerializepay() { return paySpecified; }
    private void Resetpay() { paySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The market heat per kind.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetHotsResp")]
  public class sGetHotsResp : global::ProtoBuf.IExtensible
  {
    public sGetHotsResp() {}
    
    /// <summary>
    /// Each of the three counts is optional on its own; an unsent count reads as 0, so
    /// singSpecified decides whether a zero was really reported.
    /// </summary>
    private int? _sing;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sing
    {
      get { return _sing ?? default(int); }
      set { _sing = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool singSpecified
    {
      get { return _sing != null; }
      set { if (value == (_sing == null)) _sing = value ? this.sing : (int?)null; }
    }
    private bool ShouldSerializesing() { return singSpecified; }
    private void Resetsing() { singSpecified = false; }

    /// <summary>
    /// Same handling as sing: null is not written and reads back as 0.
    /// </summary>
    private int? _movies;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"movies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int movies
    {
      get { return _movies ?? default(int); }
      set { _movies = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool moviesSpecified
    {
      get { return _movies != null; }
      set { if (value == (_movies == null)) _movies = value ? this.movies : (int?)null; }
    }
    private bool ShouldSerializemovies() { return moviesSpecified; }
    private void Resetmovies() { moviesSpecified = false; }

    /// <summary>
    /// Same handling as sing; check varietySpecified before treating 0 as a reported value.
    /// </summary>
    private int? _variety;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"variety", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int variety
    {
      get { return _variety ?? default(int); }
      set { _variety = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool varietySpecified
    {
      get { return _variety != null; }
      set { if (value == (_variety == null)) _variety = value ? this.variety : (int?)null; }
    }
    private bool ShouldSerializevariety() { return varietySpecified; }
    private void Resetvariety() { varietySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the works; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetOpusesReq")]
  public class sGetOpusesReq : global::ProtoBuf.IExtensible
  {
    public sGetOpusesReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The works of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetOpusesResp")]
  public class sGetOpusesResp : global::ProtoBuf.IExtensible
  {
    public sGetOpusesResp() {}
    
    /// <summary>
    /// Readonly list filled by adding during deserialization; zero works and an absent field look
    /// the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sOpus> _opus = new global::System.Collections.Generic.List<AllStarProto.sOpus>();
    [global::ProtoBuf.ProtoMember(1, Name=@"opus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sOpus> opus
    {
      get { return _opus; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Starts or ends a work.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sOpusReq")]
  public class sOpusReq : global::ProtoBuf.IExtensible
  {
    public sOpusReq() {}
    
    /// <summary>
    /// Required and not nullable, so an id left unset is sent as 0. The long keeps the full 64-bit
    /// range, and negative values take ten bytes as a varint.
    /// </summary>
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional like the other flags: null is left out, while an assigned false is still written.
    /// </summary>
    private bool? _begin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if (value == (_begin == null)) _begin = value ? this.begin : (bool?)null; }
    }
    private bool ShouldSerializebegin() { return beginSpecified; }
    private void Resetbegin() { beginSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The work, or that it was removed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sOpusResp")]
  public class sOpusResp : global::ProtoBuf.IExtensible
  {
    public sOpusResp() {}
    
    /// <summary>
    /// Like the notice response, the work and isDel are independent optional fields, so a reader
    /// checks the work for null and isDelSpecified separately.
    /// </summary>
    private AllStarProto.sOpus _opus = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sOpus opus
    {
      get { return _opus; }
      set { _opus = value; }
    }
    private bool? _isDel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isDel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDel
    {
      get { return _isDel ?? default(bool); }
      set { _isDel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isDelSpecified
    {
      get { return _isDel != null; }
      set { if (value == (_isDel == null)) _isDel = value ? this.isDel : (bool?)null; }
    }
    private bool ShouldSerializeisDel() { return isDelSpecified; }
    private void ResetisDel() { isDelSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when a work changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetOpusResp")]
  public class sSetOpusResp : global::ProtoBuf.IExtensible
  {
    public sSetOpusResp() {}
    
    /// <summary>
    /// Null by default and then not written; a pushed change without a work arrives with this left
    /// null.
    /// </summary>
    private AllStarProto.sOpus _opus = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sOpus opus
    {
      get { return _opus; }
      set { _opus = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a used template.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNotifyTemplateReq")]
  public class sNotifyTemplateReq : global::ProtoBuf.IExtensible
  {
    public sNotifyTemplateReq() {}
    
    /// <summary>
    /// Every field of this report is optional on its own; an unset id reads as 0 and is not written
    /// unless idSpecified is true.
    /// </summary>
    private int? _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    /// <summary>
    /// A missing name reads as ""; nameSpecified separates "not reported" from an empty name, and
    /// setting it true on a null name stores "" as present.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Optional int; null is omitted and reads as 0.
    /// </summary>
    private int? _kind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_kind == null)) _kind = value ? this.kind : (int?)null; }
    }
    private bool ShouldSerializekind() { return kindSpecified; }
    private void Resetkind() { kindSpecified = false; }

    /// <summary>
    /// Handled like name: an unset edit reads as "" and is written only once assigned or marked
    /// specified.
    /// </summary>
    private string _edit;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string edit
    {
      get { return _edit ?? ""; }
      set { _edit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool editSpecified
    {
      get { return _edit != null; }
      set { if (value == (_edit == null)) _edit = value ? this.edit : null; }
    }
    private bool ShouldSerializeedit() { return editSpecified; }
    private void Resetedit() { editSpecified = false; }

    /// <summary>
    /// Optional flag; left null it is skipped, and an explicit false is still sent.
    /// </summary>
    private bool? _sound;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sound", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool sound
    {
      get { return _sound ?? default(bool); }
      set { _sound = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool soundSpecified
    {
      get { return _sound != null; }
      set { if (value == (_sound == null)) _sound = value ? this.sound : (bool?)null; }
    }
    private bool ShouldSerializesound() { return soundSpecified; }
    private void Resetsound() { soundSpecified = false; }

    /// <summary>
    /// Here image is a nullable bool, while the AR image report below uses a string field of the
    /// same name.
    /// </summary>
    private bool? _image;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool image
    {
      get { return _image ?? default(bool); }
      set { _image = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool imageSpecified
    {
      get { return _image != null; }
      set { if (value == (_image == null)) _image = value ? this.image : (bool?)null; }
    }
    private bool ShouldSerializeimage() { return imageSpecified; }
    private void Resetimage() { imageSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a template that is ready.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNotifyReadyTemplateReq")]
  public class sNotifyReadyTemplateReq : global::ProtoBuf.IExtensible
  {
    public sNotifyReadyTemplateReq() {}
    
    /// <summary>
    /// Same handling as the id of the template report: optional, read as 0 when absent.
    /// </summary>
    private int? _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    /// <summary>
    /// Optional string; an absent name reads as "" and is not written.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a shown AR image.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNotifyArShowImageReq")]
  public class sNotifyArShowImageReq : global::ProtoBuf.IExtensible
  {
    public sNotifyArShowImageReq() {}
    
    /// <summary>
    /// The three strings of this report are each optional and read as "" when absent, so check the
    /// Specified properties to know which were sent.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified
    {
      get { return _title != null; }
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// A string here, unlike the bool image in the template report; null is not written and reads
    /// back as "".
    /// </summary>
    private string _image;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string image
    {
      get { return _image ?? ""; }
      set { _image = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool imageSpecified
    {
      get { return _image != null; }
      set { if (value == (_image == null)) _image = value ? this.image : null; }
    }
    private bool ShouldSerializeimage() { return imageSpecified; }
    private void Resetimage() { imageSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports the download of a star title.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sNotifyDownStarTitleReq")]
  public class sNotifyDownStarTitleReq : global::ProtoBuf.IExtensible
  {
    public sNotifyDownStarTitleReq() {}
    
    /// <summary>
    /// Optional; absent reads as "".
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified
    {
      get { return _title != null; }
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// Null means no download result was reported; read through downOk that looks like a failure,
    /// so downOkSpecified must be checked first.
    /// </summary>
    private bool? _downOk;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"downOk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool downOk
    {
      get { return _downOk ?? default(bool); }
      set { _downOk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool downOkSpecified
    {
      get { return _downOk != null; }
      set { if (value == (_downOk == null)) _downOk = value ? this.downOk : (bool?)null; }
    }
    private bool ShouldSerializedownOk() { return downOkSpecified; }
    private void ResetdownOk() { downOkSpecified = false; }

    /// <summary>
    /// Separate from downOk, so the report can carry either result alone; an unset value reads as
    /// false.
    /// </summary>
    private bool? _unZipOk;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unZipOk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool unZipOk
    {
      get { return _unZipOk ?? default(bool); }
      set { _unZipOk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unZipOkSpecified
    {
      get { return _unZipOk != null; }
      set { if (value == (_unZipOk == null)) _unZipOk = value ? this.unZipOk : (bool?)null; }
    }
    private bool ShouldSerializeunZipOk() { return unZipOkSpecified; }
    private void ResetunZipOk() { unZipOkSpecified = false; }

    /// <summary>
    /// Holds fields this class does not declare, so resending a decoded report keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
