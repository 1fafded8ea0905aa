/*
 * Defines protobuf-net message contracts: sCFeast and sCGame records, each wrapped in a list
 * together with a version number (sCFeasts, sCGames), plus a compact sFeast record. Each optional
 * scalar is kept in a nullable backing field, where null means the field is absent. Its public
 * getter substitutes 0 or "", and a matching xxxSpecified flag reports or toggles presence.
 * protobuf-net finds the private ShouldSerializexxx and Resetxxx methods by their names and uses
 * them to decide whether a tag is written. Required fields and lists use plain fields with no
 * presence tracking. Every class keeps an extension object so that fields with unrecognised tags
 * can survive a read and write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
namespace AllStarProto
{
    /// <summary>
    /// Wire tags here run from 10 to 19, and the numbers in ProtoMember, not the property order,
    /// fix the encoding. Renumbering any member breaks compatibility with data already encoded.
    /// Only name (tag 11) is marked required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCFeast")]
    public class sCFeast : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The nullable type separates "never set or not on the wire" (null) from an explicit 0.
        /// That difference is what kindSpecified exposes and what decides whether tag 10 is
        /// emitted.
        /// </summary>
        private int? _kind;
        private string _name;
        private int? _done;
        private int? _month;
        private int? _day;
        private string _awardstr;
        private sStuff _award;
        private string _desc;
        private int? _trip;
        private string _icon;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kind
        {
            // An absent kind reads as 0, the same as an explicit 0, so callers that care about
            // presence must check kindSpecified.
            get { return _kind ?? default(int); }
            set { _kind = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool kindSpecified
        {
            get { return _kind != null; }
            // The condition is true only when the requested state differs from the current one.
            // For example, true with _kind null stores this.kind, which is 0, so the field becomes
            // present with value 0. False with _kind 5 sets it back to null. A request that
            // matches the current state changes nothing, so an existing value is never
            // overwritten.
            set { if (value == (_kind== null)) _kind = value ? this.kind : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing. A false result skips tag 10 entirely,
        /// and Resetkind returns the field to absent.
        /// </summary>
        private bool ShouldSerializekind() { return kindSpecified; }
        private void Resetkind() { kindSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Unlike the optional strings, name has no "" fallback and returns null until it is
            // assigned.
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int done
        {
            // Same presence pattern as kind. Any int is accepted with no range check, and with
            // TwosComplement a negative value is written as a ten-byte varint.
            get { return _done ?? default(int); }
            set { _done = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool doneSpecified
        {
            get { return _done != null; }
            set { if (value == (_done== null)) _done = value ? this.done : (int?)null; }
        }
        private bool ShouldSerializedone() { return doneSpecified; }
        private void Resetdone() { doneSpecified = false; }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int month
        {
            // month and day accept any int. Nothing here checks that they form a valid calendar
            // date.
            get { return _month ?? default(int); }
            set { _month = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool monthSpecified
        {
            get { return _month != null; }
            set { if (value == (_month== null)) _month = value ? this.month : (int?)null; }
        }
        private bool ShouldSerializemonth() { return monthSpecified; }
        private void Resetmonth() { monthSpecified = false; }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int day
        {
            get { return _day ?? default(int); }
            set { _day = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool daySpecified
        {
            get { return _day != null; }
            set { if (value == (_day== null)) _day = value ? this.day : (int?)null; }
        }
        private bool ShouldSerializeday() { return daySpecified; }
        private void Resetday() { daySpecified = false; }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"awardstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string awardstr
        {
            // Absent reads as "", but assigning "" makes the field present, and it is then written
            // as a zero-length string rather than left out.
            get { return _awardstr ?? ""; }
            set { _awardstr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool awardstrSpecified
        {
            get { return _awardstr != null; }
            // Turning the flag on while _awardstr is null stores the getter's "" fallback, so the
            // field becomes present and empty.
            set { if (value == (_awardstr== null)) _awardstr = value ? this.awardstr : (string)null; }
        }
        private bool ShouldSerializeawardstr() { return awardstrSpecified; }
        private void Resetawardstr() { awardstrSpecified = false; }

        /// <summary>
        /// award has no Specified flag. A null reference simply leaves tag 16 out of the output,
        /// and a non-null value is written as a nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public sStuff award
        {
            // awardstr and award are independent fields, and nothing in this class keeps one in
            // step with the other.
            get { return _award; }
            set { _award = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            // desc, trip and icon below follow the same nullable-with-fallback pattern as awardstr
            // and kind.
            get { return _desc ?? ""; }
            set { _desc = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descSpecified
        {
            get { return _desc != null; }
            set { if (value == (_desc== null)) _desc = value ? this.desc : (string)null; }
        }
        private bool ShouldSerializedesc() { return descSpecified; }
        private void Resetdesc() { descSpecified = false; }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"trip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trip
        {
            get { return _trip ?? default(int); }
            set { _trip = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tripSpecified
        {
            get { return _trip != null; }
            // Same toggle rule as kindSpecified: switching on from absent materialises 0, and
            // switching off discards the stored value.
            set { if (value == (_trip== null)) _trip = value ? this.trip : (int?)null; }
        }
        private bool ShouldSerializetrip() { return tripSpecified; }
        private void Resettrip() { tripSpecified = false; }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            // Enabling iconSpecified on an absent icon stores "", so a zero-length icon is
            // serialised under tag 19.
            set { if (value == (_icon== null)) _icon = value ? this.icon : (string)null; }
        }
        private bool ShouldSerializeicon() { return iconSpecified; }
        private void Reseticon() { iconSpecified = false; }

        /// <summary>
        /// Created lazily by protobuf-net when createIfMissing is true. It holds any fields read
        /// under tags this class does not declare, so they can be written back out instead of
        /// dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Container that pairs a required version (tag 1) with a repeated list of sCFeast messages
    /// (tag 2).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCFeasts")]
    public class sCFeasts : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// version is a plain int, so it defaults to 0 and is always written because the member is
        /// required.
        /// </summary>
        private int _version;
        /// <summary>
        /// The list is created once and never replaced, and the property has no setter.
        /// protobuf-net therefore appends decoded items into this instance, so merging into an
        /// existing object adds to its entries instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCFeast> _datas = new global::System.Collections.Generic.List<sCFeast>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Each element is written as its own length-delimited sub-message under tag 2. An empty
        /// list writes nothing for this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sCFeast> datas { get { return _datas; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Compact record with four optional fields under tags 1 to 4. Every field uses the nullable
    /// presence pattern, so a freshly constructed instance serialises to no bytes at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sFeast")]
    public class sFeast : global::ProtoBuf.IExtensible
    {
        private long? _id;
        private int? _kind;
        private int? _done;
        private int? _awarded;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            // id is a long, so it carries values beyond the int range used by the other fields.
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // Same toggle rule as the int flags, only with long?: enabling from absent stores 0L.
            set { if (value == (_id== null)) _id = value ? this.id : (long?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_kind== null)) _kind = value ? this.kind : (int?)null; }
        }
        private bool ShouldSerializekind() { return kindSpecified; }
        private void Resetkind() { kindSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int done
        {
            get { return _done ?? default(int); }
            set { _done = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool doneSpecified
        {
            get { return _done != null; }
            set { if (value == (_done== null)) _done = value ? this.done : (int?)null; }
        }
        private bool ShouldSerializedone() { return doneSpecified; }
        private void Resetdone() { doneSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awarded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awarded
        {
            get { return _awarded ?? default(int); }
            set { _awarded = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool awardedSpecified
        {
            get { return _awarded != null; }
            // Setting awardedSpecified to false clears the stored value, and awarded then reads 0.
            set { if (value == (_awarded== null)) _awarded = value ? this.awarded : (int?)null; }
        }
        private bool ShouldSerializeawarded() { return awardedSpecified; }
        private void Resetawarded() { awardedSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Six members are required: id, name, lv, exp, icon and desc (tags 1 to 4, 14 and 15). They
    /// use plain fields with no presence flags. Every other member is optional or repeated.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCGame")]
    public class sCGame : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The required int fields cannot express absence. An unset id, lv or exp reads and
        /// serialises as 0.
        /// </summary>
        private int _id;
        private string _name;
        private int _lv;
        private int _exp;
        /// <summary>
        /// The string form (tag 5) and the nested form (tag 6) are stored separately. Assigning one
        /// never updates the other.
        /// </summary>
        private string _trystr;
        private sTry _try;
        private int? _cd;
        private string _awardstr;
        private sStuff _award;
        private string _expsstr;
        private readonly global::System.Collections.Generic.List<int> _exps = new global::System.Collections.Generic.List<int>();
        private string _awardsstr;
        private readonly global::System.Collections.Generic.List<sStuff> _awards = new global::System.Collections.Generic.List<sStuff>();
        private string _icon;
        private string _desc;
        private int? _awardexp;
        private int? _goldrate;
        private int? _exprate;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trystr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string trystr
        {
            get { return _trystr ?? ""; }
            set { _trystr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trystrSpecified
        {
            get { return _trystr != null; }
            set { if (value == (_trystr== null)) _trystr = value ? this.trystr : (string)null; }
        }
        private bool ShouldSerializetrystr() { return trystrSpecified; }
        private void Resettrystr() { trystrSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"try", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public sTry @try
        {
            get { return _try; }
            set { _try = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cd
        {
            // cd reads 0 when absent, so use cdSpecified to tell "not sent" apart from an explicit
            // 0.
            get { return _cd ?? default(int); }
            set { _cd = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cdSpecified
        {
            get { return _cd != null; }
            set { if (value == (_cd== null)) _cd = value ? this.cd : (int?)null; }
        }
        private bool ShouldSerializecd() { return cdSpecified; }
        private void Resetcd() { cdSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"awardstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string awardstr
        {
            get { return _awardstr ?? ""; }
            set { _awardstr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool awardstrSpecified
        {
            get { return _awardstr != null; }
            set { if (value == (_awardstr== null)) _awardstr = value ? this.awardstr : (string)null; }
        }
        private bool ShouldSerializeawardstr() { return awardstrSpecified; }
        private void Resetawardstr() { awardstrSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public sStuff award
        {
            get { return _award; }
            set { _award = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"expsstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string expsstr
        {
            get { return _expsstr ?? ""; }
            set { _expsstr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expsstrSpecified
        {
            get { return _expsstr != null; }
            set { if (value == (_expsstr== null)) _expsstr = value ? this.expsstr : (string)null; }
        }
        private bool ShouldSerializeexpsstr() { return expsstrSpecified; }
        private void Resetexpsstr() { expsstrSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, Name = @"exps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> exps { get { return _exps; } }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"awardsstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string awardsstr
        {
            get { return _awardsstr ?? ""; }
            set { _awardsstr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool awardsstrSpecified
        {
            get { return _awardsstr != null; }
            set { if (value == (_awardsstr== null)) _awardsstr = value ? this.awardsstr : (string)null; }
        }
        private bool ShouldSerializeawardsstr() { return awardsstrSpecified; }
        private void Resetawardsstr() { awardsstrSpecified = false; }

        [global::ProtoBuf.ProtoMember(13, Name = @"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sStuff> awards { get { return _awards; } }

        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string icon
        {
            // Required string with no "" fallback: icon and desc return null until they are
            // assigned.
            get { return _icon; }
            set { _icon = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"awardexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awardexp
        {
            // awardexp, goldrate and exprate each read 0 when absent. A caller that uses them as
            // multipliers or rates should check the Specified flag instead of relying on the 0.
            get { return _awardexp ?? default(int); }
            set { _awardexp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool awardexpSpecified
        {
            get { return _awardexp != null; }
            set { if (value == (_awardexp== null)) _awardexp = value ? this.awardexp : (int?)null; }
        }
        private bool ShouldSerializeawardexp() { return awardexpSpecified; }
        private void Resetawardexp() { awardexpSpecified = false; }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"goldrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldrate
        {
            get { return _goldrate ?? default(int); }
            set { _goldrate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldrateSpecified
        {
            get { return _goldrate != null; }
            // Turning goldrateSpecified on from absent stores 0, so tag 17 is then written with
            // value 0.
            set { if (value == (_goldrate== null)) _goldrate = value ? this.goldrate : (int?)null; }
        }
        private bool ShouldSerializegoldrate() { return goldrateSpecified; }
        private void Resetgoldrate() { goldrateSpecified = false; }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"exprate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exprate
        {
            get { return _exprate ?? default(int); }
            set { _exprate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool exprateSpecified
        {
            get { return _exprate != null; }
            set { if (value == (_exprate== null)) _exprate = value ? this.exprate : (int?)null; }
        }
        private bool ShouldSerializeexprate() { return exprateSpecified; }
        private void Resetexprate() { exprateSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Same container shape as sCFeasts: a required version under tag 1 and an append-only list of
    /// sCGame messages under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sCGames")]
    public class sCGames : global::ProtoBuf.IExtensible
    {
        private int _version;
        /// <summary>
        /// Readonly list with a getter-only property, so decoded games are added to this instance
        /// rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCGame> _datas = new global::System.Collections.Generic.List<sCGame>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sCGame> datas { get { return _datas; } }

        /// <summary>
        /// Keeps fields with unrecognised tags that are read into an sCGames, so writing the object
        /// back out preserves them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
