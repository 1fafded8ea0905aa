/*
 * Describes a record in which every member is optional. Each member keeps a nullable backing
 * field, reads as its type's default when unset, and exposes a Specified flag. protobuf-net
 * consults that flag through ShouldSerialize to leave unset members off the wire. Callers must use
 * the flags to tell a stored 0 or false from a missing value.
 */
namespace AllStarProto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sNotice")]
    public class sNotice : global::ProtoBuf.IExtensible
    {
        public sNotice() {}

        private long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }
        
        /// <summary>
        /// Same pattern as cid in sGame, with tag 2 in both messages.
        /// </summary>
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
        
        /// <summary>
        /// An unset finishTime reads as 0, which callers cannot tell from a stored 0 without
        /// checking finishTimeSpecified.
        /// </summary>
        private long? _finishTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_finishTime == null)) _finishTime = value ? this.finishTime : (long?)null; }
        }
        private bool ShouldSerializefinishTime() { return finishTimeSpecified; }
        private void ResetfinishTime() { finishTimeSpecified = false; }

        /// <summary>
        /// The nullable bool gives three states: absent, false and true. The getter folds absent
        /// into false.
        /// </summary>
        private bool? _accepted;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool accepted
        {
            get { return _accepted ?? default(bool); }
            set { _accepted = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acceptedSpecified
        {
            get { return _accepted != null; }
            // With _accepted null, setting the flag true stores false, making the member present.
            // With true stored, setting the flag false makes the member absent rather than false.
            set { if (value == (_accepted == null)) _accepted = value ? this.accepted : (bool?)null; }
        }
        private bool ShouldSerializeaccepted() { return acceptedSpecified; }
        private void Resetaccepted() { acceptedSpecified = false; }

        /// <summary>
        /// Holds fields with unknown tags so they are written back out with the rest of the record.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
