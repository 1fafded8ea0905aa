/*
 * Declares protobuf-net message contracts for three classes, with warning 1591 (missing XML
 * documentation) silenced for the public members. sTry carries 27 optional integer fields on tags
 * 1 to 27. Each is backed by a nullable int so that an absent field differs from one sent as 0,
 * and protobuf-net reads that presence through the Specified properties and the ShouldSerialize
 * and Reset methods it finds by name. sCmisc is a required id and string pair, and sCmiscs wraps a
 * version number with a repeated list of sCmisc entries. Every class implements IExtensible and
 * keeps fields with undeclared tags in a private extension store, so they are written back on
 * serialization.
 */
#pragma warning disable 1591
namespace AllStarProto
{
    /// <summary>
    /// The contract name fixes the message name protobuf-net uses for this class. On the wire only
    /// the tag numbers in the ProtoMember attributes below identify fields, so renumbering an
    /// existing member makes previously stored or sent data decode into the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sTry")]
    public class sTry : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null in any of these backing fields means the field was not present. A message that
        /// carries energy = 0 leaves _energy holding 0 rather than null, and it is written again on
        /// output.
        /// </summary>
        private int? _energy;
        private int? _mood;
        private int? _look;
        private int? _talent;
        private int? _repute;
        private int? _music;
        private int? _acting;
        private int? _rap;
        private int? _physique;
        private int? _wit;
        private int? _vit;
        private int? _luck;
        /// <summary>
        /// This second group of twelve fields has the same names as the first group with a 9 suffix
        /// and sits on tags 13 to 24. In this class it shares the first group's handling and has no
        /// other link to it.
        /// </summary>
        private int? _energy9;
        private int? _mood9;
        private int? _look9;
        private int? _talent9;
        private int? _repute9;
        private int? _music9;
        private int? _acting9;
        private int? _rap9;
        private int? _physique9;
        private int? _wit9;
        private int? _vit9;
        private int? _luck9;
        /// <summary>
        /// The last three fields use tags 25 to 27.
        /// </summary>
        private int? _movies;
        private int? _sing;
        private int? _variety;

        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values take one or
        /// two bytes, but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            // An unset field reads as 0, so this getter cannot tell absent from zero. Callers that
            // need the difference check energySpecified.
            get { return _energy ?? default(int); }
            // Any assignment, 0 included, marks the field present, and the value is then written
            // as tag 1.
            set { _energy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool energySpecified
        {
            // True exactly when the backing field holds a value, whether it came from decoding or
            // from the setter.
            get { return _energy != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores the getter's current value, 0, so the field becomes
            // present as 0. Setting false on a present field clears it to null. Setting true on a
            // present field holding 42 leaves 42 untouched.
            set { if (value == (_energy == null)) _energy = value ? this.energy : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this before writing tag 1. When it returns false the field is left
        /// out of the output entirely rather than written as 0.
        /// </summary>
        private bool ShouldSerializeenergy() => energySpecified;
        /// <summary>
        /// Clears the field back to absent by going through the Specified setter, which nulls the
        /// backing field only if it currently holds a value.
        /// </summary>
        private void Resetenergy() => energySpecified = false;

        /// <summary>
        /// Tag 2 follows the same presence pattern as energy. An unset mood reads 0 and is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mood
        {
            // Reads 0 when absent.
            get { return _mood ?? default(int); }
            set { _mood = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool moodSpecified
        {
            get { return _mood != null; }
            // Only a change of state has any effect. Turning mood on when it is unset records 0,
            // and turning it off discards the stored value.
            set { if (value == (_mood == null)) _mood = value ? this.mood : (int?)null; }
        }
        private bool ShouldSerializemood() => moodSpecified;
        private void Resetmood() => moodSpecified = false;

        /// <summary>
        /// The expression-bodied accessors here behave the same as the block-bodied ones on the
        /// other fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int look
        {
            get => _look ?? default(int);
            set => _look = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lookSpecified
        {
            get => _look != null;
            set { if (value == (_look == null)) _look = value ? this.look : (int?)null; }
        }
        private bool ShouldSerializelook() => lookSpecified;
        private void Resetlook() => lookSpecified = false;

        /// <summary>
        /// Tag 4. Presence follows talentSpecified, not the numeric value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Marking talent present without assigning it stores 0, and that 0 is then serialized.
            set { if (value == (_talent == null)) _talent = value ? this.talent : (int?)null; }
        }
        private bool ShouldSerializetalent() => talentSpecified;
        private void Resettalent() => talentSpecified = false;

        /// <summary>
        /// Tag 5, written only while _repute is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "repute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_repute == null)) _repute = value ? this.repute : (int?)null; }
        }
        private bool ShouldSerializerepute() => reputeSpecified;
        private void Resetrepute() => reputeSpecified = false;

        /// <summary>
        /// Tag 6. A negative music value costs ten bytes on the wire under this data format.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_music == null)) _music = value ? this.music : (int?)null; }
        }
        private bool ShouldSerializemusic() => musicSpecified;
        private void Resetmusic() => musicSpecified = false;

        /// <summary>
        /// Tag 7, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "acting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_acting == null)) _acting = value ? this.acting : (int?)null; }
        }
        private bool ShouldSerializeacting() => actingSpecified;
        private void Resetacting() => actingSpecified = false;

        /// <summary>
        /// Tag 8, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "rap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_rap == null)) _rap = value ? this.rap : (int?)null; }
        }
        private bool ShouldSerializerap() => rapSpecified;
        private void Resetrap() => rapSpecified = false;

        /// <summary>
        /// Tag 9, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "physique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_physique == null)) _physique = value ? this.physique : (int?)null; }
        }
        private bool ShouldSerializephysique() => physiqueSpecified;
        private void Resetphysique() => physiqueSpecified = false;

        /// <summary>
        /// Tag 10, declared with expression-bodied accessors and the same semantics as the others.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "wit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wit
        {
            get => _wit ?? default(int);
            set => _wit = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool witSpecified
        {
            get => _wit != null;
            set { if (value == (_wit == null)) _wit = value ? this.wit : (int?)null; }
        }
        private bool ShouldSerializewit() => witSpecified;
        private void Resetwit() => witSpecified = false;

        /// <summary>
        /// Tag 11, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "vit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_vit == null)) _vit = value ? this.vit : (int?)null; }
        }
        private bool ShouldSerializevit() => vitSpecified;
        private void Resetvit() => vitSpecified = false;

        /// <summary>
        /// Tag 12 is the last field of the first group.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = "luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_luck == null)) _luck = value ? this.luck : (int?)null; }
        }
        private bool ShouldSerializeluck() => luckSpecified;
        private void Resetluck() => luckSpecified = false;

        /// <summary>
        /// Tag 13 starts the suffixed group. A sender may set energy9 without energy or the
        /// reverse, since each has its own presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = "energy9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy9
        {
            get { return _energy9 ?? default(int); }
            set { _energy9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool energy9Specified
        {
            get { return _energy9 != null; }
            // Same rule as energySpecified: enabling an unset field records 0, and disabling drops
            // the value.
            set { if (value == (_energy9 == null)) _energy9 = value ? this.energy9 : (int?)null; }
        }
        private bool ShouldSerializeenergy9() => energy9Specified;
        private void Resetenergy9() => energy9Specified = false;

        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = "mood9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mood9
        {
            get { return _mood9 ?? default(int); }
            set { _mood9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mood9Specified
        {
            get { return _mood9 != null; }
            set { if (value == (_mood9 == null)) _mood9 = value ? this.mood9 : (int?)null; }
        }
        private bool ShouldSerializemood9() => mood9Specified;
        private void Resetmood9() => mood9Specified = false;

        /// <summary>
        /// Tag 15, expression-bodied accessors with identical behaviour.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = "look9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int look9
        {
            get => _look9 ?? default(int);
            set => _look9 = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool look9Specified
        {
            get => _look9 != null;
            set { if (value == (_look9 == null)) _look9 = value ? this.look9 : (int?)null; }
        }
        private bool ShouldSerializelook9() => look9Specified;
        private void Resetlook9() => look9Specified = false;

        /// <summary>
        /// Tag 16, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = "talent9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int talent9
        {
            get { return _talent9 ?? default(int); }
            set { _talent9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool talent9Specified
        {
            get { return _talent9 != null; }
            set { if (value == (_talent9 == null)) _talent9 = value ? this.talent9 : (int?)null; }
        }
        private bool ShouldSerializetalent9() => talent9Specified;
        private void Resettalent9() => talent9Specified = false;

        /// <summary>
        /// Tag 17, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = "repute9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int repute9
        {
            get { return _repute9 ?? default(int); }
            set { _repute9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool repute9Specified
        {
            get { return _repute9 != null; }
            set { if (value == (_repute9 == null)) _repute9 = value ? this.repute9 : (int?)null; }
        }
        private bool ShouldSerializerepute9() => repute9Specified;
        private void Resetrepute9() => repute9Specified = false;

        /// <summary>
        /// Tag 18, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = "music9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int music9
        {
            get { return _music9 ?? default(int); }
            set { _music9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool music9Specified
        {
            get { return _music9 != null; }
            set { if (value == (_music9 == null)) _music9 = value ? this.music9 : (int?)null; }
        }
        private bool ShouldSerializemusic9() => music9Specified;
        private void Resetmusic9() => music9Specified = false;

        /// <summary>
        /// Tag 19, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = "acting9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int acting9
        {
            get { return _acting9 ?? default(int); }
            set { _acting9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acting9Specified
        {
            get { return _acting9 != null; }
            set { if (value == (_acting9 == null)) _acting9 = value ? this.acting9 : (int?)null; }
        }
        private bool ShouldSerializeacting9() => acting9Specified;
        private void Resetacting9() => acting9Specified = false;

        /// <summary>
        /// Tag 20, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = "rap9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rap9
        {
            get { return _rap9 ?? default(int); }
            set { _rap9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rap9Specified
        {
            get { return _rap9 != null; }
            set { if (value == (_rap9 == null)) _rap9 = value ? this.rap9 : (int?)null; }
        }
        private bool ShouldSerializerap9() => rap9Specified;
        private void Resetrap9() => rap9Specified = false;

        /// <summary>
        /// Tag 21, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = "physique9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int physique9
        {
            get { return _physique9 ?? default(int); }
            set { _physique9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physique9Specified
        {
            get { return _physique9 != null; }
            set { if (value == (_physique9 == null)) _physique9 = value ? this.physique9 : (int?)null; }
        }
        private bool ShouldSerializephysique9() => physique9Specified;
        private void Resetphysique9() => physique9Specified = false;

        /// <summary>
        /// Tag 22, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = "wit9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wit9
        {
            get => _wit9 ?? default(int);
            set => _wit9 = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool wit9Specified
        {
            get => _wit9 != null;
            set { if (value == (_wit9 == null)) _wit9 = value ? this.wit9 : (int?)null; }
        }
        private bool ShouldSerializewit9() => wit9Specified;
        private void Resetwit9() => wit9Specified = false;

        /// <summary>
        /// Tag 23, same optional pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = "vit9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vit9
        {
            get { return _vit9 ?? default(int); }
            set { _vit9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vit9Specified
        {
            get { return _vit9 != null; }
            set { if (value == (_vit9 == null)) _vit9 = value ? this.vit9 : (int?)null; }
        }
        private bool ShouldSerializevit9() => vit9Specified;
        private void Resetvit9() => vit9Specified = false;

        /// <summary>
        /// Tag 24 is the last field of the suffixed group.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = "luck9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luck9
        {
            get { return _luck9 ?? default(int); }
            set { _luck9 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool luck9Specified
        {
            get { return _luck9 != null; }
            set { if (value == (_luck9 == null)) _luck9 = value ? this.luck9 : (int?)null; }
        }
        private bool ShouldSerializeluck9() => luck9Specified;
        private void Resetluck9() => luck9Specified = false;

        /// <summary>
        /// Tag 25. Like every field here, movies is omitted from output while unset.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = "movies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int movies
        {
            get { return _movies ?? default(int); }
            set { _movies = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool moviesSpecified
        {
            get { return _movies != null; }
            set { if (value == (_movies == null)) _movies = value ? this.movies : (int?)null; }
        }
        private bool ShouldSerializemovies() => moviesSpecified;
        private void Resetmovies() => moviesSpecified = false;

        /// <summary>
        /// Tag 26, expression-bodied accessors.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = "sing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sing
        {
            get => _sing ?? default(int);
            set => _sing = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool singSpecified
        {
            get => _sing != null;
            set { if (value == (_sing == null)) _sing = value ? this.sing : (int?)null; }
        }
        private bool ShouldSerializesing() => singSpecified;
        private void Resetsing() => singSpecified = false;

        /// <summary>
        /// Tag 27 is the highest tag in sTry. Tags within a message must be unique, so any member
        /// added here needs a number not already used above.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = "variety", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int variety
        {
            get { return _variety ?? default(int); }
            set { _variety = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool varietySpecified
        {
            get { return _variety != null; }
            set { if (value == (_variety == null)) _variety = value ? this.variety : (int?)null; }
        }
        private bool ShouldSerializevariety() => varietySpecified;
        private void Resetvariety() => varietySpecified = false;
        /// <summary>
        /// Holds fields decoded from tags this class does not declare. It stays null until
        /// protobuf-net or a caller asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this while reading and writing unknown fields.
        /// Extensible.GetExtensionObject creates the store in extensionObject only when
        /// createIfMissing is true, so a read-only lookup can get back nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required pair: an integer id on tag 1 and a string value on tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sCmisc")]
    public class sCmisc : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Plain fields with no presence tracking, unlike sTry. An id that was never assigned is
        /// indistinguishable from id 0.
        /// </summary>
        private int _id;
        private string _value;

        /// <summary>
        /// IsRequired = true makes protobuf-net write tag 1 on every serialization, even when id is
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The string goes out length-delimited as UTF-8 on tag 2. DataFormat.Default is the normal
        /// encoding for strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A versioned container message holding any number of sCmisc entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sCmiscs")]
    public class sCmiscs : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required integer with no presence tracking, so an unassigned version serializes as 0.
        /// </summary>
        private int _version;

        /// <summary>
        /// Always written as tag 1 because it is required, including when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get => _version;
            set => _version = value;
        }

        /// <summary>
        /// A repeated field on tag 2. Each list element is written as its own length-delimited
        /// sCmisc entry in list order. An empty list writes nothing for tag 2, and entries sharing
        /// an id are kept as separate items with no lookup or merging by id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sCmisc> datas { get; } = new global::System.Collections.Generic.List<sCmisc>();
        /// <summary>
        /// The same unknown-field store as in the other two classes, created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes createIfMissing through to Extensible.GetExtensionObject, which allocates the
        /// store on first request when asked to.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
