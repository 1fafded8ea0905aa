/*
 * Defines three protobuf-net message contracts: two records whose members are all optional, and a
 * message header with two required members and one optional one. Each optional scalar keeps a
 * nullable backing field, so the object can tell "never set" apart from "set to zero".
 * protobuf-net reads the matching Specified and ShouldSerialize members to decide what goes on the
 * wire. Unset members read as the type's default, 0 or "", so callers who need presence must check
 * the Specified flag rather than compare the value. Each class also keeps an extension object for
 * fields it has no member for.
 */
namespace AllStarProto
{
    /// <summary>
    /// Six optional members, tags 1 to 6, all follow the same pattern. A message carrying only tag
    /// 2 deserializes with cidSpecified true and the other five flags false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sGame")]
    public class sGame : global::ProtoBuf.IExtensible
    {
        public sGame() {}
        
        /// <summary>
        /// Null means absent, and the getter below turns that into 0. Any assignment through the
        /// setter, 0 included, marks the field present.
        /// </summary>
        private long? _id;
        /// <summary>
        /// TwosComplement writes a plain varint: small non-negative values are short, but a
        /// negative value such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XmlSerializer output and
        /// property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // The setter acts only when the requested state differs from the current one. With _id
            // null, setting true stores this.id, which is 0, so the field becomes present with
            // value 0. With _id 7, setting true leaves 7 untouched, and setting false clears it
            // back to null.
            set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its name and skips the member when it returns
        /// false, so an unset id is left out of the output rather than written as 0.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        /// <summary>
        /// Clears presence through the flag setter, after which the getter reports 0 again.
        /// </summary>
        private void Resetid() { idSpecified = false; }

        private int? _cid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        private int? _lv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        private int? _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp ?? default(int); }
            set { _exp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expSpecified
        {
            get { return _exp != null; }
            set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
        }
        private bool ShouldSerializeexp() { return expSpecified; }
        private void Resetexp() { expSpecified = false; }

        private long? _cd;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long cd
        {
            get { return _cd ?? default(long); }
            set { _cd = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cdSpecified
        {
            get { return _cd != null; }
            set { if (value == (_cd == null)) _cd = value ? this.cd : (long?)null; }
        }
        private bool ShouldSerializecd() { return cdSpecified; }
        private void Resetcd() { cdSpecified = false; }

        private int? _score9;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="score9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score9
        {
            get { return _score9 ?? default(int); }
            set { _score9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score9Specified
        {
            get { return _score9 != null; }
            set { if (value == (_score9 == null)) _score9 = value ? this.score9 : (int?)null; }
        }
        private bool ShouldSerializescore9() { return score9Specified; }
        private void Resetscore9() { score9Specified = false; }

        /// <summary>
        /// Holds fields whose tags match no member here, so they survive a read followed by a
        /// write. It stays null until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net allocates the extension lazily through the ref argument. A call with
        /// createIfMissing false on a message that never had unknown fields returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

namespace AllStarProto
{
    /// <summary>
    /// Uses the same optional-member pattern as sGame, with strings, a nested sStuff and a long on
    /// tags 1 to 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="sMail")]
    public class sMail : global::ProtoBuf.IExtensible
    {
        public sMail() {}
        
        /// <summary>
        /// For strings the unset state reads as "" rather than null, so an empty name and a missing
        /// one look the same through name. Assigning null here makes the field absent again.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Turning the flag on while unset stores "" through the getter, so the field is then
            // written as a zero-length string.
            set { if (value == (_name == null)) _name = value ? this.name : null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private string _title;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title ?? ""; }
            set { _title = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool titleSpecified
        {
            get { return _title != null; }
            set { if (value == (_title == null)) _title = value ? this.title : null; }
        }
        private bool ShouldSerializetitle() { return titleSpecified; }
        private void Resettitle() { titleSpecified = false; }

        private string _body;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string body
        {
            get { return _body ?? ""; }
            set { _body = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bodySpecified
        {
            get { return _body != null; }
            set { if (value == (_body == null)) _body = value ? this.body : null; }
        }
        private bool ShouldSerializebody() { return bodySpecified; }
        private void Resetbody() { bodySpecified = false; }

        /// <summary>
        /// There is no Specified pair here; presence is the reference itself. With a DefaultValue
        /// of null, a null award is left off the wire and reads back as null.
        /// </summary>
        private sStuff _award;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(sStuff))]
        public sStuff award
        {
            get { return _award; }
            set { _award = value; }
        }

        private long? _time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

namespace AllStarProto
{
    /// <summary>
    /// len and cmdname are required and carry no presence flags, while errcode follows the optional
    /// pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="MsgHead")]
    public class MsgHead : global::ProtoBuf.IExtensible
    {
        public MsgHead() {}
        
        /// <summary>
        /// IsRequired true makes protobuf-net write this member even when it holds 0.
        /// </summary>
        private uint _len;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="len", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint len
        {
            get { return _len; }
            set { _len = value; }
        }

        /// <summary>
        /// Its getter returns the raw field, so a new header reads null here until a value is
        /// assigned, unlike the optional strings in sMail.
        /// </summary>
        private string _cmdname;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="cmdname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cmdname
        {
            get { return _cmdname; }
            set { _cmdname = value; }
        }

        /// <summary>
        /// errcodeSpecified tells a header carrying errcode 0 apart from one carrying no errcode at
        /// all.
        /// </summary>
        private uint? _errcode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint errcode
        {
            get { return _errcode ?? default(uint); }
            set { _errcode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errcodeSpecified
        {
            get { return _errcode != null; }
            set { if (value == (_errcode == null)) _errcode = value ? this.errcode : (uint?)null; }
        }
        private bool ShouldSerializeerrcode() { return errcodeSpecified; }
        private void Reseterrcode() { errcodeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
