/*
 * Defines protobuf-net message contracts for notification requests and their replies, each a plain
 * data holder with no logic beyond tracking which fields are present. Every optional field sits in
 * a nullable or reference backing field, so null means the field is absent from the message. The
 * public getter substitutes 0, false or an empty string, while the matching Specified property
 * reports whether a value is really present. protobuf-net looks up the private ShouldSerialize
 * methods to write only present fields. It keeps fields it cannot map in each instance's extension
 * object, so they survive a decode and re-encode.
 */
namespace AllStarProto
{
    using System;
    using ProtoBuf;
    using System.ComponentModel;

    /// <summary>
    /// Message with four optional fields at tags 1 to 4. The tag numbers, not the property names,
    /// identify fields on the wire, so renumbering a member breaks decoding by any peer built from
    /// the earlier contract.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyVideoTemplateReq")]
    public class sNotifyVideoTemplateReq : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was absent. A present 0 and an absent id both read as 0 through the
        /// id getter, and only idSpecified tells them apart.
        /// </summary>
        private int? _id;
        private string _name;
        private string _starname;
        private string _folder;
        /// <summary>
        /// Filled by protobuf-net only when needed, to hold fields whose tags this class does not
        /// declare, so they are written back out when the message is re-serialized.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyVideoTemplateReq()        {        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small positive values take one or two
        /// bytes, but a negative value is sign-extended to 64 bits and takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the presence flag out of XmlSerializer output, and Browsable(false)
        /// hides it from property grids. protobuf-net does not map it, because it carries no
        /// ProtoMember attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // The assignment runs only when the requested state differs from the current one. On a
            // fresh object, idSpecified = true stores this.id, which is 0, so a 0 is then sent.
            // Setting it false on a set field nulls it, and setting true on an already set field
            // keeps its value.
            set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
        }
        /// <summary>
        /// Private, but found by protobuf-net through its ShouldSerialize naming pattern. Returning
        /// false skips tag 1 entirely instead of writing a default value.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        /// <summary>
        /// Companion to ShouldSerializeid under the same naming pattern. Clearing presence makes
        /// the getter fall back to 0.
        /// </summary>
        private void Resetid() { idSpecified = false; }
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Null reads as an empty string, so callers never see null. Assigning "" still marks
            // the field present and writes an empty string on the wire, unlike leaving it unset.
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Turning presence on for an unset name stores the empty string returned by the
            // getter. Turning it off stores null.
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"starname", DataFormat = ProtoBuf.DataFormat.Default)]
        public string starname
        {
            get { return _starname ?? ""; }
            set { _starname = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool starnameSpecified
        {
            get { return _starname != null; }
            set { if (value == (_starname == null)) _starname = value ? this.starname : (string)null; }
        }
        private bool ShouldSerializestarname() { return starnameSpecified; }
        private void Resetstarname() { starnameSpecified = false; }
        /// <summary>
        /// Strings use the default format, a length-prefixed UTF-8 byte sequence.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"folder", DataFormat = ProtoBuf.DataFormat.Default)]
        public string folder
        {
            get { return _folder ?? ""; }
            set { _folder = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool folderSpecified
        {
            get { return _folder != null; }
            set { if (value == (_folder == null)) _folder = value ? this.folder : (string)null; }
        }
        private bool ShouldSerializefolder() { return folderSpecified; }
        private void Resetfolder() { folderSpecified = false; }

        /// <summary>
        /// Explicit implementation required by IExtensible. Passing the field by ref lets the
        /// library create and store the extension object on first use when createIfMissing is true,
        /// and otherwise return what is already there.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six-field message mixing a 64-bit number, three ints, a string and two flags. Each field may
    /// be absent independently of the others.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyDownPlayerTemplateReq")]
    public class sNotifyDownPlayerTemplateReq : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Held as long? so the full 64-bit range round-trips. Encoded as a varint of up to ten
        /// bytes.
        /// </summary>
        private long? _pass;
        private int? _templateid;
        private string _name;
        private int? _kind;
        /// <summary>
        /// Both flags are nullable so that an absent flag differs from an explicit false. The
        /// getter reads false in both cases.
        /// </summary>
        private bool? _downOk;
        private bool? _unZipOk;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyDownPlayerTemplateReq()        {        }

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"pass", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long pass
        {
            get { return _pass ?? default(long); }
            set { _pass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool passSpecified
        {
            get { return _pass != null; }
            set { if (value == (_pass == null)) _pass = value ? this.pass : (long?)null; }
        }
        private bool ShouldSerializepass() { return passSpecified; }
        private void Resetpass() { passSpecified = false; }
        /// <summary>
        /// Tag 2 here. Other messages in this namespace use different tags for similarly named
        /// fields, so copying between types must go by property, not by tag.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"templateid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int templateid
        {
            get { return _templateid ?? default(int); }
            set { _templateid = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool templateidSpecified
        {
            get { return _templateid != null; }
            set { if (value == (_templateid == null)) _templateid = value ? this.templateid : (int?)null; }
        }
        private bool ShouldSerializetemplateid() { return templateidSpecified; }
        private void Resettemplateid() { templateidSpecified = false; }
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        /// <summary>
        /// Same int encoding as templateid. An absent value reads as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"kind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int kind
        {
            get { return _kind ?? default(int); }
            set { _kind = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool kindSpecified
        {
            get { return _kind != null; }
            set { if (value == (_kind == null)) _kind = value ? this.kind : (int?)null; }
        }
        private bool ShouldSerializekind() { return kindSpecified; }
        private void Resetkind() { kindSpecified = false; }
        /// <summary>
        /// Bools use the default format, a varint of 0 or 1.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"downOk", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool downOk
        {
            get { return _downOk ?? default(bool); }
            set { _downOk = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool downOkSpecified
        {
            get { return _downOk != null; }
            // Example: downOkSpecified = true on an unset flag stores false, so an explicit false
            // is then serialized, whereas before nothing was written for tag 5.
            set { if (value == (_downOk == null)) _downOk = value ? this.downOk : (bool?)null; }
        }
        private bool ShouldSerializedownOk() { return downOkSpecified; }
        private void ResetdownOk() { downOkSpecified = false; }
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"unZipOk", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool unZipOk
        {
            get { return _unZipOk ?? default(bool); }
            set { _unZipOk = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool unZipOkSpecified
        {
            get { return _unZipOk != null; }
            // Same toggle rule as downOkSpecified. Clearing it makes unZipOk read false while
            // omitting tag 6 from the output.
            set { if (value == (_unZipOk == null)) _unZipOk = value ? this.unZipOk : (bool?)null; }
        }
        private bool ShouldSerializeunZipOk() { return unZipOkSpecified; }
        private void ResetunZipOk() { unZipOkSpecified = false; }

        /// <summary>
        /// Each instance owns its own extension storage. It is not shared with other messages.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the same four fields as sNotifyVideoTemplateReq, moved to tags 3 to 6 after kind and
    /// type at 1 and 2. The two messages therefore cannot be decoded as each other even though
    /// their field names overlap.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyShareReq")]
    public class sNotifyShareReq : ProtoBuf.IExtensible
    {
        private int? _kind;
        private int? _type;
        private int? _id;
        private string _name;
        private string _starname;
        private string _folder;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyShareReq()        {        }

        /// <summary>
        /// Tag 1 here, whereas kind sits at tag 4 in sNotifyDownPlayerTemplateReq.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"kind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int kind
        {
            get { return _kind ?? default(int); }
            set { _kind = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool kindSpecified
        {
            get { return _kind != null; }
            set { if (value == (_kind == null)) _kind = value ? this.kind : (int?)null; }
        }
        private bool ShouldSerializekind() { return kindSpecified; }
        private void Resetkind() { kindSpecified = false; }
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Flipping presence on for an unset type stores 0. Flipping it off discards the
            // current value.
            set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        /// <summary>
        /// id is tag 3 in this message, but tag 1 in sNotifyVideoTemplateReq.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"starname", DataFormat = ProtoBuf.DataFormat.Default)]
        public string starname
        {
            get { return _starname ?? ""; }
            set { _starname = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool starnameSpecified
        {
            get { return _starname != null; }
            set { if (value == (_starname == null)) _starname = value ? this.starname : (string)null; }
        }
        private bool ShouldSerializestarname() { return starnameSpecified; }
        private void Resetstarname() { starnameSpecified = false; }
        /// <summary>
        /// Last field at tag 6. An empty folder string differs from an unset one only through
        /// folderSpecified.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"folder", DataFormat = ProtoBuf.DataFormat.Default)]
        public string folder
        {
            get { return _folder ?? ""; }
            set { _folder = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool folderSpecified
        {
            get { return _folder != null; }
            set { if (value == (_folder == null)) _folder = value ? this.folder : (string)null; }
        }
        private bool ShouldSerializefolder() { return folderSpecified; }
        private void Resetfolder() { folderSpecified = false; }

        /// <summary>
        /// Keeps any fields beyond tag 6 that an incoming message carries, so they are re-emitted
        /// on serialization.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with three strings and a 64-bit number at tags 1 to 4. Its fieldless counterpart is
    /// sNotifyBugResp.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyBugReq")]
    public class sNotifyBugReq : ProtoBuf.IExtensible
    {
        private string _bugs;
        private string _contact;
        private string _os;
        /// <summary>
        /// Written as a varint. A missing value reads as 0, so 0 cannot be told apart from absent
        /// without versionSpecified.
        /// </summary>
        private long? _version;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyBugReq()        {        }

        /// <summary>
        /// Tag 1 in both this message and sNotifyCodeBugReq. The later fields diverge between the
        /// two.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"bugs", DataFormat = ProtoBuf.DataFormat.Default)]
        public string bugs
        {
            get { return _bugs ?? ""; }
            set { _bugs = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool bugsSpecified
        {
            get { return _bugs != null; }
            // Setting presence on for an unset bugs stores "". Setting it off returns the field to
            // null, so it is left out when serialized.
            set { if (value == (_bugs == null)) _bugs = value ? this.bugs : (string)null; }
        }
        private bool ShouldSerializebugs() { return bugsSpecified; }
        private void Resetbugs() { bugsSpecified = false; }
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"contact", DataFormat = ProtoBuf.DataFormat.Default)]
        public string contact
        {
            get { return _contact ?? ""; }
            set { _contact = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool contactSpecified
        {
            get { return _contact != null; }
            set { if (value == (_contact == null)) _contact = value ? this.contact : (string)null; }
        }
        private bool ShouldSerializecontact() { return contactSpecified; }
        private void Resetcontact() { contactSpecified = false; }
        /// <summary>
        /// Tag 3 here but tag 2 in sNotifyCodeBugReq, because this message inserts contact at tag
        /// 2.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"os", DataFormat = ProtoBuf.DataFormat.Default)]
        public string os
        {
            get { return _os ?? ""; }
            set { _os = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool osSpecified
        {
            get { return _os != null; }
            set { if (value == (_os == null)) _os = value ? this.os : (string)null; }
        }
        private bool ShouldSerializeos() { return osSpecified; }
        private void Resetos() { osSpecified = false; }
        /// <summary>
        /// Tag 4 here, one higher than in sNotifyCodeBugReq.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long version
        {
            get { return _version ?? default(long); }
            set { _version = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.version : (long?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        /// <summary>
        /// Standard extension hook. Tags outside 1 to 4 are stored here instead of being dropped.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so an instance encodes to zero bytes unless its extension object holds
    /// retained fields.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyBugResp")]
    public class sNotifyBugResp : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyBugResp()        {        }

        /// <summary>
        /// The extension object is the only state this class carries.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as sNotifyBugReq without the contact field, so os and version sit at tags 2 and 3
    /// instead of 3 and 4. The two messages are not interchangeable on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyCodeBugReq")]
    public class sNotifyCodeBugReq : ProtoBuf.IExtensible
    {
        private string _bugs;
        private string _os;
        private long? _version;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyCodeBugReq()        {        }

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"bugs", DataFormat = ProtoBuf.DataFormat.Default)]
        public string bugs
        {
            get { return _bugs ?? ""; }
            set { _bugs = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool bugsSpecified
        {
            get { return _bugs != null; }
            // Follows the same rule as the other presence setters: it changes the field only when
            // the requested state differs from the current one.
            set { if (value == (_bugs == null)) _bugs = value ? this.bugs : (string)null; }
        }
        private bool ShouldSerializebugs() { return bugsSpecified; }
        private void Resetbugs() { bugsSpecified = false; }
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"os", DataFormat = ProtoBuf.DataFormat.Default)]
        public string os
        {
            get { return _os ?? ""; }
            set { _os = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool osSpecified
        {
            get { return _os != null; }
            set { if (value == (_os == null)) _os = value ? this.os : (string)null; }
        }
        private bool ShouldSerializeos() { return osSpecified; }
        private void Resetos() { osSpecified = false; }
        /// <summary>
        /// Encoded as a TwosComplement varint, so a negative version costs ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long version
        {
            get { return _version ?? default(long); }
            set { _version = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.version : (long?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        /// <summary>
        /// Fields beyond tag 3 in incoming data are kept here and written back on re-serialization.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fieldless message like sNotifyBugResp. It still implements IExtensible, so unknown fields in
    /// incoming data are retained.
    /// </summary>
    [Serializable, ProtoContract(Name="sNotifyCodeBugResp")]
    public class sNotifyCodeBugResp : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Auto-generated .ctor
        /// </summary>
        public sNotifyCodeBugResp()        {        }

        /// <summary>
        /// Returns the stored extension object, or creates it when createIfMissing is true and none
        /// exists yet.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
