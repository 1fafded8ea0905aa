/*
 * Holds twelve optional integer attributes of an AllStar member and maps each one to its own
 * protobuf field number, 1 through 12, for protobuf-net serialization. Every attribute repeats one
 * pattern. A nullable backing field records whether the value was ever set, and the public int
 * property reads 0 while it is unset. A paired Specified flag, plus ShouldSerialize and Reset
 * methods, exposes and controls that presence. Only present attributes are written, so a message
 * can carry any subset of them, and fields the contract does not name are kept in an extension
 * object.
 */
namespace AllStarProto
{
    
    /// <summary>
    /// AllStar组员属性
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sAttr")]
    public class sAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the energy field is absent; any assigned value, including 0, makes it
        /// present.
        /// </summary>
        private int? _energy;
        /// <summary>
        /// 体能
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            // An unset value reads as 0, so this getter cannot tell an absent field from an
            // explicit 0; energySpecified makes that distinction.
            get { return _energy ?? default(int); }
            set { _energy = value; }
        }
        /// <summary>
        /// Kept out of XML output and property browsers because it reports whether energy is
        /// present rather than carrying data of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool energySpecified
        {
            get { return _energy != null; }
            set
            {
                // State changes only when the request differs from the current state. Setting true
                // while unset stores the getter's result, 0, so energy becomes present as 0.
                // Setting false while set clears it to null. Setting true while set, or false
                // while unset, does nothing, so an existing value is kept.
                if (value == (_energy == null)) _energy = value ? this.energy : (int?)null;
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern that serializers look up by reflection, so
        /// energy is written only when present.
        /// </summary>
        private bool ShouldSerializeenergy() { return energySpecified; }
        /// <summary>
        /// Clearing the flag sets the backing field to null, so later reads return 0 and the field
        /// is no longer written.
        /// </summary>
        private void Resetenergy() { energySpecified = false; }

        /// <summary>
        /// Mood, field 2, repeats the energy pattern exactly: a null backing value means absent.
        /// </summary>
        private int? _mood;
        /// <summary>
        /// 心情
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mood
        {
            get { return _mood ?? default(int); }
            set { _mood = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool moodSpecified
        {
            get { return _mood != null; }
            set
            {
                // Example: on a fresh instance, moodSpecified = true stores 0. Assigning mood = 7
                // and then moodSpecified = true leaves 7 in place, because the flag is already
                // true.
                if (value == (_mood == null)) _mood = value ? this.mood : (int?)null;
            }
        }
        private bool ShouldSerializemood() { return moodSpecified; }
        private void Resetmood() { moodSpecified = false; }

        /// <summary>
        /// Look, field 3, keeps the same presence rules as energy.
        /// </summary>
        private int? _look;
        /// <summary>
        /// 颜值
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int look
        {
            get { return _look ?? default(int); }
            set { _look = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lookSpecified
        {
            get { return _look != null; }
            set
            {
                if (value == (_look == null)) _look = value ? this.look : (int?)null;
            }
        }
        private bool ShouldSerializelook() { return lookSpecified; }
        private void Resetlook() { lookSpecified = false; }

        /// <summary>
        /// Talent, field 4. Assigning talent always marks it present, even when the value equals
        /// the default 0.
        /// </summary>
        private int? _talent;
        /// <summary>
        /// 才艺
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int talent
        {
            get { return _talent ?? default(int); }
            set { _talent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool talentSpecified
        {
            get { return _talent != null; }
            set
            {
                if (value == (_talent == null)) _talent = value ? this.talent : (int?)null;
            }
        }
        private bool ShouldSerializetalent() { return talentSpecified; }
        private void Resettalent() { talentSpecified = false; }

        /// <summary>
        /// Repute, field 5. Like every field here, it uses two's-complement varint encoding, so a
        /// negative value takes ten bytes on the wire while small non-negative values take one or
        /// two.
        /// </summary>
        private int? _repute;
        /// <summary>
        /// 声望(人气)
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"repute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int repute
        {
            get { return _repute ?? default(int); }
            set { _repute = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reputeSpecified
        {
            get { return _repute != null; }
            set
            {
                if (value == (_repute == null)) _repute = value ? this.repute : (int?)null;
            }
        }
        private bool ShouldSerializerepute() { return reputeSpecified; }
        private void Resetrepute() { reputeSpecified = false; }

        /// <summary>
        /// Music, field 6. It reads 0 while unset and is left out of output.
        /// </summary>
        private int? _music;
        /// <summary> 
        /// 音乐知识 
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int music
        {
            get { return _music ?? default(int); }
            set { _music = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool musicSpecified
        {
            get { return _music != null; }
            set
            {
                if (value == (_music == null)) _music = value ? this.music : (int?)null;
            }
        }
        private bool ShouldSerializemusic() { return musicSpecified; }
        private void Resetmusic() { musicSpecified = false; }

        /// <summary>
        /// Acting, field 7. The nullable field is the single source for both the value and
        /// actingSpecified, so the two cannot disagree.
        /// </summary>
        private int? _acting;
        /// <summary>
        /// 演技
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"acting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int acting
        {
            get { return _acting ?? default(int); }
            set { _acting = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actingSpecified
        {
            get { return _acting != null; }
            set
            {
                if (value == (_acting == null)) _acting = value ? this.acting : (int?)null;
            }
        }
        private bool ShouldSerializeacting() { return actingSpecified; }
        private void Resetacting() { actingSpecified = false; }

        /// <summary>
        /// Rap, field 8, follows the same pattern as the fields above.
        /// </summary>
        private int? _rap;
        /// <summary>
        ///  Rap能力
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rap
        {
            get { return _rap ?? default(int); }
            set { _rap = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rapSpecified
        {
            get { return _rap != null; }
            set
            {
                if (value == (_rap == null)) _rap = value ? this.rap : (int?)null;
            }
        }
        private bool ShouldSerializerap() { return rapSpecified; }
        private void Resetrap() { rapSpecified = false; }

        /// <summary>
        /// Physique, field 9, with the same null-means-absent rule.
        /// </summary>
        private int? _physique;
        /// <summary>
        /// 体格
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"physique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int physique
        {
            get { return _physique ?? default(int); }
            set { _physique = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physiqueSpecified
        {
            get { return _physique != null; }
            set
            {
                if (value == (_physique == null)) _physique = value ? this.physique : (int?)null;
            }
        }
        private bool ShouldSerializephysique() { return physiqueSpecified; }
        private void Resetphysique() { physiqueSpecified = false; }

        /// <summary>
        /// Wit, field 10, with the same null-means-absent rule.
        /// </summary>
        private int? _wit;
        /// <summary>
        /// 智力
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"wit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wit
        {
            get { return _wit ?? default(int); }
            set { _wit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool witSpecified
        {
            get { return _wit != null; }
            set
            {
                if (value == (_wit == null)) _wit = value ? this.wit : (int?)null;
            }
        }
        private bool ShouldSerializewit() { return witSpecified; }
        private void Resetwit() { witSpecified = false; }

        /// <summary>
        /// Vit, field 11, with the same null-means-absent rule.
        /// </summary>
        private int? _vit;
        /// <summary>
        /// 活力
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"vit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vit
        {
            get { return _vit ?? default(int); }
            set { _vit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vitSpecified
        {
            get { return _vit != null; }
            set
            {
                if (value == (_vit == null)) _vit = value ? this.vit : (int?)null;
            }
        }
        private bool ShouldSerializevit() { return vitSpecified; }
        private void Resetvit() { vitSpecified = false; }

        /// <summary>
        /// Luck, field 12, is the highest number in use; any added attribute needs a number not
        /// used before, so data already written still reads correctly.
        /// </summary>
        private int? _luck;
        /// <summary>
        /// 幸运
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luck
        {
            get { return _luck ?? default(int); }
            set { _luck = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool luckSpecified
        {
            get { return _luck != null; }
            set
            {
                if (value == (_luck == null)) _luck = value ? this.luck : (int?)null;
            }
        }
        private bool ShouldSerializeluck() { return luckSpecified; }
        /// <summary>
        /// Calling this has the same effect as assigning luckSpecified = false.
        /// </summary>
        private void Resetluck() { luckSpecified = false; }
        /// <summary>
        /// Holds protobuf data for field numbers this class does not declare, so that data survives
        /// a read followed by a write. It stays null until a caller asks for it with creation
        /// allowed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible. With
        /// createIfMissing false it returns the current object, possibly null, without allocating
        /// one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
