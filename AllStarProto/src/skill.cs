/*
 * Declares protobuf-net contracts for skill data. sCSkill is one skill record with a required id
 * and name plus optional numbers, strings and nested sStuff and sAttr messages, and sCSkills is a
 * versioned list of them. sSkill is a separate record whose fields are all optional. Each optional
 * scalar keeps a null state that means "never set", and its xSpecified, ShouldSerializex and
 * Resetx members let serializers write only the members that were set. Fields these classes do not
 * declare are kept in per-instance extension objects.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;

namespace AllStarProto
{
  /// <summary>
  /// One skill record. Only id and name are required; every later member is optional and reports
  /// whether it was set through its Specified property.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sCSkill")]
  public class sCSkill : IExtensible
  {
    /// <summary>
    /// A plain int with no null state because field 1 is required, so protobuf-net writes it even
    /// when it is 0.
    /// </summary>
    private int _id;

    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get => _id;
      set => _id = value;
    }

    /// <summary>
    /// Required, so it has no Specified companion and no fallback: the getter returns null when
    /// nothing was assigned, unlike the optional strings below.
    /// </summary>
    private string _name;

    [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get => _name;
      set => _name = value;
    }

    /// <summary>
    /// Null means the field was absent. The property getter still gives callers an empty string, so
    /// check iconSpecified rather than comparing with "" to learn whether icon arrived.
    /// </summary>
    private string _icon;

    [ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default)]
    public string icon
    {
      get => _icon ?? "";
      set => _icon = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool iconSpecified
    {
      get => _icon != null;
      set
      {
        // Acts only when the requested state differs from the current one. With _icon null,
        // setting true reads icon, which yields "", so _icon becomes "". Setting false on "abc"
        // clears it to null, and setting true on "abc" changes nothing.
        if (value == (_icon == null))
          _icon = value ? icon : null;
      }
    }

    /// <summary>
    /// Found by name under the ShouldSerialize convention, so an unset icon is left out of the
    /// output instead of being written as an empty string.
    /// </summary>
    private bool ShouldSerializeicon() => iconSpecified;
    /// <summary>
    /// Follows the Reset convention: going through the Specified setter returns the member to null,
    /// its unset state.
    /// </summary>
    private void Reseticon() => iconSpecified = false;

    /// <summary>
    /// The nullable backing field lets an explicit grade of 0 be told apart from a grade that was
    /// never sent.
    /// </summary>
    private int? _grade;

    [ProtoMember(4, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
    public int grade
    {
      // An unset grade reads as 0, so callers who care whether it was sent must check
      // gradeSpecified first.
      get => _grade ?? default;
      set => _grade = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool gradeSpecified
    {
      get => _grade != null;
      set
      {
        // Same switching rule as iconSpecified: turning it on from null stores 0, turning it off
        // stores null, and asking for the current state does nothing.
        if (value == (_grade == null))
          _grade = value ? grade : (int?) null;
      }
    }

    private bool ShouldSerializegrade() => gradeSpecified;
    private void Resetgrade() => gradeSpecified = false;

    private int? _lv;

    /// <summary>
    /// TwosComplement is plain varint encoding: small positive values take one byte, while a
    /// negative lv takes ten.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
    public int lv
    {
      get => _lv ?? default;
      set => _lv = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool lvSpecified
    {
      get => _lv != null;
      set
      {
        if (value == (_lv == null))
          _lv = value ? lv : (int?) null;
      }
    }

    private bool ShouldSerializelv() => lvSpecified;
    private void Resetlv() => lvSpecified = false;

    private int? _exp;

    [ProtoMember(6, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get => _exp ?? default;
      set => _exp = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool expSpecified
    {
      get => _exp != null;
      set
      {
        if (value == (_exp == null))
          _exp = value ? exp : (int?) null;
      }
    }

    private bool ShouldSerializeexp() => expSpecified;
    private void Resetexp() => expSpecified = false;

    /// <summary>
    /// desc follows the icon pattern: absent and empty both read as "", and only descSpecified
    /// tells them apart.
    /// </summary>
    private string _desc;

    [ProtoMember(7, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
    public string desc
    {
      get => _desc ?? "";
      set => _desc = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool descSpecified
    {
      get => _desc != null;
      set
      {
        if (value == (_desc == null))
          _desc = value ? desc : null;
      }
    }

    private bool ShouldSerializedesc() => descSpecified;
    private void Resetdesc() => descSpecified = false;

    /// <summary>
    /// stuffstr1 and the nested stuff1 are separate members, and setting one does not touch the
    /// other in this class.
    /// </summary>
    private string _stuffstr1;

    [ProtoMember(8, IsRequired = false, Name = @"stuffstr1", DataFormat = DataFormat.Default)]
    public string stuffstr1
    {
      get => _stuffstr1 ?? "";
      set => _stuffstr1 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool stuffstr1Specified
    {
      get => _stuffstr1 != null;
      set
      {
        if (value == (_stuffstr1 == null))
          _stuffstr1 = value ? stuffstr1 : null;
      }
    }

    private bool ShouldSerializestuffstr1() => stuffstr1Specified;
    private void Resetstuffstr1() => stuffstr1Specified = false;

    /// <summary>
    /// A nested message with no Specified trio: a non-null reference means it is present, and the
    /// getter returns null when nothing was read.
    /// </summary>
    private sStuff _stuff1;

    /// <summary>
    /// Also carries DefaultValue(null), naming null, the backing field's starting value, as the
    /// member's default.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"stuff1", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public sStuff stuff1
    {
      get => _stuff1;
      set => _stuff1 = value;
    }

    private string _stuffstr2;

    [ProtoMember(10, IsRequired = false, Name = @"stuffstr2", DataFormat = DataFormat.Default)]
    public string stuffstr2
    {
      get => _stuffstr2 ?? "";
      set => _stuffstr2 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool stuffstr2Specified
    {
      get => _stuffstr2 != null;
      set
      {
        if (value == (_stuffstr2 == null))
          _stuffstr2 = value ? stuffstr2 : null;
      }
    }

    private bool ShouldSerializestuffstr2() => stuffstr2Specified;
    private void Resetstuffstr2() => stuffstr2Specified = false;

    private sStuff _stuff2;

    [ProtoMember(11, IsRequired = false, Name = @"stuff2", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public sStuff stuff2
    {
      get => _stuff2;
      set => _stuff2 = value;
    }

    private string _stuffstr3;

    [ProtoMember(12, IsRequired = false, Name = @"stuffstr3", DataFormat = DataFormat.Default)]
    public string stuffstr3
    {
      get => _stuffstr3 ?? "";
      set => _stuffstr3 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool stuffstr3Specified
    {
      get => _stuffstr3 != null;
      set
      {
        if (value == (_stuffstr3 == null))
          _stuffstr3 = value ? stuffstr3 : null;
      }
    }

    private bool ShouldSerializestuffstr3() => stuffstr3Specified;
    private void Resetstuffstr3() => stuffstr3Specified = false;

    private sStuff _stuff3;

    [ProtoMember(13, IsRequired = false, Name = @"stuff3", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public sStuff stuff3
    {
      get => _stuff3;
      set => _stuff3 = value;
    }

    /// <summary>
    /// addexp1 to addexp3 are three independent optional ints under tags 14 to 16, and each keeps
    /// its own presence flag.
    /// </summary>
    private int? _addexp1;

    [ProtoMember(14, IsRequired = false, Name = @"addexp1", DataFormat = DataFormat.TwosComplement)]
    public int addexp1
    {
      get => _addexp1 ?? default;
      set => _addexp1 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool addexp1Specified
    {
      get => _addexp1 != null;
      set
      {
        if (value == (_addexp1 == null))
          _addexp1 = value ? addexp1 : (int?) null;
      }
    }

    private bool ShouldSerializeaddexp1() => addexp1Specified;
    private void Resetaddexp1() => addexp1Specified = false;

    private int? _addexp2;

    [ProtoMember(15, IsRequired = false, Name = @"addexp2", DataFormat = DataFormat.TwosComplement)]
    public int addexp2
    {
      get => _addexp2 ?? default;
      set => _addexp2 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool addexp2Specified
    {
      get => _addexp2 != null;
      set
      {
        if (value == (_addexp2 == null))
          _addexp2 = value ? addexp2 : (int?) null;
      }
    }

    private bool ShouldSerializeaddexp2() => addexp2Specified;
    private void Resetaddexp2() => addexp2Specified = false;

    private int? _addexp3;

    [ProtoMember(16, IsRequired = false, Name = @"addexp3", DataFormat = DataFormat.TwosComplement)]
    public int addexp3
    {
      get => _addexp3 ?? default;
      set => _addexp3 = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool addexp3Specified
    {
      get => _addexp3 != null;
      set
      {
        if (value == (_addexp3 == null))
          _addexp3 = value ? addexp3 : (int?) null;
      }
    }

    private bool ShouldSerializeaddexp3() => addexp3Specified;
    private void Resetaddexp3() => addexp3Specified = false;

    /// <summary>
    /// attrstr and the nested attr under tag 18 are stored separately; attr follows the same rule
    /// as stuff1, where null means absent.
    /// </summary>
    private string _attrstr;

    [ProtoMember(17, IsRequired = false, Name = @"attrstr", DataFormat = DataFormat.Default)]
    public string attrstr
    {
      get => _attrstr ?? "";
      set => _attrstr = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool attrstrSpecified
    {
      get => _attrstr != null;
      set
      {
        if (value == (_attrstr == null))
          _attrstr = value ? attrstr : null;
      }
    }

    private bool ShouldSerializeattrstr() => attrstrSpecified;
    private void Resetattrstr() => attrstrSpecified = false;

    private sAttr _attr;

    [ProtoMember(18, IsRequired = false, Name = @"attr", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public sAttr attr
    {
      get => _attr;
      set => _attr = value;
    }

    private int? _energy;

    [ProtoMember(19, IsRequired = false, Name = @"energy", DataFormat = DataFormat.TwosComplement)]
    public int energy
    {
      get => _energy ?? default;
      set => _energy = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool energySpecified
    {
      get => _energy != null;
      set
      {
        if (value == (_energy == null))
          _energy = value ? energy : (int?) null;
      }
    }

    private bool ShouldSerializeenergy() => energySpecified;
    private void Resetenergy() => energySpecified = false;

    private string _idle;

    [ProtoMember(20, IsRequired = false, Name = @"idle", DataFormat = DataFormat.Default)]
    public string idle
    {
      get => _idle ?? "";
      set => _idle = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool idleSpecified
    {
      get => _idle != null;
      set
      {
        if (value == (_idle == null))
          _idle = value ? idle : null;
      }
    }

    private bool ShouldSerializeidle() => idleSpecified;
    private void Resetidle() => idleSpecified = false;

    /// <summary>
    /// kind under tag 21 is the last field. Tag numbers, not declaration order, fix the wire
    /// layout, so changing a number breaks data written earlier.
    /// </summary>
    private int? _kind;

    [ProtoMember(21, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
    public int kind
    {
      get => _kind ?? default;
      set => _kind = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool kindSpecified
    {
      get => _kind != null;
      set
      {
        if (value == (_kind == null))
          _kind = value ? kind : (int?) null;
      }
    }

    private bool ShouldSerializekind() => kindSpecified;
    private void Resetkind() => kindSpecified = false;

    /// <summary>
    /// Holds fields this contract does not declare, so data from a wider schema is kept and written
    /// back out rather than dropped.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Creates the extension store lazily: with createIfMissing false and nothing stored yet, this
    /// returns null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper for a whole skill table: a version number that is always written, followed by the
  /// sCSkill entries in list order.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sCSkills")]
  public class sCSkills : IExtensible
  {
    private int _version;
    /// <summary>
    /// Created with the object and exposed without a setter, so readers add to this same list.
    /// Deserializing into an instance that already holds entries appends to them rather than
    /// replacing them.
    /// </summary>
    private readonly List<sCSkill> _datas = new List<sCSkill>();

    [ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = DataFormat.TwosComplement)]
    public int version
    {
      get => _version;
      set => _version = value;
    }

    [ProtoMember(2, Name = @"datas", DataFormat = DataFormat.Default)]
    public List<sCSkill> datas => _datas;

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A separate record whose id is a long and whose every field, id included, is optional, unlike
  /// sCSkill where id and name are required.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sSkill")]
  public class sSkill : IExtensible
  {
    /// <summary>
    /// An unset id reads as 0L, so 0 alone cannot show that the id is absent; use idSpecified.
    /// </summary>
    private long? _id;

    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public long id
    {
      get => _id ?? default;
      set => _id = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool idSpecified
    {
      get => _id != null;
      set
      {
        // Acts only on a change of state. The cast to long? in the assignment keeps both branches
        // of the conditional the same type, so null can be stored.
        if (value == (_id == null))
          _id = value ? id : (long?) null;
      }
    }

    private bool ShouldSerializeid() => idSpecified;
    private void Resetid() => idSpecified = false;

    private int? _cid;

    [ProtoMember(2, IsRequired = false, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
    public int cid
    {
      get => _cid ?? default;
      set => _cid = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool cidSpecified
    {
      get => _cid != null;
      set
      {
        if (value == (_cid == null))
          _cid = value ? cid : (int?) null;
      }
    }

    private bool ShouldSerializecid() => cidSpecified;
    private void Resetcid() => cidSpecified = false;

    /// <summary>
    /// This is field 3 here, while exp in sCSkill is field 6; each contract numbers its own fields.
    /// </summary>
    private int? _exp;

    [ProtoMember(3, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get => _exp ?? default;
      set => _exp = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool expSpecified
    {
      get => _exp != null;
      set
      {
        if (value == (_exp == null))
          _exp = value ? exp : (int?) null;
      }
    }

    private bool ShouldSerializeexp() => expSpecified;
    private void Resetexp() => expSpecified = false;

    /// <summary>
    /// Stored as long?, so values beyond the int range round-trip, and an absent upTime reads as 0.
    /// </summary>
    private long? _upTime;

    [ProtoMember(4, IsRequired = false, Name = @"upTime", DataFormat = DataFormat.TwosComplement)]
    public long upTime
    {
      get => _upTime ?? default;
      set => _upTime = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool upTimeSpecified
    {
      get => _upTime != null;
      set
      {
        if (value == (_upTime == null))
          _upTime = value ? upTime : (long?) null;
      }
    }

    private bool ShouldSerializeupTime() => upTimeSpecified;
    private void ResetupTime() => upTimeSpecified = false;

    private int? _kind;

    [ProtoMember(5, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
    public int kind
    {
      get => _kind ?? default;
      set => _kind = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool kindSpecified
    {
      get => _kind != null;
      set
      {
        if (value == (_kind == null))
          _kind = value ? kind : (int?) null;
      }
    }

    private bool ShouldSerializekind() => kindSpecified;
    private void Resetkind() => kindSpecified = false;

    /// <summary>
    /// A nullable bool gives three states (never sent, false and true), and the awarded getter
    /// folds the first two into false.
    /// </summary>
    private bool? _awarded;

    [ProtoMember(6, IsRequired = false, Name = @"awarded", DataFormat = DataFormat.Default)]
    public bool awarded
    {
      get => _awarded ?? default;
      set => _awarded = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool awardedSpecified
    {
      get => _awarded != null;
      set
      {
        // Turning awardedSpecified on when nothing is stored records false, the default, not true.
        if (value == (_awarded == null))
          _awarded = value ? awarded : (bool?) null;
      }
    }

    private bool ShouldSerializeawarded() => awardedSpecified;
    private void Resetawarded() => awardedSpecified = false;

    private int? _addExp;

    [ProtoMember(7, IsRequired = false, Name = @"addExp", DataFormat = DataFormat.TwosComplement)]
    public int addExp
    {
      get => _addExp ?? default;
      set => _addExp = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool addExpSpecified
    {
      get => _addExp != null;
      set
      {
        if (value == (_addExp == null))
          _addExp = value ? addExp : (int?) null;
      }
    }

    private bool ShouldSerializeaddExp() => addExpSpecified;
    private void ResetaddExp() => addExpSpecified = false;

    /// <summary>
    /// addLv is the last optional int; as with the others, clearing addLvSpecified leaves it out of
    /// the next write.
    /// </summary>
    private int? _addLv;

    [ProtoMember(8, IsRequired = false, Name = @"addLv", DataFormat = DataFormat.TwosComplement)]
    public int addLv
    {
      get => _addLv ?? default;
      set => _addLv = value;
    }

    [XmlIgnore, Browsable(false)]
    public bool addLvSpecified
    {
      get => _addLv != null;
      set
      {
        if (value == (_addLv == null))
          _addLv = value ? addLv : (int?) null;
      }
    }

    private bool ShouldSerializeaddLv() => addLvSpecified;
    private void ResetaddLv() => addLvSpecified = false;

    /// <summary>
    /// The same unknown-field store as in the other contracts, one per instance.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
