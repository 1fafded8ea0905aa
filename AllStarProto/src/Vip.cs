/*
 * Defines protobuf-net contracts for VIP records: sCVip is one record and sCVips is a versioned
 * container holding a list of them. The first six members of sCVip are required; the rest are
 * optional and come in three forms. Scalar and string members use a nullable or null field with a
 * Specified flag, while the two message-typed members are plain references whose null means
 * absent. The int getters read 0 when unset, the strings read an empty string and the bools read
 * false, so presence has to be checked through the Specified flags or a null test. Unrecognised
 * wire fields go to the extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// One VIP record; the required fields are 1 to 6 and the optional ones are 7 to 14.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCVip")]
  public class sCVip : global::ProtoBuf.IExtensible
  {
    public sCVip() {}
    
    private int _lv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private string _name;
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
    private int _day;
    /// <summary>
    /// Required ints use varint encoding; a day or pay value of 300 takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private int _pay;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pay
    {
      get { return _pay; }
      set { _pay = value; }
    }
    private string _desc;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private string _quotastr;
    /// <summary>
    /// Optional string: the getter turns null into an empty string, so an empty quotastr can mean
    /// absent or an explicit empty value, and only quotastrSpecified tells the two apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"quotastr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string quotastr
    {
      get { return _quotastr ?? ""; }
      set { _quotastr = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool quotastrSpecified
    {
      get { return _quotastr != null; }
      // Setting true on an unset value stores an empty string, so an empty string field is then
      // written; setting false stores null and omits it.
      set { if (value == (_quotastr == null)) _quotastr = value ? this.quotastr : null; }
    }
    private bool ShouldSerializequotastr() { return quotastrSpecified; }
    private void Resetquotastr() { quotastrSpecified = false; }

    /// <summary>
    /// Message-typed member with no Specified flag: null means absent, and DefaultValue(null) marks
    /// null as the default, so nothing is written for field 8 until an instance is assigned.
    /// </summary>
    private AllStarProto.sAddQuota _addquota = null;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"addquota", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sAddQuota addquota
    {
      get { return _addquota; }
      set { _addquota = value; }
    }
    private int? _addexp;
    /// <summary>
    /// Optional int; an assigned 0 is written, while an unset value is skipped and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"addexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addexp
    {
      get { return _addexp ?? default(int); }
      set { _addexp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addexpSpecified
    {
      get { return _addexp != null; }
      set { if (value == (_addexp == null)) _addexp = value ? this.addexp : (int?)null; }
    }
    private bool ShouldSerializeaddexp() { return addexpSpecified; }
    private void Resetaddexp() { addexpSpecified = false; }

    private int? _addgold;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"addgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addgold
    {
      get { return _addgold ?? default(int); }
      set { _addgold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addgoldSpecified
    {
      get { return _addgold != null; }
      set { if (value == (_addgold == null)) _addgold = value ? this.addgold : (int?)null; }
    }
    private bool ShouldSerializeaddgold() { return addgoldSpecified; }
    private void Resetaddgold() { addgoldSpecified = false; }

    /// <summary>
    /// Optional string following the same presence rules as quotastr.
    /// </summary>
    private string _addattrstr;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"addattrstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string addattrstr
    {
      get { return _addattrstr ?? ""; }
      set { _addattrstr = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addattrstrSpecified
    {
      get { return _addattrstr != null; }
      set { if (value == (_addattrstr == null)) _addattrstr = value ? this.addattrstr : null; }
    }
    private bool ShouldSerializeaddattrstr() { return addattrstrSpecified; }
    private void Resetaddattrstr() { addattrstrSpecified = false; }

    /// <summary>
    /// Same reference pattern as addquota: null leaves field 12 out of the output.
    /// </summary>
    private AllStarProto.sAttr _addattr = null;
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"addattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sAttr addattr
    {
      get { return _addattr; }
      set { _addattr = value; }
    }
    private bool? _skill2;
    /// <summary>
    /// Optional bool; the getter reads false when unset, so an explicit false and a missing value
    /// look the same unless skill2Specified is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"skill2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool skill2
    {
      get { return _skill2 ?? default(bool); }
      set { _skill2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skill2Specified
    {
      get { return _skill2 != null; }
      // Setting true on an unset flag stores false as an explicit value, so field 13 is then
      // written as false.
      set { if (value == (_skill2 == null)) _skill2 = value ? this.skill2 : (bool?)null; }
    }
    private bool ShouldSerializeskill2() { return skill2Specified; }
    private void Resetskill2() { skill2Specified = false; }

    private bool? _skill3;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"skill3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool skill3
    {
      get { return _skill3 ?? default(bool); }
      set { _skill3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skill3Specified
    {
      get { return _skill3 != null; }
      set { if (value == (_skill3 == null)) _skill3 = value ? this.skill3 : (bool?)null; }
    }
    private bool ShouldSerializeskill3() { return skill3Specified; }
    private void Resetskill3() { skill3Specified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Versioned container for VIP records; version is required and always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCVips")]
  public class sCVips : global::ProtoBuf.IExtensible
  {
    public sCVips() {}
    
    private int _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Readonly list exposed through a getter only; deserialization fills this instance and an
    /// empty list contributes nothing to the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sCVip> _datas = new global::System.Collections.Generic.List<AllStarProto.sCVip>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sCVip> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
