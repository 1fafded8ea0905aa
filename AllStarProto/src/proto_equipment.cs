/*
 * Defines protobuf-net message contracts for equipment items, suits, owned equipment entries and
 * error codes; the ProtoBuf library reads and writes each class by the field numbers in its
 * ProtoMember attributes. The table messages sCEquips, sCSuits and sErrorCodes each pair a
 * required int version with a repeated datas list of item messages. Each optional scalar or string
 * is held in a nullable backing field, and its XSpecified property and ShouldSerializeX/ResetX
 * pair let the serializer tell an unset value from one set to its default. Every class keeps
 * fields it does not recognise in extensionObject through IExtensible, so they survive a read and
 * write round trip.
 */
namespace AllStarProto {
    using pb = global::ProtoBuf;
    
    /// <summary>
    /// One equipment record. Fields 1, 2, 3, 8, 10, 11, 12 and 14 are required and are written even
    /// when they hold a default. The others are optional and are written only when set.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sCEquip")]
    public class sCEquip : pb::IExtensible {
        private int _id;
        private string _name;
        /// <summary>
        /// Plain int backing field, so a required member reads 0 until it is assigned or
        /// deserialized.
        /// </summary>
        private int _part;
        /// <summary>
        /// Null here means the optional field is absent on the wire; the public attrstr getter
        /// hides that by returning an empty string.
        /// </summary>
        private string _attrstr;
        /// <summary>
        /// Reference to a nested message; null means the message is absent.
        /// </summary>
        private sAttr _attr;
        private string _stuffstr;
        private sStuff _stuff;
        private string _icon;
        private string _desc;
        private string _bundlename;
        private string _assetname;
        private string _objectname;
        private string _materialname;
        private string _gender;
        /// <summary>
        /// Nullable so an unset patent can be told apart from an explicit 0; the public getter maps
        /// null to 0.
        /// </summary>
        private int? _patent;
        /// <summary>
        /// Nullable for the same reason as _patent; the public getter maps null to false.
        /// </summary>
        private bool? _isSuit;
        private string _buytrystr;
        private sTry _buytry;
        /// <summary>
        /// Holds unknown wire fields; created on demand by GetExtensionObject.
        /// </summary>
        private pb::IExtension extensionObject;

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool attrstrSpecified {
            get { return _attrstr != null; }
            // Acts only when the request changes state. On a fresh object, setting true finds
            // _attrstr null, so it stores attrstr, which is "", and the field becomes present but
            // empty. Setting true again leaves an existing value untouched. Setting false on a set
            // field clears it to null.
            set{ if (value == (_attrstr == null)) _attrstr = value ? attrstr : null;}
        }
        /// <summary>
        /// Found by name by the serializer; returning false keeps field 4 off the wire.
        /// </summary>
        private bool ShouldSerializeattrstr() { return attrstrSpecified; }
        /// <summary>
        /// Reset convention paired with ShouldSerializeattrstr; it clears the field back to absent.
        /// </summary>
        private void Resetattrstr() { attrstrSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool stuffstrSpecified {
            // Same presence test as attrstrSpecified, applied to field 6.
            get { return _stuffstr != null; }
            // Setting true on an absent value stores "" through the stuffstr getter; setting false
            // drops any stored text.
            set { if (value == (_stuffstr == null)) _stuffstr = value ? stuffstr : null;}
        }
        private bool ShouldSerializestuffstr() { return stuffstrSpecified; }
        private void Resetstuffstr() { stuffstrSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool descSpecified {
            // Presence test for desc. In this class desc is optional, while in sCSuit it is
            // required and has no such property.
            get { return _desc != null; }
            set{ 
                // The comparison is true only when the flag differs from the current state, so
                // redundant sets do nothing.
                if (value == (_desc == null))
                    _desc = value ? desc : null;
            }
        }
        private bool ShouldSerializedesc() { return descSpecified; }
        private void Resetdesc() { descSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool materialnameSpecified {
            // Presence test for the optional materialname, field 13.
            get => _materialname != null; 
            set{ 
                // Turning the flag on stores "" when materialname is unset; turning it off
                // discards the name.
                if (value == (_materialname == null))
                    _materialname = value ? materialname : null;
            }
        }
        private bool ShouldSerializematerialname() { return materialnameSpecified; }
        private void Resetmaterialname() { materialnameSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool patentSpecified {
            // True only when a patent value, including 0, was assigned or read.
            get { return _patent != null; }
            // Setting true on an unset object stores 0 through the patent getter, so field 15 will
            // then be written as 0. Setting false restores absence.
            set{ if (value == (_patent == null)) _patent = value ? patent : (int?)null;}
        }
        private bool ShouldSerializepatent() { return patentSpecified; }
        private void Resetpatent() { patentSpecified = false; }
      
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isSuitSpecified {
            // Presence test for isSuit; a stored false still counts as specified.
            get { return _isSuit != null; }
            // Turning the flag on with nothing stored writes false into _isSuit, making an
            // explicit false that will be serialized.
            set{ if (value == (_isSuit == null)) _isSuit = value ? isSuit : (bool?)null;}
        }
        private bool ShouldSerializeisSuit() { return isSuitSpecified; }
        private void ResetisSuit() { isSuitSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool buytrystrSpecified {
            // Presence test for buytrystr, field 17.
            get { return _buytrystr != null; }
            // Turning the flag on stores "" if unset; turning it off clears the text.
            set{ if (value == (_buytrystr == null)) _buytrystr = value ? buytrystr : null;}
        }
        private bool ShouldSerializebuytrystr() { return buytrystrSpecified; }
        private void Resetbuytrystr() { buytrystrSpecified = false; }
      
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative id takes ten bytes on the wire while
        /// small positives take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Required string getters return the raw field, so they yield null until a value is
            // assigned or read.
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int part
        {
            get { return _part; }
            set { _part = value; }
        }
        /// <summary>
        /// Optional: written only while attrstrSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attrstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attrstr
        {
            // Never returns null. An absent field reads as "", so check attrstrSpecified to detect
            // absence.
            get => _attrstr ?? ""; 
            // Assigning null makes the field absent again; assigning "" makes it present and it is
            // written as an empty string.
            set { _attrstr = value; }
        }

        /// <summary>
        /// Declares null as the default for this nested message, so a null attr counts as the
        /// default and is not written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string) null)]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sAttr attr
        {
            get { return _attr; }
            set { _attr = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stuffstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stuffstr
        {
            get => _stuffstr ?? ""; 
            set { _stuffstr = value; }
        }
        /// <summary>
        /// Same null default as attr, here for the stuff message at field 7.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string) null)]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sStuff stuff
        {
            get { return _stuff; }
            set { _stuff = value; }
        }
        /// <summary>
        /// Required icon path, written every time; no presence property exists for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            // Absent descriptions read as "" rather than null.
            get => _desc ?? ""; 
            set { _desc = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"bundlename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bundlename
        {
            get { return _bundlename; }
            set { _bundlename = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"assetname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assetname
        {
            get { return _assetname; }
            set { _assetname = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"objectname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string objectname
        {
            get { return _objectname; }
            set { _objectname = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"materialname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string materialname
        {
            // Absent material names read as ""; use materialnameSpecified to tell them from an
            // empty name.
            get => _materialname ?? ""; 
            set { _materialname = value; }
        }
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"patent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int patent
        {
            // Absent reads as 0, indistinguishable from a stored 0 except through patentSpecified.
            get => _patent ?? 0; 
            // Any assignment, 0 included, marks the field present, so it will be serialized.
            set => _patent = value;
        }
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuit
        {
            // Absent reads as false; an assignment of false still marks the field present.
            get => _isSuit ?? false; 
            set => _isSuit = value;
        }
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"buytrystr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buytrystr
        {
            // Returns "" when unset, like the other optional strings in this class.
            get { return _buytrystr ?? ""; }
            set { _buytrystr = value; }
        }
        /// <summary>
        /// Null default for the optional buytry message at field 18.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string) null)]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"buytry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sTry buytry
        {
            get { return _buytry; }
            set { _buytry = value; }
        }
        /// <summary>
        /// Lazily creates the store for unknown fields when createIfMissing is true. The ref
        /// argument lets the created object persist in extensionObject for later reads and writes.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Table wrapper holding a version number and the full list of equipment records.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sCEquips")]
    public class sCEquips : pb::IExtensible {
        private int _version;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created up front, so datas is never null and callers add to it rather than
        /// replace it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCEquip> _datas = new global::System.Collections.Generic.List<sCEquip>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Repeated field with a getter only. Deserializing fills the existing list, so reading
        /// into an instance that already holds items appends to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sCEquip> datas
        {
            get { return _datas; }
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One suit record. Its field numbers differ from sCEquip's (icon is 10 here, 8 there), so the
    /// two messages cannot be read as each other.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sCSuit")]
    public class sCSuit : pb::IExtensible {
        private int _id;
        private string _name;
        private string _attrstr;
        private sAttr _attr;
        /// <summary>
        /// Created once and readonly, so suitids is empty rather than null when nothing was
        /// received.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _suitids = new global::System.Collections.Generic.List<int>();
        private string _stuffstr;
        private sStuff _stuff;
        private string _suitstrs;
        private string _icon;
        private string _desc;
        private string _gender;
        /// <summary>
        /// Nullable so patent can be absent; the getter reports 0 in that case.
        /// </summary>
        private int? _patent;
        private string _bundlename;
        private string _assetname;
        private string _objectname;
        private string _materialname;
        private string _buytrystr;
        private sTry _buytry;
        private pb::IExtension extensionObject;

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool attrstrSpecified {
            // Presence test for the optional attrstr, field 3 in this message.
            get { return _attrstr != null; }
            // Same state-change rule as sCEquip: turning the flag on stores "", turning it off
            // stores null, and a repeated request does nothing.
            set{ if (value == (_attrstr == null)) _attrstr = value ? attrstr : null;}
        }
        private bool ShouldSerializeattrstr() { return attrstrSpecified; }
        private void Resetattrstr() { attrstrSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool patentSpecified {
            // True for any stored patent, 0 included.
            get { return _patent != null; }
            // Turning the flag on when unset stores 0, so field 13 becomes present with value 0.
            set{ if (value == (_patent == null)) _patent = value ? patent : (int?)null;}
        }
        private bool ShouldSerializepatent() { return patentSpecified; }
        private void Resetpatent() { patentSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool materialnameSpecified {
            get => _materialname != null; 
            // Turning the flag on with nothing stored saves ""; turning it off clears the name.
            set{ if (value == (_materialname == null)) _materialname = value ? materialname : null;}
        }
        private bool ShouldSerializematerialname() { return materialnameSpecified; }
        private void Resetmaterialname() { materialnameSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool buytrystrSpecified {
            get => _buytrystr != null; 
            // Turning the flag on stores "" when unset; turning it off discards the text.
            set{ if (value == (_buytrystr == null)) _buytrystr = value ? buytrystr : null;}
        }
        private bool ShouldSerializebuytrystr() { return buytrystrSpecified; }
        private void Resetbuytrystr() { buytrystrSpecified = false; }
      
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
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attrstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attrstr
        {
            // Absent reads as "", not null.
            get { return _attrstr ?? ""; }
            set { _attrstr = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string) null)]
        public sAttr attr
        {
            get { return _attr; }
            set { _attr = value; }
        }
        /// <summary>
        /// Required in this message, unlike sCEquip, and its getter returns the raw field, which
        /// can be null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"stuffstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stuffstr
        {
            get { return _stuffstr; }
            set { _stuffstr = value; }
        }
        /// <summary>
        /// Required nested message; it has no DefaultValue attribute, unlike attr and buytry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"stuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sStuff stuff
        {
            get { return _stuff; }
            set { _stuff = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"suitstrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string suitstrs
        {
            get { return _suitstrs; }
            set { _suitstrs = value; }
        }
        /// <summary>
        /// Repeated ints with no IsPacked setting, so each element is written with its own field
        /// tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"suitids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> suitids
        {
            get { return _suitids; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Required here, so the getter returns the raw string, which can be null until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"patent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int patent
        {
            // Absent reads as 0; use patentSpecified to tell it from a stored 0.
            get => _patent ?? 0; 
            set => _patent = value;
        }
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"bundlename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bundlename
        {
            get { return _bundlename; }
            set { _bundlename = value; }
        }
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"assetname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assetname
        {
            get { return _assetname; }
            set { _assetname = value; }
        }
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"objectname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string objectname
        {
            get { return _objectname; }
            set { _objectname = value; }
        }
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"materialname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string materialname
        {
            // Absent material names read as "".
            get => _materialname ?? ""; 
            set { _materialname = value; }
        }
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"buytrystr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buytrystr
        {
            // Absent reads as ""; buytrystrSpecified reports real presence.
            get { return _buytrystr ?? ""; }
            set { _buytrystr = value; }
        }
        /// <summary>
        /// Null is declared the default, so an unset buytry is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"buytry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string) null)]
        public sTry buytry
        {
            get { return _buytry; }
            set { _buytry = value; }
        }
        /// <summary>
        /// Same lazy extension store as in sCEquip.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Table wrapper: a version number plus every suit record.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sCSuits")]
    public class sCSuits : pb::IExtensible {
        private int _version;
        /// <summary>
        /// Never null; it is filled in place during deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCSuit> _datas = new global::System.Collections.Generic.List<sCSuit>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Getter-only repeated field; incoming items are appended to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sCSuit> datas
        {
            get { return _datas; }
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Minimal entry: a required cid plus two optional flags, each with its own presence tracking.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sEquip")]
    public class sEquip : pb::IExtensible {
        private int _cid;
        /// <summary>
        /// Null means isLoad was neither assigned nor read.
        /// </summary>
        private bool? _isLoad;
        private bool? _isSuit;
        private pb::IExtension extensionObject;

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isLoadSpecified {
            // True once isLoad holds a value, whether true or false.
            get { return _isLoad != null; }
            // Turning the flag on when unset stores false through the isLoad getter, which is then
            // written explicitly.
            set{ if (value == (_isLoad == null)) _isLoad = value ? isLoad : (bool?)null;}
        }
        private bool ShouldSerializeisLoad() { return isLoadSpecified; }
        private void ResetisLoad() { isLoadSpecified = false; }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isSuitSpecified {
            get { return _isSuit != null; }
            // Same rule for isSuit: turning the flag on stores an explicit false, turning it off
            // returns to absent.
            set{ if (value == (_isSuit == null)) _isSuit = value ? isSuit : (bool?)null;}
        }
        private bool ShouldSerializeisSuit() { return isSuitSpecified; }
        private void ResetisSuit() { isSuitSpecified = false; }
      
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isLoad", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isLoad
        {
            // default(bool) is false, so an absent isLoad reads the same as an explicit false.
            get { return _isLoad ?? default(bool); }
            set { _isLoad = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuit
        {
            get => _isSuit ?? false; 
            set => _isSuit = value;
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One error code entry: both the number and its text are required and always written.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sErrorCode")]
    public class sErrorCode : pb::IExtensible {
        private int _code;
        private string _desc;
        private pb::IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            // Required string; it can be null until assigned or deserialized.
            get { return _desc; }
            set { _desc = value; }
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Table wrapper pairing a version with the list of error code entries.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sErrorCodes")]
    public class sErrorCodes : pb::IExtensible {
        private int _version;
        /// <summary>
        /// Created once and readonly; deserialization appends into it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sErrorCode> _datas = new global::System.Collections.Generic.List<sErrorCode>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sErrorCode> datas
        {
            get { return _datas; }
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only a required numeric error code; zero is still written because the field is
    /// required.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name=@"sErrorResp")]
    public class sErrorResp : pb::IExtensible {
        private int _errcode;
        private pb::IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode
        {
            get { return _errcode; }
            set { _errcode = value; }
        }
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
