/*
 * Defines protobuf-net contracts for per-level role data: sCRoleLevel is one entry and
 * sCRoleLevels is a versioned container holding a list of entries. Only lv and exp are required;
 * the other ten members are optional ints, and each repeats one pattern: a nullable field, an int
 * property that reads 0 when unset, a Specified flag, and ShouldSerialize and Reset methods.
 * Because presence lives in the nullable field, a member explicitly set to 0 is written, while one
 * that was never set is omitted. Unknown wire fields are kept in each object's extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// One level entry; fields 1 and 2 are always written, fields 3 to 12 only when present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCRoleLevel")]
  public class sCRoleLevel : global::ProtoBuf.IExtensible
  {
    public sCRoleLevel() {}
    
    private int _lv;
    /// <summary>
    /// Required level number, encoded as a varint; negative values take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private long _exp;
    /// <summary>
    /// The only 64-bit member in the file; TwosComplement writes it as a varint, so a value such as
    /// 1000 takes two bytes, and a reader that maps field 2 to a 32-bit type would truncate large
    /// values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int? _talent;
    /// <summary>
    /// First optional member; reading talent from an entry without field 3 yields 0, so callers
    /// that must tell zero from absent have to check talentSpecified instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int talent
    {
      get { return _talent ?? default(int); }
      set { _talent = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool talentSpecified
    {
      get { return _talent != null; }
      // Acts only on a change of state: setting true when unset stores the current default 0,
      // setting false when set restores null, and any other call does nothing; the same logic
      // applies to every Specified setter below.
      set { if (value == (_talent == null)) _talent = value ? this.talent : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this before writing field 3, so talent is emitted only when the
    /// nullable field holds a value.
    /// </summary>
    private bool ShouldSerializetalent() { return talentSpecified; }
    /// <summary>
    /// Reset clears presence through the Specified setter, returning the member to its omitted
    /// state.
    /// </summary>
    private void Resettalent() { talentSpecified = false; }

    private int? _music;
    /// <summary>
    /// Field 4, with the same optional pattern as talent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int music
    {
      get { return _music ?? default(int); }
      set { _music = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool musicSpecified
    {
      get { return _music != null; }
      set { if (value == (_music == null)) _music = value ? this.music : (int?)null; }
    }
    private bool ShouldSerializemusic() { return musicSpecified; }
    private void Resetmusic() { musicSpecified = false; }

    private int? _acting;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"acting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int acting
    {
      get { return _acting ?? default(int); }
      set { _acting = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actingSpecified
    {
      get { return _acting != null; }
      set { if (value == (_acting == null)) _acting = value ? this.acting : (int?)null; }
    }
    private bool ShouldSerializeacting() { return actingSpecified; }
    private void Resetacting() { actingSpecified = false; }

    private int? _physique;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"physique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int physique
    {
      get { return _physique ?? default(int); }
      set { _physique = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool physiqueSpecified
    {
      get { return _physique != null; }
      set { if (value == (_physique == null)) _physique = value ? this.physique : (int?)null; }
    }
    private bool ShouldSerializephysique() { return physiqueSpecified; }
    private void Resetphysique() { physiqueSpecified = false; }

    private int? _look;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int look
    {
      get { return _look ?? default(int); }
      set { _look = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lookSpecified
    {
      get { return _look != null; }
      set { if (value == (_look == null)) _look = value ? this.look : (int?)null; }
    }
    private bool ShouldSerializelook() { return lookSpecified; }
    private void Resetlook() { lookSpecified = false; }

    private int? _rap;
    /// <summary>
    /// Field 8; like the other optional stats, assigning any value, including 0, makes it present
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rap
    {
      get { return _rap ?? default(int); }
      set { _rap = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rapSpecified
    {
      get { return _rap != null; }
      set { if (value == (_rap == null)) _rap = value ? this.rap : (int?)null; }
    }
    private bool ShouldSerializerap() { return rapSpecified; }
    private void Resetrap() { rapSpecified = false; }

    private int? _wit;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"wit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wit
    {
      get { return _wit ?? default(int); }
      set { _wit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool witSpecified
    {
      get { return _wit != null; }
      set { if (value == (_wit == null)) _wit = value ? this.wit : (int?)null; }
    }
    private bool ShouldSerializewit() { return witSpecified; }
    private void Resetwit() { witSpecified = false; }

    private int? _vit;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vit
    {
      get { return _vit ?? default(int); }
      set { _vit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vitSpecified
    {
      get { return _vit != null; }
      set { if (value == (_vit == null)) _vit = value ? this.vit : (int?)null; }
    }
    private bool ShouldSerializevit() { return vitSpecified; }
    private void Resetvit() { vitSpecified = false; }

    private int? _luck;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int luck
    {
      get { return _luck ?? default(int); }
      set { _luck = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool luckSpecified
    {
      get { return _luck != null; }
      set { if (value == (_luck == null)) _luck = value ? this.luck : (int?)null; }
    }
    private bool ShouldSerializeluck() { return luckSpecified; }
    private void Resetluck() { luckSpecified = false; }

    private int? _repute;
    /// <summary>
    /// Field 12, the last optional member; adding a member after it needs a new, unused field
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"repute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int repute
    {
      get { return _repute ?? default(int); }
      set { _repute = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reputeSpecified
    {
      get { return _repute != null; }
      set { if (value == (_repute == null)) _repute = value ? this.repute : (int?)null; }
    }
    private bool ShouldSerializerepute() { return reputeSpecified; }
    private void Resetrepute() { reputeSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire that match none of the numbers 1 to 12; it is created only
    /// on request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Versioned container for level entries; version is required and always written, even when it is
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCRoleLevels")]
  public class sCRoleLevels : global::ProtoBuf.IExtensible
  {
    public sCRoleLevels() {}
    
    private int _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// List entries are written in order as repeated field 2; deserialization appends to this list,
    /// so reading into an object that already holds entries keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sCRoleLevel> _datas = new global::System.Collections.Generic.List<AllStarProto.sCRoleLevel>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sCRoleLevel> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
