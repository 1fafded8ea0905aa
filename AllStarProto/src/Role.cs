/*
 * Defines protobuf-net contracts for role records: sCRole is one record and sCRoles is a versioned
 * container holding a list of them. Each property wraps a private field and is mapped to a fixed
 * protobuf field number by ProtoMember, so the serializer reads and writes the properties
 * directly. In sCRole, fourteen members are required and one, suitid, is optional, with its
 * presence tracked through a nullable backing field. Both classes keep wire fields they do not
 * recognise in an extension object, so those fields can be written back out after a read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// One role record. The numbers in the ProtoMember attributes, not the property names, identify
  /// the fields on the wire, so renaming a property keeps old data readable while renumbering a
  /// field breaks it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCRole")]
  public class sCRole : global::ProtoBuf.IExtensible
  {
    public sCRole() {}
    
    private int _id;
    /// <summary>
    /// TwosComplement is the plain varint encoding, so a small positive id such as 5 takes one byte
    /// but any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    /// <summary>
    /// The required string members use the Default format, which writes them as length-prefixed
    /// UTF-8; unlike the optional members, they carry no Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _icon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    private string _bundlename;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bundlename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bundlename
    {
      get { return _bundlename; }
      set { _bundlename = value; }
    }
    private string _assetname;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"assetname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assetname
    {
      get { return _assetname; }
      set { _assetname = value; }
    }
    private string _facename;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"facename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facename
    {
      get { return _facename; }
      set { _facename = value; }
    }
    private string _eyesname;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"eyesname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eyesname
    {
      get { return _eyesname; }
      set { _eyesname = value; }
    }
    private int _hairid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"hairid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hairid
    {
      get { return _hairid; }
      set { _hairid = value; }
    }
    private int _topid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"topid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int topid
    {
      get { return _topid; }
      set { _topid = value; }
    }
    private int _gloveid;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"gloveid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gloveid
    {
      get { return _gloveid; }
      set { _gloveid = value; }
    }
    private int _pantsid;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"pantsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pantsid
    {
      get { return _pantsid; }
      set { _pantsid = value; }
    }
    private int _shoeid;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"shoeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shoeid
    {
      get { return _shoeid; }
      set { _shoeid = value; }
    }
    private int? _suitid;
    /// <summary>
    /// Optional member: the nullable field records whether a value was read or assigned, while the
    /// int property hides that and reads 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"suitid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int suitid
    {
      get { return _suitid ?? default(int); }
      set { _suitid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suitidSpecified
    {
      get { return _suitid != null; }
      // Changes presence only when the requested state differs from the current one; on a fresh
      // object, setting true stores 0 so suitid is now written as 0, and setting false clears the
      // value.
      set { if (value == (_suitid == null)) _suitid = value ? this.suitid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize methods to decide whether to write the member, so an
    /// unset suitid is omitted; explicitly assigning 0 makes it present and written.
    /// </summary>
    private bool ShouldSerializesuitid() { return suitidSpecified; }
    private void Resetsuitid() { suitidSpecified = false; }

    private string _desc;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Created lazily by GetExtensionObject when createIfMissing is true, and it holds unrecognised
    /// fields from deserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCRoles")]
  public class sCRoles : global::ProtoBuf.IExtensible
  {
    public sCRoles() {}
    
    private int _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Readonly list with only a getter: deserialization appends items to this existing instance,
    /// and an empty list writes nothing for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sCRole> _datas = new global::System.Collections.Generic.List<AllStarProto.sCRole>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sCRole> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
