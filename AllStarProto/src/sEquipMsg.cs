/*
 * Holds the protobuf-net message contracts for reading, buying, putting on and taking off
 * equipment, and for reading the equipment a role wears. Requests carry an integer key (part, cid
 * or roleid) that is marked required, and most also carry an isSuit flag. Responses carry either a
 * single sEquip or a list of them. Whether an optional field was sent is tracked by a nullable
 * backing field and a matching *Specified property. The ProtoMember field numbers, not the
 * property names, identify each value on the wire. The classes share no state, so each instance is
 * filled and handed to the serializer on its own.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Asks for the equipment of one part.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetEquipsReq")]
  public class sGetEquipsReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds each instance through this parameterless constructor before it fills the
    /// members, so removing it breaks reading.
    /// </summary>
    public sGetEquipsReq() {}
    
    /// <summary>
    /// part is a required field. It is a plain int with no presence flag, so it is always written,
    /// including when it is 0.
    /// </summary>
    private int _part;
    /// <summary>
    /// TwosComplement encodes part as a plain varint. For example, 3 takes one byte after the tag,
    /// while -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int part
    {
      get { return _part; }
      set { _part = value; }
    }
    /// <summary>
    /// isSuit is required in this request, so false is written as an explicit 0 byte rather than
    /// being left out.
    /// </summary>
    private bool _isSuit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuit
    {
      get { return _isSuit; }
      set { _isSuit = value; }
    }

    /// <summary>
    /// Holds fields read from the wire that match no member here. It is created only when something
    /// asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store on demand and otherwise
    /// returns the current one, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The equipment of one part.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetEquipsResp")]
  public class sGetEquipsResp : global::ProtoBuf.IExtensible
  {
    public sGetEquipsResp() {}
    
    /// <summary>
    /// A null value here means the field was absent on the wire or never set. Any assigned value, 0
    /// included, counts as present.
    /// </summary>
    private int? _part;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int part
    {
      // The getter maps absent to 0, so reading part alone cannot tell "absent" from "0". Use
      // partSpecified to tell them apart.
      get { return _part ?? default(int); }
      set { _part = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool partSpecified
    {
      get { return _part != null; }
      // The setter acts only when the requested state differs from the current one. For example,
      // setting true while null stores this.part, which is 0, so 0 gets written. Setting false
      // while holding 7 stores null. Setting true while holding 7 leaves the 7 unchanged.
      set { if (value == (_part == null)) _part = value ? this.part : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write part, so
    /// an unset part produces no bytes.
    /// </summary>
    private bool ShouldSerializepart() { return partSpecified; }
    /// <summary>
    /// Reset plus the member name clears part back to absent through partSpecified.
    /// </summary>
    private void Resetpart() { partSpecified = false; }

    /// <summary>
    /// isSuit is optional in this response, unlike in sGetEquipsReq. An unset isSuit is omitted
    /// from the output and reads back as false.
    /// </summary>
    private bool? _isSuit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuit
    {
      get { return _isSuit ?? default(bool); }
      set { _isSuit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuitSpecified
    {
      get { return _isSuit != null; }
      set { if (value == (_isSuit == null)) _isSuit = value ? this.isSuit : (bool?)null; }
    }
    private bool ShouldSerializeisSuit() { return isSuitSpecified; }
    private void ResetisSuit() { isSuitSpecified = false; }

    /// <summary>
    /// The list is created once and has no setter. Deserializing therefore appends into it, so it
    /// is never null. An empty list writes nothing, and each element goes out as its own field-3
    /// entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sEquip> _equips = new global::System.Collections.Generic.List<AllStarProto.sEquip>();
    [global::ProtoBuf.ProtoMember(3, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sEquip> equips
    {
      get { return _equips; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buys an equipment item or suit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBuyEquipReq")]
  public class sBuyEquipReq : global::ProtoBuf.IExtensible
  {
    public sBuyEquipReq() {}
    
    /// <summary>
    /// cid is required and always written. In this message it is paired with an optional isSuit at
    /// field 2.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// Same presence pattern as above. Assigning isSuit, even to false, makes it present, so false
    /// is then written explicitly.
    /// </summary>
    private bool? _isSuit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuit
    {
      get { return _isSuit ?? default(bool); }
      set { _isSuit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuitSpecified
    {
      get { return _isSuit != null; }
      // Setting isSuitSpecified to false throws away any stored flag. Setting it to true on a
      // fresh instance stores false.
      set { if (value == (_isSuit == null)) _isSuit = value ? this.isSuit : (bool?)null; }
    }
    private bool ShouldSerializeisSuit() { return isSuitSpecified; }
    private void ResetisSuit() { isSuitSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The bought equipment.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBuyEquipResp")]
  public class sBuyEquipResp : global::ProtoBuf.IExtensible
  {
    public sBuyEquipResp() {}
    
    /// <summary>
    /// A null equip is not written, and an absent field reads back as null. Callers must check for
    /// null before using it.
    /// </summary>
    private AllStarProto.sEquip _equip = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sEquip equip
    {
      get { return _equip; }
      set { _equip = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Puts on an equipment item or suit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sLoadEquipReq")]
  public class sLoadEquipReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This message has the same field numbers and types as sBuyEquipReq, so their bytes are
    /// identical. Only the message type chosen by the caller tells them apart.
    /// </summary>
    public sLoadEquipReq() {}
    
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// Optional flag. The getter returns false whether the field is absent or was sent as false.
    /// </summary>
    private bool? _isSuit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuit
    {
      get { return _isSuit ?? default(bool); }
      set { _isSuit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuitSpecified
    {
      get { return _isSuit != null; }
      set { if (value == (_isSuit == null)) _isSuit = value ? this.isSuit : (bool?)null; }
    }
    private bool ShouldSerializeisSuit() { return isSuitSpecified; }
    private void ResetisSuit() { isSuitSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The equipment after putting on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sLoadEquipResp")]
  public class sLoadEquipResp : global::ProtoBuf.IExtensible
  {
    public sLoadEquipResp() {}
    
    /// <summary>
    /// The equips list is at field 1 here, not field 3 as in sGetEquipsResp. It appends on read and
    /// is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sEquip> _equips = new global::System.Collections.Generic.List<AllStarProto.sEquip>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sEquip> equips
    {
      get { return _equips; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Takes off an equipment item or suit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sUnLoadEquipReq")]
  public class sUnLoadEquipReq : global::ProtoBuf.IExtensible
  {
    public sUnLoadEquipReq() {}
    
    /// <summary>
    /// Required cid, always written even when 0.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    /// <summary>
    /// Optional isSuit with the same three states as in the other requests: absent, false or true.
    /// </summary>
    private bool? _isSuit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuit
    {
      get { return _isSuit ?? default(bool); }
      set { _isSuit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuitSpecified
    {
      get { return _isSuit != null; }
      set { if (value == (_isSuit == null)) _isSuit = value ? this.isSuit : (bool?)null; }
    }
    private bool ShouldSerializeisSuit() { return isSuitSpecified; }
    private void ResetisSuit() { isSuitSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The taken-off equipment.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sUnLoadEquipResp")]
  public class sUnLoadEquipResp : global::ProtoBuf.IExtensible
  {
    public sUnLoadEquipResp() {}
    
    /// <summary>
    /// Holds one nested sEquip, or null when the field was not sent.
    /// </summary>
    private AllStarProto.sEquip _equip = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sEquip equip
    {
      get { return _equip; }
      set { _equip = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the worn equipment of a role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetRoleEquipReq")]
  public class sGetRoleEquipReq : global::ProtoBuf.IExtensible
  {
    public sGetRoleEquipReq() {}
    
    /// <summary>
    /// roleid is a required 64-bit value. As a TwosComplement varint, a positive id takes up to
    /// nine bytes after the tag and a negative one takes ten.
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
  /// The worn equipment of a role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetRoleEquipResp")]
  public class sGetRoleEquipResp : global::ProtoBuf.IExtensible
  {
    public sGetRoleEquipResp() {}
    
    /// <summary>
    /// The response repeats roleid as a required field, so it is always written, even when 0.
    /// </summary>
    private long _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    /// <summary>
    /// Field 2 list of sEquip. It is filled by appending during deserialization and is left empty
    /// when no entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sEquip> _equips = new global::System.Collections.Generic.List<AllStarProto.sEquip>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sEquip> equips
    {
      get { return _equips; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
