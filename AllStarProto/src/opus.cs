/*
 * Declares a six-member record, all required, and a wrapper that pairs a version number with a
 * list of those records. The wrapper works like sCNotices: its list is created once, never null,
 * filled by appending during a read, and each record is written as its own tag 2 entry.
 */
namespace AllStarProto
{
    /// <summary>
    /// Every member is required, so protobuf-net writes all six on each serialization, including
    /// those still at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="sCOpus")]
    public class sCOpus : global::ProtoBuf.IExtensible
    {
        public sCOpus() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        private string _desc;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// Unlike sGame's cd, which is an optional long, this cd is a required int. Both travel as
        /// varints, but a value above int.MaxValue fits only in sGame's.
        /// </summary>
        private int _cd;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }

        /// <summary>
        /// Retains unrecognized fields across a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="sCOpuses")]
    public class sCOpuses : global::ProtoBuf.IExtensible
    {
        public sCOpuses() {}
        
        private int _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Initialized inline and readonly, so datas needs no null check. Reading into an existing
        /// sCOpuses appends to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sCOpus> _datas = new global::System.Collections.Generic.List<sCOpus>();
        [global::ProtoBuf.ProtoMember(2, Name="datas", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public global::System.Collections.Generic.List<sCOpus> datas
        {
            get { return _datas; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
