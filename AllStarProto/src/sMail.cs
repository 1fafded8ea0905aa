/*
 * Defines the protobuf-net contracts for reading a role's mail, claiming a mail's award and
 * receiving a changed mail from the server. Each class only holds data, and each property's
 * ProtoMember tag fixes its field number on the wire, so renumbering a tag breaks the exchange
 * with the peer. The optional field keeps a nullable backing value with a paired Specified
 * property and private ShouldSerialize and Reset methods, which protobuf-net calls to decide
 * whether to write the field and how to clear it. Every class keeps an extension object so that
 * fields it does not recognise survive a read and a rewrite.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Asks for the mails; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetMailReq")]
  public class sGetMailReq : global::ProtoBuf.IExtensible
  {
    public sGetMailReq() {}
    

    /// <summary>
    /// Starts null; protobuf-net creates it through GetExtensionObject only when asked to, and uses
    /// it to hold fields whose numbers this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The mails of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetMailResp")]
  public class sGetMailResp : global::ProtoBuf.IExtensible
  {
    public sGetMailResp() {}
    
    /// <summary>
    /// The list is readonly and exposed only through a getter, so protobuf-net fills it by adding
    /// to this instance. An empty list writes nothing, which makes "no mails" and an absent field
    /// the same on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sMail> _mails = new global::System.Collections.Generic.List<AllStarProto.sMail>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sMail> mails
    {
      get { return _mails; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Takes the award of a mail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardMailReq")]
  public class sAwardMailReq : global::ProtoBuf.IExtensible
  {
    public sAwardMailReq() {}
    
    /// <summary>
    /// Marked required but, unlike the optional strings, it has no "" fallback in its getter, so an
    /// unset request reads back as null.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// Answer to sAwardMailReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardMailResp")]
  public class sAwardMailResp : global::ProtoBuf.IExtensible
  {
    public sAwardMailResp() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // A missing name reads as "", so callers must use nameSpecified to tell absent from an empty
      // name.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // name stores the getter's fallback, so the field becomes "" and counts as present; setting
      // false on a set name clears it to null; the other two cases change nothing.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when a mail changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetMailResp")]
  public class sSetMailResp : global::ProtoBuf.IExtensible
  {
    public sSetMailResp() {}
    
    /// <summary>
    /// With the default of null a missing mail is simply not written, and a reader must check for
    /// null before using it.
    /// </summary>
    private AllStarProto.sMail _mail = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sMail mail
    {
      get { return _mail; }
      set { _mail = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
