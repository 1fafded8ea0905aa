/*
 * Message classes for star listings, star tags, per-star lists of sAllStarArZip, the role's title
 * slots, the scene table and a guide step value, all mapped to protobuf wire messages by
 * protobuf-net attributes. Almost every scalar is optional: it is kept in a nullable field or a
 * string that may be null, the public getter hides absence by returning 0, false or the empty
 * string, and a paired Specified property with ShouldSerialize and Reset methods tells
 * protobuf-net whether to write it. Only sCArScenes.version and sSetGuildReq.guid are required and
 * always written. Lists are read-only references filled in place. Several request and response
 * pairs number same-named fields differently, so matching is by tag number, never by name.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// One star of the AR star list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAllStarInfo")]
  public class sAllStarInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All eight fields are optional, so a freshly built instance encodes to zero bytes; each field
    /// is written only after its setter or its Specified property has marked it present.
    /// </summary>
    public sAllStarInfo() {}
    
    /// <summary>
    /// The nullable backing separates "not sent" from 0. Setting id to 0 makes idSpecified true and
    /// writes 08 00; leaving it unset writes nothing, yet the id getter returns 0 in both cases.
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
      // Toggles presence without touching a value already stored. Trace: with id unset,
      // idSpecified true compares true with (_id == null), also true, so _id becomes this.id, that
      // is 0. Setting idSpecified false afterwards compares false with false, so _id goes back to
      // null. Setting the same state twice leaves it unchanged.
      set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeid before writing field 1 and skips the field when it
    /// returns false.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Clears id to null through the idSpecified setter, so after a reset the getter reads 0 and
    /// nothing is written.
    /// </summary>
    private void Resetid() { idSpecified = false; }

    /// <summary>
    /// A null backing string means absent. The getter turns null into the empty string, so name
    /// never returns null, but an empty name that was sent and one that was not look alike unless
    /// nameSpecified is read.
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
      // For strings the same toggle stores this.name when switching on, which is the empty string,
      // so nameSpecified true on an unset name sends field 2 as the two bytes 12 00. Assigning
      // null to name marks it absent again.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _desc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc ?? ""; }
      set { _desc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descSpecified
    {
      get { return _desc != null; }
      set { if (value == (_desc == null)) _desc = value ? this.desc : null; }
    }
    private bool ShouldSerializedesc() { return descSpecified; }
    private void Resetdesc() { descSpecified = false; }

    /// <summary>
    /// icon and folder are plain optional strings; nothing in this class checks their content, so
    /// any value set is passed through as it stands.
    /// </summary>
    private string _icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon
    {
      get { return _icon ?? ""; }
      set { _icon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool iconSpecified
    {
      get { return _icon != null; }
      set { if (value == (_icon == null)) _icon = value ? this.icon : null; }
    }
    private bool ShouldSerializeicon() { return iconSpecified; }
    private void Reseticon() { iconSpecified = false; }

    private string _folder;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"folder", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string folder
    {
      get { return _folder ?? ""; }
      set { _folder = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool folderSpecified
    {
      get { return _folder != null; }
      set { if (value == (_folder == null)) _folder = value ? this.folder : null; }
    }
    private bool ShouldSerializefolder() { return folderSpecified; }
    private void Resetfolder() { folderSpecified = false; }

    /// <summary>
    /// hot and order follow the id pattern with int instead of long; a negative value in either
    /// takes ten bytes, because TwosComplement writes negative numbers as sign-extended varints.
    /// </summary>
    private int? _hot;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hot
    {
      get { return _hot ?? default(int); }
      set { _hot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hotSpecified
    {
      get { return _hot != null; }
      set { if (value == (_hot == null)) _hot = value ? this.hot : (int?)null; }
    }
    private bool ShouldSerializehot() { return hotSpecified; }
    private void Resethot() { hotSpecified = false; }

    /// <summary>
    /// Entries without order report 0 from the getter, so a sort on order puts them together with
    /// entries that really sent 0.
    /// </summary>
    private int? _order;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order ?? default(int); }
      set { _order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderSpecified
    {
      get { return _order != null; }
      set { if (value == (_order == null)) _order = value ? this.order : (int?)null; }
    }
    private bool ShouldSerializeorder() { return orderSpecified; }
    private void Resetorder() { orderSpecified = false; }

    /// <summary>
    /// tag is the highest declared field, number 8; any incoming field whose number is outside 1 to
    /// 8 lands in the extension slot rather than in a property.
    /// </summary>
    private string _tag;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tag
    {
      get { return _tag ?? ""; }
      set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return _tag != null; }
      set { if (value == (_tag == null)) _tag = value ? this.tag : null; }
    }
    private bool ShouldSerializetag() { return tagSpecified; }
    private void Resettag() { tagSpecified = false; }

    /// <summary>
    /// Lazily created store for unknown fields; it keeps them through a read and a later write, and
    /// stays null when every incoming field is a declared one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a page of stars, by name or tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAllStarReq")]
  public class sGetAllStarReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field is optional, so the receiver can see which of begin, num, name and tag were set;
    /// nothing in this class stops a sender from setting name and tag together, or neither.
    /// </summary>
    public sGetAllStarReq() {}
    
    /// <summary>
    /// begin and num read back as 0 when absent. Setting begin to 0 explicitly still sends 08 00,
    /// which a receiver can tell apart from a request that left begin out.
    /// </summary>
    private int? _begin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int begin
    {
      get { return _begin ?? default(int); }
      set { _begin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool beginSpecified
    {
      get { return _begin != null; }
      // beginSpecified true on an unset begin stores 0, which is then written; to send a nonzero
      // start, assign begin directly, which marks it present by itself.
      set { if (value == (_begin == null)) _begin = value ? this.begin : (int?)null; }
    }
    private bool ShouldSerializebegin() { return beginSpecified; }
    private void Resetbegin() { beginSpecified = false; }

    private int? _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified
    {
      get { return _num != null; }
      // After num = 20, setting numSpecified false clears the value to null, and setting it true
      // again stores 0, so the earlier 20 is lost.
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }

    /// <summary>
    /// name and tag fall back to the empty string when absent, so test nameSpecified or
    /// tagSpecified rather than comparing with an empty string.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

    private string _tag;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tag
    {
      get { return _tag ?? ""; }
      set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return _tag != null; }
      set { if (value == (_tag == null)) _tag = value ? this.tag : null; }
    }
    private bool ShouldSerializetag() { return tagSpecified; }
    private void Resettag() { tagSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A page of stars.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAllStarResp")]
  public class sGetAllStarResp : global::ProtoBuf.IExtensible
  {
    public sGetAllStarResp() {}
    
    /// <summary>
    /// Read-only list filled by appending one sAllStarInfo per occurrence of field 1; never null,
    /// and empty when the reply carries no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sAllStarInfo> _infos = new global::System.Collections.Generic.List<AllStarProto.sAllStarInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sAllStarInfo> infos
    {
      get { return _infos; }
    }
    /// <summary>
    /// In this reply name is field 2 and num is field 3, the reverse of sGetAllStarReq, where num
    /// is 2 and name is 3. The two messages therefore cannot share encoded bytes, so copy values
    /// between them through the properties.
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
      // nameSpecified is the only way to tell whether field 2 arrived, since the getter returns
      // the empty string either way.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// num is optional here as in the request, so a reply without it reads 0; numSpecified shows
    /// whether the value was actually sent.
    /// </summary>
    private int? _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified
    {
      get { return _num != null; }
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the star tags; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAllStarTagReq")]
  public class sGetAllStarTagReq : global::ProtoBuf.IExtensible
  {
    public sGetAllStarTagReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The star tags and their icons.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAllStarTagResp")]
  public class sGetAllStarTagResp : global::ProtoBuf.IExtensible
  {
    public sGetAllStarTagResp() {}
    
    /// <summary>
    /// tags and iconUrls are two independent repeated string fields. The code keeps no link between
    /// them and their lengths can differ, so pairing tags[i] with iconUrls[i] needs a bounds check
    /// on both lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _tags = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tags
    {
      get { return _tags; }
    }
    /// <summary>
    /// Entries are written in list order, each as its own 0x12-tagged, length-prefixed record, and
    /// are read back in that same order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _iconUrls = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"iconUrls", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> iconUrls
    {
      get { return _iconUrls; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the packages of a star.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetStarTitleReq")]
  public class sGetStarTitleReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All four fields are optional, so the Specified flag of each of id, name, isStar and pass
    /// must be checked to know which ones the sender supplied.
    /// </summary>
    public sGetStarTitleReq() {}
    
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
      // idSpecified true without an assigned id sends id 0 as 08 00, which the receiver sees as a
      // present zero rather than a missing id.
      set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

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
    /// bool? keeps false and absent apart: isStar false is written as 18 00, an absent flag writes
    /// nothing, and the getter returns false for both.
    /// </summary>
    private bool? _isStar;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isStar
    {
      get { return _isStar ?? default(bool); }
      set { _isStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isStarSpecified
    {
      get { return _isStar != null; }
      set { if (value == (_isStar == null)) _isStar = value ? this.isStar : (bool?)null; }
    }
    private bool ShouldSerializeisStar() { return isStarSpecified; }
    private void ResetisStar() { isStarSpecified = false; }

    /// <summary>
    /// pass is a long on field 4, tag byte 0x20; an absent pass reads 0, so a real pass of 0 is
    /// only distinguishable through passSpecified.
    /// </summary>
    private long? _pass;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pass
    {
      get { return _pass ?? default(long); }
      set { _pass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passSpecified
    {
      get { return _pass != null; }
      // With pass 7 set, passSpecified false drops it to null and nothing is written for field 4;
      // passSpecified true afterwards restores 0, not 7.
      set { if (value == (_pass == null)) _pass = value ? this.pass : (long?)null; }
    }
    private bool ShouldSerializepass() { return passSpecified; }
    private void Resetpass() { passSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The packages of a star.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetStarTitleResp")]
  public class sGetStarTitleResp : global::ProtoBuf.IExtensible
  {
    public sGetStarTitleResp() {}
    
    /// <summary>
    /// The reply keeps id, name and isStar on the same field numbers and types as the request, 1 to
    /// 3, but puts the zips list on field 4 where the request has the long pass, so field 4 differs
    /// in wire type between the two messages.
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
      set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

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

    private bool? _isStar;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isStar
    {
      get { return _isStar ?? default(bool); }
      set { _isStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isStarSpecified
    {
      get { return _isStar != null; }
      set { if (value == (_isStar == null)) _isStar = value ? this.isStar : (bool?)null; }
    }
    private bool ShouldSerializeisStar() { return isStarSpecified; }
    private void ResetisStar() { isStarSpecified = false; }

    /// <summary>
    /// zips is a read-only list filled in place, one sAllStarArZip per occurrence of field 4; an
    /// empty list sends nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sAllStarArZip> _zips = new global::System.Collections.Generic.List<AllStarProto.sAllStarArZip>();
    [global::ProtoBuf.ProtoMember(4, Name=@"zips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sAllStarArZip> zips
    {
      get { return _zips; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One AR title slot of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRoleArInfo")]
  public class sRoleArInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Four optional fields describe one slot: order on 1, templateid on 2, pass on 3 and name on
    /// 4, each with the same nullable and Specified handling as the other classes here.
    /// </summary>
    public sRoleArInfo() {}
    
    /// <summary>
    /// order reads 0 when absent, so a slot numbered 0 and a slot without a number both report 0;
    /// orderSpecified separates them.
    /// </summary>
    private int? _order;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order ?? default(int); }
      set { _order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderSpecified
    {
      get { return _order != null; }
      set { if (value == (_order == null)) _order = value ? this.order : (int?)null; }
    }
    private bool ShouldSerializeorder() { return orderSpecified; }
    private void Resetorder() { orderSpecified = false; }

    /// <summary>
    /// templateid reads 0 when absent; templateidSpecified true on an unset slot stores 0 and sends
    /// 10 00.
    /// </summary>
    private int? _templateid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int templateid
    {
      get { return _templateid ?? default(int); }
      set { _templateid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool templateidSpecified
    {
      get { return _templateid != null; }
      set { if (value == (_templateid == null)) _templateid = value ? this.templateid : (int?)null; }
    }
    private bool ShouldSerializetemplateid() { return templateidSpecified; }
    private void Resettemplateid() { templateidSpecified = false; }

    /// <summary>
    /// pass is a long, and a negative pass takes ten bytes on the wire, the same as any negative
    /// int field here.
    /// </summary>
    private long? _pass;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pass
    {
      get { return _pass ?? default(long); }
      set { _pass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passSpecified
    {
      get { return _pass != null; }
      set { if (value == (_pass == null)) _pass = value ? this.pass : (long?)null; }
    }
    private bool ShouldSerializepass() { return passSpecified; }
    private void Resetpass() { passSpecified = false; }

    private string _name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// Asks for the AR title slots; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetTitleReq")]
  public class sGetTitleReq : global::ProtoBuf.IExtensible
  {
    public sGetTitleReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The AR title slots of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetTitleResp")]
  public class sGetTitleResp : global::ProtoBuf.IExtensible
  {
    public sGetTitleResp() {}
    
    /// <summary>
    /// One sRoleArInfo is appended per occurrence of field 1; the list is never null, and the code
    /// does not check for repeated order values across entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sRoleArInfo> _infos = new global::System.Collections.Generic.List<AllStarProto.sRoleArInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sRoleArInfo> infos
    {
      get { return _infos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Fills an AR title slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sUpLoadTitleReq")]
  public class sUpLoadTitleReq : global::ProtoBuf.IExtensible
  {
    public sUpLoadTitleReq() {}
    
    /// <summary>
    /// This request numbers the same-named fields differently from sRoleArInfo: pass 1, templateid
    /// 2, order 3, name 4 here, against order 1, templateid 2, pass 3, name 4 there. Bytes encoded
    /// from one type would decode into the other with order and pass swapped, so copy values
    /// property by property.
    /// </summary>
    private long? _pass;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pass
    {
      get { return _pass ?? default(long); }
      set { _pass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passSpecified
    {
      get { return _pass != null; }
      // passSpecified true on an unset pass stores 0, sent as 08 00 on field 1 here rather than on
      // field 3 as in sRoleArInfo.
      set { if (value == (_pass == null)) _pass = value ? this.pass : (long?)null; }
    }
    private bool ShouldSerializepass() { return passSpecified; }
    private void Resetpass() { passSpecified = false; }

    /// <summary>
    /// templateid is the only numeric field that keeps the same number, 2, in both this request and
    /// sRoleArInfo.
    /// </summary>
    private int? _templateid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int templateid
    {
      get { return _templateid ?? default(int); }
      set { _templateid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool templateidSpecified
    {
      get { return _templateid != null; }
      set { if (value == (_templateid == null)) _templateid = value ? this.templateid : (int?)null; }
    }
    private bool ShouldSerializetemplateid() { return templateidSpecified; }
    private void Resettemplateid() { templateidSpecified = false; }

    private int? _order;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order ?? default(int); }
      set { _order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderSpecified
    {
      get { return _order != null; }
      set { if (value == (_order == null)) _order = value ? this.order : (int?)null; }
    }
    private bool ShouldSerializeorder() { return orderSpecified; }
    private void Resetorder() { orderSpecified = false; }

    /// <summary>
    /// name sits on field 4 in both this request and sRoleArInfo; the getter returns the empty
    /// string when it was not set.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// The filled AR title slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sUpLoadTitleResp")]
  public class sUpLoadTitleResp : global::ProtoBuf.IExtensible
  {
    public sUpLoadTitleResp() {}
    
    /// <summary>
    /// info is null when the reply omits field 1; otherwise it is a full sRoleArInfo whose own
    /// Specified flags still need checking.
    /// </summary>
    private AllStarProto.sRoleArInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sRoleArInfo info
    {
      get { return _info; }
      set { _info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empties an AR title slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRemoveTitleReq")]
  public class sRemoveTitleReq : global::ProtoBuf.IExtensible
  {
    public sRemoveTitleReq() {}
    
    /// <summary>
    /// The only field is optional, so a request sent without order carries no bytes, and decoding
    /// it gives order 0 with orderSpecified false.
    /// </summary>
    private int? _order;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order ?? default(int); }
      set { _order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderSpecified
    {
      get { return _order != null; }
      // Setting orderSpecified true without assigning order selects 0 and sends 08 00, which the
      // receiver reads as a present slot number 0.
      set { if (value == (_order == null)) _order = value ? this.order : (int?)null; }
    }
    private bool ShouldSerializeorder() { return orderSpecified; }
    private void Resetorder() { orderSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The emptied slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRemoveTitleResp")]
  public class sRemoveTitleResp : global::ProtoBuf.IExtensible
  {
    public sRemoveTitleResp() {}
    
    /// <summary>
    /// The reply keeps order on field 1 with the same optional handling, so a reply and a request
    /// with equal order encode to the same bytes.
    /// </summary>
    private int? _order;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order ?? default(int); }
      set { _order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderSpecified
    {
      get { return _order != null; }
      set { if (value == (_order == null)) _order = value ? this.order : (int?)null; }
    }
    private bool ShouldSerializeorder() { return orderSpecified; }
    private void Resetorder() { orderSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One row of the AR scene table.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCArScene")]
  public class sCArScene : global::ProtoBuf.IExtensible
  {
    public sCArScene() {}
    
    /// <summary>
    /// id here is an int, whereas sAllStarInfo uses a long id; the code converts nothing between
    /// the two.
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
      // As with the other int? fields, turning idSpecified on stores 0 and turning it off returns
      // the value to null, discarding any id held before.
      set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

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
    /// desc and icon, like name, return the empty string when absent; only their Specified
    /// properties show whether the field was sent.
    /// </summary>
    private string _desc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc ?? ""; }
      set { _desc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descSpecified
    {
      get { return _desc != null; }
      set { if (value == (_desc == null)) _desc = value ? this.desc : null; }
    }
    private bool ShouldSerializedesc() { return descSpecified; }
    private void Resetdesc() { descSpecified = false; }

    private string _icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon
    {
      get { return _icon ?? ""; }
      set { _icon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool iconSpecified
    {
      get { return _icon != null; }
      set { if (value == (_icon == null)) _icon = value ? this.icon : null; }
    }
    private bool ShouldSerializeicon() { return iconSpecified; }
    private void Reseticon() { iconSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Root message for the AR scene table.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCArScenes")]
  public class sCArScenes : global::ProtoBuf.IExtensible
  {
    public sCArScenes() {}
    
    /// <summary>
    /// version is required, so it is always written, 0 included: a new instance with no rows still
    /// encodes as 08 00.
    /// </summary>
    private int _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// datas is filled by appending one sCArScene per occurrence of field 2. The code keeps no
    /// index by id, so duplicate ids can coexist, and a lookup by id has to scan the list or build
    /// its own map.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sCArScene> _datas = new global::System.Collections.Generic.List<AllStarProto.sCArScene>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sCArScene> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sets the guide step.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetGuildReq")]
  public class sSetGuildReq : global::ProtoBuf.IExtensible
  {
    public sSetGuildReq() {}
    
    /// <summary>
    /// Required int: guid is always sent, so leaving it unset sends 08 00 rather than omitting it.
    /// </summary>
    private int _guid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guid
    {
      get { return _guid; }
      set { _guid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The guide step.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetGuildResp")]
  public class sSetGuildResp : global::ProtoBuf.IExtensible
  {
    public sSetGuildResp() {}
    
    /// <summary>
    /// Unlike the request, the reply's guid is optional: an absent value reads 0, and only
    /// guidSpecified tells it apart from a sent 0.
    /// </summary>
    private int? _guid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guid
    {
      get { return _guid ?? default(int); }
      set { _guid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guidSpecified
    {
      get { return _guid != null; }
      // Same presence toggle as the other optional fields: on stores 0 when unset, off clears to
      // null, and repeating the current state changes nothing.
      set { if (value == (_guid == null)) _guid = value ? this.guid : (int?)null; }
    }
    private bool ShouldSerializeguid() { return guidSpecified; }
    private void Resetguid() { guidSpecified = false; }

    /// <summary>
    /// As in each class here, this slot holds fields outside the declared numbers so they are
    /// carried through a read and a rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
