/*
 * Message classes for the event, draw and album exchanges, each mapped by protobuf-net attributes
 * to a wire message named in its ProtoContract. Every request that carries fields marks each of
 * them IsRequired, so each value is written, zero and false included. Responses carry an optional
 * nested sFeast or sAlbum, repeated lists created once per instance and filled in place, or both.
 * The optional isTrip flag keeps a nullable backing field so that a missing value and an explicit
 * false stay apart. Each class keeps an extension slot in which protobuf-net stores fields it does
 * not recognise, so they survive a read and a rewrite. Instances share no state, and no call order
 * is required.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
  /// <summary>
  /// Asks for the events; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetFeastsReq")]
  public class sGetFeastsReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no fields and nothing in the extension slot, an instance encodes to zero bytes, so the
    /// type of the message cannot be recovered from its body alone.
    /// </summary>
    public sGetFeastsReq() {}
    

    /// <summary>
    /// Starts null and is filled by protobuf-net only when the reader meets a field number this
    /// class does not declare. Those unknown fields are held here and written back when the
    /// instance is serialized again, so fields from a sender that declares more of them are not
    /// dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it is reached only through an IExtensible reference. Passing
    /// createIfMissing false leaves the field untouched and can return null; true allocates the
    /// storage on first use, and the ref argument lets the library store that new object in this
    /// instance's field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The events of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetFeastsResp")]
  public class sGetFeastsResp : global::ProtoBuf.IExtensible
  {
    public sGetFeastsResp() {}
    
    /// <summary>
    /// Created once and never replaced, so feasts is never null. Reading a message adds one sFeast
    /// per occurrence of field 1, and reading into an instance that already holds items appends to
    /// them rather than replacing them. An empty list writes nothing, so an empty reply and one
    /// that left the field out decode the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sFeast> _feasts = new global::System.Collections.Generic.List<AllStarProto.sFeast>();
    [global::ProtoBuf.ProtoMember(1, Name=@"feasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sFeast> feasts
    {
      get { return _feasts; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Takes part in an event.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sDoFeastReq")]
  public class sDoFeastReq : global::ProtoBuf.IExtensible
  {
    public sDoFeastReq() {}
    
    /// <summary>
    /// Plain int with no nullable backing: a new request holds 0, and that 0 is still sent because
    /// IsRequired makes the writer emit the field whatever its value. TwosComplement is the
    /// ordinary varint, so kind 5 becomes the two bytes 08 05, while any negative kind takes ten
    /// bytes for the value.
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
  /// The event taken part in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sDoFeastResp")]
  public class sDoFeastResp : global::ProtoBuf.IExtensible
  {
    public sDoFeastResp() {}
    
    /// <summary>
    /// Null until set, and protobuf-net writes nothing for a null message field, so a reader of a
    /// reply without field 1 gets feast null and must check it before use.
    /// </summary>
    private AllStarProto.sFeast _feast = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sFeast feast
    {
      get { return _feast; }
      set { _feast = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Takes the award of an event.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardFeastReq")]
  public class sAwardFeastReq : global::ProtoBuf.IExtensible
  {
    public sAwardFeastReq() {}
    
    private int _kind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    /// <summary>
    /// Second required field. Both fields are always written, so kind 3 with done 0 encodes as 08
    /// 03 10 00: tag byte 0x08 for field 1 and 0x10 for field 2, each followed by its varint value.
    /// </summary>
    private int _done;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int done
    {
      get { return _done; }
      set { _done = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The event, its awards and the draw weights.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardFeastResp")]
  public class sAwardFeastResp : global::ProtoBuf.IExtensible
  {
    public sAwardFeastResp() {}
    
    private AllStarProto.sFeast _feast = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sFeast feast
    {
      get { return _feast; }
      set { _feast = value; }
    }
    /// <summary>
    /// The nullable backing keeps three states: null (not sent), false and true. The isTrip getter
    /// folds null into false, so callers that need to know whether the flag arrived must read
    /// isTripSpecified instead.
    /// </summary>
    private bool? _isTrip;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isTrip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isTrip
    {
      get { return _isTrip ?? default(bool); }
      set { _isTrip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isTripSpecified
    {
      get { return _isTrip != null; }
      // Changes the backing field only when the requested state differs from the current one.
      // Trace: with _isTrip null, setting true makes both sides true, so _isTrip becomes
      // this.isTrip, which is false; with _isTrip true, setting true compares true with false and
      // does nothing; setting false on a set value compares false with false and clears it to
      // null. Assigning isTrip directly is the other way to mark it present.
      set { if (value == (_isTrip == null)) _isTrip = value ? this.isTrip : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net looks for ShouldSerialize followed by the member name and skips the field when
    /// it returns false, so an explicit false is written as 10 00 while an unset flag writes no
    /// bytes.
    /// </summary>
    private bool ShouldSerializeisTrip() { return isTripSpecified; }
    /// <summary>
    /// Reset followed by the member name is the matching convention for returning a member to its
    /// unset state; here it clears the backing field to null through the Specified setter.
    /// </summary>
    private void ResetisTrip() { isTripSpecified = false; }

    /// <summary>
    /// Same read-only list shape as feasts: never null, and filled by appending one sProbStuffs per
    /// occurrence of field 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sProbStuffs> _award = new global::System.Collections.Generic.List<AllStarProto.sProbStuffs>();
    [global::ProtoBuf.ProtoMember(3, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sProbStuffs> award
    {
      get { return _award; }
    }
    /// <summary>
    /// Not marked IsPacked, so each entry is written with its own tag: the list 10, 20 becomes 20
    /// 0A 20 14. Nothing here ties its length or order to award, so a consumer pairing the two by
    /// index has to check both counts first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _weight9 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"weight9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> weight9
    {
      get { return _weight9; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when an event changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetFeastResp")]
  public class sSetFeastResp : global::ProtoBuf.IExtensible
  {
    public sSetFeastResp() {}
    
    private AllStarProto.sFeast _feast = null;
    /// <summary>
    /// Same field number and type as the feast field of sDoFeastResp and sAwardFeastResp, so a
    /// payload of one decodes as any of them; which class is used depends only on which type the
    /// bytes are read into.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sFeast feast
    {
      get { return _feast; }
      set { _feast = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Draws awards.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sTripReq")]
  public class sTripReq : global::ProtoBuf.IExtensible
  {
    public sTripReq() {}
    
    /// <summary>
    /// Both cid and num are required ints, so a request built without setting num still sends num 0
    /// rather than leaving it out.
    /// </summary>
    private int _cid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The drawn awards and the draw weights.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sTripResp")]
  public class sTripResp : global::ProtoBuf.IExtensible
  {
    public sTripResp() {}
    
    /// <summary>
    /// award and weight9 sit on tags 1 and 2 here, while sAwardFeastResp puts the same-named lists
    /// on tags 3 and 4, so the encoded bytes of one class do not fill the lists of the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sProbStuffs> _award = new global::System.Collections.Generic.List<AllStarProto.sProbStuffs>();
    [global::ProtoBuf.ProtoMember(1, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sProbStuffs> award
    {
      get { return _award; }
    }
    private readonly global::System.Collections.Generic.List<int> _weight9 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"weight9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> weight9
    {
      get { return _weight9; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the albums; carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAlbumReq")]
  public class sGetAlbumReq : global::ProtoBuf.IExtensible
  {
    public sGetAlbumReq() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The albums of the role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sGetAlbumResp")]
  public class sGetAlbumResp : global::ProtoBuf.IExtensible
  {
    public sGetAlbumResp() {}
    
    /// <summary>
    /// Filled by appending one sAlbum per occurrence of field 1; an empty list and an omitted field
    /// look the same to a reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllStarProto.sAlbum> _albums = new global::System.Collections.Generic.List<AllStarProto.sAlbum>();
    [global::ProtoBuf.ProtoMember(1, Name=@"albums", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllStarProto.sAlbum> albums
    {
      get { return _albums; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Takes the award of an album.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardAlbumReq")]
  public class sAwardAlbumReq : global::ProtoBuf.IExtensible
  {
    public sAwardAlbumReq() {}
    
    /// <summary>
    /// id is a long written as a plain varint: 1 becomes 08 01, and the full 64-bit range is kept,
    /// unlike the int kind used by the feast requests.
    /// </summary>
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The album whose award was taken.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardAlbumResp")]
  public class sAwardAlbumResp : global::ProtoBuf.IExtensible
  {
    public sAwardAlbumResp() {}
    
    private AllStarProto.sAlbum _album = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sAlbum album
    {
      get { return _album; }
      set { _album = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Repairs an album.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRepairAlbumReq")]
  public class sRepairAlbumReq : global::ProtoBuf.IExtensible
  {
    public sRepairAlbumReq() {}
    
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Required bool, written as 10 00 for false and 10 01 for true; a default-constructed request
    /// therefore sends ok false rather than an absent field.
    /// </summary>
    private bool _ok;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ok
    {
      get { return _ok; }
      set { _ok = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The repaired album.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRepairAlbumResp")]
  public class sRepairAlbumResp : global::ProtoBuf.IExtensible
  {
    public sRepairAlbumResp() {}
    
    /// <summary>
    /// Null when the reply carries no field 1, so readers must test album before use.
    /// </summary>
    private AllStarProto.sAlbum _album = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sAlbum album
    {
      get { return _album; }
      set { _album = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pushed by the server when an album changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSetAlbumResp")]
  public class sSetAlbumResp : global::ProtoBuf.IExtensible
  {
    public sSetAlbumResp() {}
    
    /// <summary>
    /// Same wire shape as sAwardAlbumResp and sRepairAlbumResp, one optional sAlbum on tag 1, so
    /// their payloads decode into one another unchanged.
    /// </summary>
    private AllStarProto.sAlbum _album = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllStarProto.sAlbum album
    {
      get { return _album; }
      set { _album = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
