namespace AllStarProto
{
  /// <summary>
  /// Declares sOpus as a protobuf-net contract with eight optional fields numbered 1 to 8. The
  /// numbers in ProtoMember, not the property names, identify each field on the wire, so
  /// renumbering any of them makes earlier encoded data decode into the wrong properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sOpus")]
  public class sOpus : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each backing field is nullable so that null means the field is absent. Presence is kept only
    /// here, and the public properties and their *Specified flags read and write through these
    /// fields.
    /// </summary>
    private long? _id;
    private int? _cid;
    private long? _finishTime;
    private int? _grade;
    private int? _lv;
    private int? _score;
    private int? _price;
    private int? _selln;

    /// <summary>
    /// TwosComplement writes the value as a plain varint. For example, 300 takes two bytes (0xAC
    /// 0x02), while any negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
        // An absent field reads as 0, so the getter alone cannot tell "never set" from "set to 0";
        // idSpecified is what tells them apart.
        get { return _id ?? default(long); }
        // Assigning any value, including 0, marks the field present, so it will be written on
        // serialization.
        set { _id = value; }
    }
    /// <summary>
    /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
    /// property grids. The flag only mirrors whether _id is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
        get { return _id != null; }
        // The assignment runs only when the requested state differs from the current one. Setting
        // true while _id is null stores this.id, which is 0, so the field becomes present with
        // value 0. Setting false while a value is held clears it to null. Setting true while a
        // value is held changes nothing and keeps that value.
        set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;name&gt; by name, which is why it can be private.
    /// Returning false here leaves field 1 out of the encoded message.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Reset&lt;name&gt; follows the component-model naming pattern for restoring a default. Here
    /// it makes the field absent rather than storing 0.
    /// </summary>
    private void Resetid() { idSpecified = false; }

    /// <summary>
    /// cid and the remaining fields of sOpus repeat the pattern of id exactly, using int or long as
    /// declared; only the field numbers differ.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
        get { return _cid ?? default(int); }
        set { _cid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cidSpecified
    {
        get { return _cid != null; }
        set { if (value == (_cid == null)) _cid = value ? this.cid : (int?)null; }
    }
    private bool ShouldSerializecid() { return cidSpecified; }
    private void Resetcid() { cidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long finishTime
    {
        get { return _finishTime ?? default(long); }
        set { _finishTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool finishTimeSpecified
    {
        get { return _finishTime != null; }
        // For example, setting finishTimeSpecified = true on a fresh instance makes finishTime
        // present as 0, so it is then encoded as field 3 with value 0.
        set { if (value == (_finishTime == null)) _finishTime = value ? this.finishTime : (long?)null; }
    }
    private bool ShouldSerializefinishTime() { return finishTimeSpecified; }
    private void ResetfinishTime() { finishTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
        get { return _grade ?? default(int); }
        set { _grade = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gradeSpecified
    {
        get { return _grade != null; }
        set { if (value == (_grade == null)) _grade = value ? this.grade : (int?)null; }
    }
    private bool ShouldSerializegrade() { return gradeSpecified; }
    private void Resetgrade() { gradeSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
        get { return _lv ?? default(int); }
        set { _lv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lvSpecified
    {
        get { return _lv != null; }
        set { if (value == (_lv == null)) _lv = value ? this.lv : (int?)null; }
    }
    private bool ShouldSerializelv() { return lvSpecified; }
    private void Resetlv() { lvSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
        get { return _score ?? default(int); }
        set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
        get { return _score != null; }
        set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
        get { return _price ?? default(int); }
        set { _price = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool priceSpecified
    {
        get { return _price != null; }
        set { if (value == (_price == null)) _price = value ? this.price : (int?)null; }
    }
    private bool ShouldSerializeprice() { return priceSpecified; }
    private void Resetprice() { priceSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"selln", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int selln
    {
        get { return _selln ?? default(int); }
        set { _selln = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sellnSpecified
    {
        get { return _selln != null; }
        set { if (value == (_selln == null)) _selln = value ? this.selln : (int?)null; }
    }
    private bool ShouldSerializeselln() { return sellnSpecified; }
    private void Resetselln() { sellnSpecified = false; }

    /// <summary>
    /// Holds fields read from input whose numbers this class does not declare, so they can be
    /// written back out when the object is serialized again. It stays null until the library asks
    /// for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. The helper
    /// creates the extension object in place through the ref argument when it is missing and one is
    /// requested.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// sOpusLog uses the same optional-field pattern as sOpus for four fields numbered 1 to 4. Its
  /// cid and lv carry numbers 2 and 3, not the numbers the same-named fields have in sOpus, so the
  /// two messages cannot be decoded as each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sOpusLog")]
  public class sOpusLog : global::ProtoBuf.IExtensible
  {
    private long? _time;
    private int? _cid;
    private int? _lv;
    private int? _sell;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
        get { return _time ?? default(long); }
        set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
        get { return _time != null; }
        // Same guarded toggle as in sOpus: turning the flag on stores 0 only when time was absent,
        // and turning it off discards whatever value was held.
        set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cid
    {
        get { return _cid ?? default(int); }
        set { _cid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cidSpecified
    {
        get { return _cid != null; }
        set { if (value == (_cid == null)) _cid = value ? this.cid : (int?)null; }
    }
    private bool ShouldSerializecid() { return cidSpecified; }
    private void Resetcid() { cidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
        get { return _lv ?? default(int); }
        set { _lv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lvSpecified
    {
        get { return _lv != null; }
        set { if (value == (_lv == null)) _lv = value ? this.lv : (int?)null; }
    }
    private bool ShouldSerializelv() { return lvSpecified; }
    private void Resetlv() { lvSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sell
    {
        get { return _sell ?? default(int); }
        set { _sell = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sellSpecified
    {
        get { return _sell != null; }
        set { if (value == (_sell == null)) _sell = value ? this.sell : (int?)null; }
    }
    private bool ShouldSerializesell() { return sellSpecified; }
    private void Resetsell() { sellSpecified = false; }

    /// <summary>
    /// As in sOpus, keeps undeclared fields so they survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// sOpusLogs wraps a single repeated field of sOpusLog messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sOpusLogs")]
  public class sOpusLogs : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and never replaced, so datas is never null. An empty list simply
    /// writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sOpusLog> _datas = new global::System.Collections.Generic.List<sOpusLog>();
    /// <summary>
    /// No IsRequired or Specified flag is given because a repeated field has no presence of its
    /// own. DataFormat.Default writes each sOpusLog as its own length-delimited entry under field
    /// 1. Since the property has no setter, deserialization adds decoded items into this existing
    /// list, and merging more data into the same instance appends after the items already there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sOpusLog> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// sPlayer mixes one always-present field with optional ones. Its field numbers run 1, 2, 3, 5,
  /// 6, so nothing in this class is read from or written to number 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sPlayer")]
  public class sPlayer : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// _id is not nullable, so there is no presence tracking for it and no idSpecified companion.
    /// </summary>
    private long _id;
    private string _name;
    private int? _tag;
    private int? _honor;
    private long? _lastRoleid;

    /// <summary>
    /// IsRequired = true makes protobuf-net write field 1 every time, even when id is 0, instead of
    /// treating 0 as a default to skip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Under DataFormat.Default the string is written length-prefixed as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
        // A missing name reads as an empty string, never null, so callers cannot tell absent from
        // empty without nameSpecified.
        get { return _name ?? ""; }
        set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
        get { return _name != null; }
        // Turning the flag on while _name is null stores the getter's fallback, making the field
        // present with zero characters. Assigning null through the name setter has the same effect
        // as turning the flag off.
        set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tag
    {
        get { return _tag ?? default(int); }
        set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
        get { return _tag != null; }
        set { if (value == (_tag == null)) _tag = value ? this.tag : (int?)null; }
    }
    private bool ShouldSerializetag() { return tagSpecified; }
    private void Resettag() { tagSpecified = false; }

    /// <summary>
    /// honor and lastRoleid follow the same optional pattern as tag, each with its own presence
    /// flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int honor
    {
        get { return _honor ?? default(int); }
        set { _honor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool honorSpecified
    {
        get { return _honor != null; }
        set { if (value == (_honor == null)) _honor = value ? this.honor : (int?)null; }
    }
    private bool ShouldSerializehonor() { return honorSpecified; }
    private void Resethonor() { honorSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastRoleid
    {
        get { return _lastRoleid ?? default(long); }
        set { _lastRoleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastRoleidSpecified
    {
        get { return _lastRoleid != null; }
        set { if (value == (_lastRoleid == null)) _lastRoleid = value ? this.lastRoleid : (long?)null; }
    }
    private bool ShouldSerializelastRoleid() { return lastRoleidSpecified; }
    private void ResetlastRoleid() { lastRoleidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same holder for undeclared fields as in the other classes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// sQuotas holds three optional int fields numbered 1 to 3, each with the same null-means-absent
  /// handling as sOpus.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sQuotas")]
  public class sQuotas : global::ProtoBuf.IExtensible
  {
    private int? _PayNotice;
    private int? _PayHot;
    private int? _DailySign;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PayNotice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PayNotice
    {
        get { return _PayNotice ?? default(int); }
        set { _PayNotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PayNoticeSpecified
    {
        get { return _PayNotice != null; }
        // Example: with PayNotice = 5 already set, PayNoticeSpecified = true leaves 5 in place.
        // PayNoticeSpecified = false drops it, so field 1 is omitted and PayNotice reads 0
        // afterwards.
        set { if (value == (_PayNotice == null)) _PayNotice = value ? this.PayNotice : (int?)null; }
    }
    private bool ShouldSerializePayNotice() { return PayNoticeSpecified; }
    private void ResetPayNotice() { PayNoticeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PayHot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PayHot
    {
        get { return _PayHot ?? default(int); }
        set { _PayHot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PayHotSpecified
    {
        get { return _PayHot != null; }
        set { if (value == (_PayHot == null)) _PayHot = value ? this.PayHot : (int?)null; }
    }
    private bool ShouldSerializePayHot() { return PayHotSpecified; }
    private void ResetPayHot() { PayHotSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DailySign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DailySign
    {
        get { return _DailySign ?? default(int); }
        set { _DailySign = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DailySignSpecified
    {
        get { return _DailySign != null; }
        set { if (value == (_DailySign == null)) _DailySign = value ? this.DailySign : (int?)null; }
    }
    private bool ShouldSerializeDailySign() { return DailySignSpecified; }
    private void ResetDailySign() { DailySignSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// sCds holds two optional long fields numbered 1 and 2, with the same presence handling as the
  /// other optional fields in this namespace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCds")]
  public class sCds : global::ProtoBuf.IExtensible
  {
    private long? _FreeNotice;
    private long? _FreeHot;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FreeNotice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long FreeNotice
    {
        // With TwosComplement a positive long needs at most nine bytes, since 63 bits fit in nine
        // 7-bit groups, while any negative long takes ten.
        get { return _FreeNotice ?? default(long); }
        set { _FreeNotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FreeNoticeSpecified
    {
        get { return _FreeNotice != null; }
        // Same guarded toggle: true on an absent field stores 0, false on a present one clears it.
        set { if (value == (_FreeNotice == null)) _FreeNotice = value ? this.FreeNotice : (long?)null; }
    }
    private bool ShouldSerializeFreeNotice() { return FreeNoticeSpecified; }
    private void ResetFreeNotice() { FreeNoticeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FreeHot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long FreeHot
    {
        get { return _FreeHot ?? default(long); }
        set { _FreeHot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FreeHotSpecified
    {
        get { return _FreeHot != null; }
        set { if (value == (_FreeHot == null)) _FreeHot = value ? this.FreeHot : (long?)null; }
    }
    private bool ShouldSerializeFreeHot() { return FreeHotSpecified; }
    private void ResetFreeHot() { FreeHotSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As in the other classes, lets undeclared fields survive a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
