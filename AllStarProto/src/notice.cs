/*
 * Describes a record with thirty required members and one optional one, and a wrapper that pairs
 * such records with a version number. Required members have no presence flags: protobuf-net writes
 * them even when they hold 0 or false, so a reader cannot tell a default from an explicit value.
 * Nested members refer to sTry and sStuff messages. The wrapper holds the records in a list it
 * creates once and never replaces. Only patent can be left out of a written record.
 */
namespace AllStarProto
{
    /// <summary>
    /// Members use tags 1 through 31 in declaration order. Changing any tag changes the wire format
    /// and breaks data written with the old numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="sCNotice")]
    public class sCNotice : global::ProtoBuf.IExtensible
    {
        public sCNotice() {}
        
        /// <summary>
        /// A fresh sCNotice serializes id as 0 rather than omitting it, because IsRequired forces
        /// the write.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Required strings start as null because no default is assigned and the getter returns the
        /// raw field, unlike the optional strings in sMail that read as "".
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _kind;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        private string _icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private string _info;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private string _brief;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="brief", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string brief
        {
            get { return _brief; }
            set { _brief = value; }
        }

        private string _desc;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private string _needskill;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="needskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string needskill
        {
            get { return _needskill; }
            set { _needskill = value; }
        }

        private string _trystr;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="trystr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string trystr
        {
            get { return _trystr; }
            set { _trystr = value; }
        }

        /// <summary>
        /// The backing field follows the usual naming, while the property below needs an @ prefix.
        /// </summary>
        private sTry _try;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="try", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public sTry @try
        {
            get { return _try; }
            set { _try = value; }
        }

        private string _stuffstr;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="stuffstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stuffstr
        {
            get { return _stuffstr; }
            set { _stuffstr = value; }
        }

        private sStuff _stuff;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="stuff", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public sStuff stuff
        {
            get { return _stuff; }
            set { _stuff = value; }
        }

        private string _recommendstr;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="recommendstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string recommendstr
        {
            get { return _recommendstr; }
            set { _recommendstr = value; }
        }

        /// <summary>
        /// Uses the same sTry type as try but its own tag 14, so the two values are read and
        /// written independently.
        /// </summary>
        private sTry _recommend;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name="recommend", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public sTry recommend
        {
            get { return _recommend; }
            set { _recommend = value; }
        }

        private int _energy;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name="energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }

        private int _lv0;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name="lv0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv0
        {
            get { return _lv0; }
            set { _lv0 = value; }
        }

        private int _lv9;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name="lv9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv9
        {
            get { return _lv9; }
            set { _lv9 = value; }
        }

        private int _freeweight;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name="freeweight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeweight
        {
            get { return _freeweight; }
            set { _freeweight = value; }
        }

        private int _payweight;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name="payweight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int payweight
        {
            get { return _payweight; }
            set { _payweight = value; }
        }

        private int _freeweight9;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="freeweight9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeweight9
        {
            get { return _freeweight9; }
            set { _freeweight9 = value; }
        }

        private int _payweight9;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name="payweight9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int payweight9
        {
            get { return _payweight9; }
            set { _payweight9 = value; }
        }

        private int _recordtime;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name="recordtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int recordtime
        {
            get { return _recordtime; }
            set { _recordtime = value; }
        }

        private string _awardstr;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name="awardstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string awardstr
        {
            get { return _awardstr; }
            set { _awardstr = value; }
        }

        /// <summary>
        /// award is tag 24 here but tag 4 in sMail. Tags are scoped to each message, so the same
        /// member name carries a different number in each contract.
        /// </summary>
        private sStuff _award;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name="award", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public sStuff award
        {
            get { return _award; }
            set { _award = value; }
        }

        private int _grade;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name="grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        private int _opus;
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name="opus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opus
        {
            get { return _opus; }
            set { _opus = value; }
        }

        private int _receivesid;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name="receivesid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int receivesid
        {
            get { return _receivesid; }
            set { _receivesid = value; }
        }

        private int _recordsid;
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name="recordsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int recordsid
        {
            get { return _recordsid; }
            set { _recordsid = value; }
        }

        private int _finishsid;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name="finishsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int finishsid
        {
            get { return _finishsid; }
            set { _finishsid = value; }
        }

        /// <summary>
        /// A bool in Default format is written as a varint of 0 or 1. Because the member is
        /// required, false is still written.
        /// </summary>
        private bool _mainstory;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name="mainstory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool mainstory
        {
            get { return _mainstory; }
            set { _mainstory = value; }
        }

        /// <summary>
        /// patentSpecified separates an absent patent from a patent of 0, and ShouldSerializepatent
        /// keeps an absent one off the wire.
        /// </summary>
        private int? _patent;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name="patent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int patent
        {
            get { return _patent ?? default(int); }
            set { _patent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool patentSpecified
        {
            get { return _patent != null; }
            // With _patent null, setting the flag true stores 0. With a value present, setting it
            // false clears it. Any other call changes nothing.
            set { if (value == (_patent == null)) _patent = value ? this.patent : (int?)null; }
        }
        private bool ShouldSerializepatent() { return patentSpecified; }
        private void Resetpatent() { patentSpecified = false; }

        /// <summary>
        /// Keeps fields whose tags no member here uses, so a record read and written back still
        /// carries them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a version number with the list of sCNotice records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="sCNotices")]
    public class sCNotices : global::ProtoBuf.IExtensible
    {
        public sCNotices() {}
        
        private int _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// The list is readonly and created here, so datas is never null. protobuf-net fills it by
        /// adding items, so reading into an instance that already holds records appends to them
        /// rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCNotice> _datas = new global::System.Collections.Generic.List<sCNotice>();
        /// <summary>
        /// Each element is written as its own tag 2 entry, and an empty list writes nothing for
        /// this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="datas", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public global::System.Collections.Generic.List<sCNotice> datas
        {
            get { return _datas; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
