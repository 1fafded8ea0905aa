/*
 * Holds one role record as a protobuf-net message of twenty-four optional fields with tags 1
 * through 24, each kept in a nullable backing field so that "never set" differs from "set to
 * zero". Every field follows one pattern: a public property reads the value or its type default, a
 * hidden Specified flag reports or changes presence, and private ShouldSerialize and Reset methods
 * are found by name. On write, only present fields go on the wire; on read, each tag received sets
 * its property and so marks it present. Tags the class does not declare are kept in an extension
 * object and survive a read-then-write round trip.
 */
using System;
using ProtoBuf;

namespace AllStarProto
{
    /// <summary>
    /// The contract Name gives the message name protobuf-net uses for this type, apart from the C#
    /// class name; Serializable also lets .NET runtime serializers take the class.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"sRole")]
    public class sRole : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means tag 1 was neither received nor assigned; any assigned value, 0 included,
        /// counts as present.
        /// </summary>
        private long? _id;

        /// <summary>
        /// Tag 1 is the field's wire identity: renaming the property is harmless, but changing the
        /// number makes existing encoded data land in another field or in the extension object.
        /// TwosComplement is the plain varint encoding, so a negative id costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            // Absent reads as 0, so a caller that must tell a stored 0 from a missing id has to
            // check idSpecified.
            get { return _id ?? default(long); }
            // Any assignment, even of 0, makes the field present and so written on the next
            // serialize; this setter cannot clear it.
            set { _id = value; }
        }

        /// <summary>
        /// Browsable(false) keeps the flag out of property grids and XmlIgnore keeps it out of
        /// XmlSerializer output, so those views show only the value.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool idSpecified
        {
            get { return this._id != null; }
            // Acts only when the requested state differs from the current one. With _id null,
            // setting true makes value == (_id == null) true, so _id becomes this.id, which reads
            // 0; with _id at 5, setting false clears it to null; setting true on 5 or false on
            // null does nothing, so a held value is never overwritten.
            set { if (value == (this._id == null)) this._id = value ? this.id : (long?)null; }
        }

        /// <summary>
        /// protobuf-net matches a ShouldSerialize method to its property by name before writing;
        /// returning false here leaves tag 1 out entirely instead of writing a 0.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return idSpecified;
        }

        /// <summary>
        /// Clearing through idSpecified rather than the field keeps every presence change on one
        /// path; afterwards id reads 0 and tag 1 is skipped on write.
        /// </summary>
        private void Resetid()
        {
            idSpecified = false;
        }

        /// <summary>
        /// Same presence scheme as _id but 32-bit, so tag 2 holds only values in int range.
        /// </summary>
        private int? _cid;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid ?? default(int); }
            set { _cid = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool cidSpecified
        {
            get { return this._cid != null; }
            // The (int?)null cast gives both branches of the conditional a common nullable type to
            // assign into _cid.
            set { if (value == (this._cid == null)) this._cid = value ? this.cid : (int?)null; }
        }

        private bool ShouldSerializecid()
        {
            return cidSpecified;
        }

        private void Resetcid()
        {
            cidSpecified = false;
        }

        /// <summary>
        /// One of four 64-bit fields, with id, gold and vipt; the other fields but name are 32-bit
        /// ints.
        /// </summary>
        private long? _exp;
        /// <summary>
        /// ProtoMemberAttribute here and ProtoMember on tag 1 name the same attribute, since C#
        /// lets the suffix be dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long exp
        {
            get { return _exp ?? default(long); }
            set { _exp = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool expSpecified
        {
            get { return this._exp != null; }
            // After exp = 40 then expSpecified = false, exp reads 0, not 40, and a later
            // expSpecified = true brings back 0, not the old value.
            set { if (value == (this._exp == null)) this._exp = value ? this.exp : (long?)null; }
        }

        private bool ShouldSerializeexp()
        {
            return expSpecified;
        }

        private void Resetexp()
        {
            expSpecified = false;
        }

        private int? _lv;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv ?? default(int); }
            set { _lv = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lvSpecified
        {
            get { return this._lv != null; }
            // Turning the flag on for an absent lv stores 0, so tag 4 is then written as 0 and a
            // reader sees it as present.
            set { if (value == (this._lv == null)) this._lv = value ? this.lv : (int?)null; }
        }

        private bool ShouldSerializelv()
        {
            // Presence, not value, decides the write: an assigned lv of 0 is written, an lv never
            // set is not.
            return lvSpecified;
        }

        private void Resetlv()
        {
            lvSpecified = false;
        }

        private int? _worth;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"worth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int worth
        {
            get { return _worth ?? default(int); }
            set { _worth = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool worthSpecified
        {
            get { return this._worth != null; }
            set { if (value == (this._worth == null)) this._worth = value ? this.worth : (int?)null; }
        }

        private bool ShouldSerializeworth()
        {
            return worthSpecified;
        }

        private void Resetworth()
        {
            // After this, worth reads 0 and worthSpecified is false until worth is assigned again.
            worthSpecified = false;
        }

        private long? _gold;

        /// <summary>
        /// gold uses the 64-bit long like id, so it holds values beyond int range that a 32-bit
        /// field here could not.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gold
        {
            get { return _gold ?? default(long); }
            set { _gold = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool goldSpecified
        {
            get { return this._gold != null; }
            set { if (value == (this._gold == null)) this._gold = value ? this.gold : (long?)null; }
        }

        private bool ShouldSerializegold()
        {
            return goldSpecified;
        }

        private void Resetgold()
        {
            goldSpecified = false;
        }

        private int? _pay;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pay
        {
            get { return _pay ?? default(int); }
            set { _pay = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool paySpecified
        {
            get { return this._pay != null; }
            set { if (value == (this._pay == null)) this._pay = value ? this.pay : (int?)null; }
        }

        private bool ShouldSerializepay()
        {
            return paySpecified;
        }

        private void Resetpay()
        {
            paySpecified = false;
        }

        private int? _energy;

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy ?? default(int); }
            set { _energy = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energySpecified
        {
            get { return this._energy != null; }
            set { if (value == (this._energy == null)) this._energy = value ? this.energy : (int?)null; }
        }

        private bool ShouldSerializeenergy()
        {
            return energySpecified;
        }

        private void Resetenergy()
        {
            energySpecified = false;
        }

        private int? _mood;

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mood
        {
            get { return _mood ?? default(int); }
            set { _mood = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool moodSpecified
        {
            get { return this._mood != null; }
            set { if (value == (this._mood == null)) this._mood = value ? this.mood : (int?)null; }
        }

        private bool ShouldSerializemood()
        {
            return moodSpecified;
        }

        private void Resetmood()
        {
            moodSpecified = false;
        }

        private int? _piecesPower;

        /// <summary>
        /// The Name in the attribute is the schema field name and stays fixed if the C# property is
        /// renamed.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"piecesPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int piecesPower
        {
            get { return _piecesPower ?? default(int); }
            set { _piecesPower = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool piecesPowerSpecified
        {
            get { return this._piecesPower != null; }
            set { if (value == (this._piecesPower == null)) this._piecesPower = value ? this.piecesPower : (int?)null; }
        }

        private bool ShouldSerializepiecesPower()
        {
            return piecesPowerSpecified;
        }

        private void ResetpiecesPower()
        {
            piecesPowerSpecified = false;
        }

        private int? _talent;

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int talent
        {
            get { return _talent ?? default(int); }
            set { _talent = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool talentSpecified
        {
            get { return this._talent != null; }
            set { if (value == (this._talent == null)) this._talent = value ? this.talent : (int?)null; }
        }

        private bool ShouldSerializetalent()
        {
            return talentSpecified;
        }

        private void Resettalent()
        {
            talentSpecified = false;
        }

        private int? _music;

        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int music
        {
            get { return _music ?? default(int); }
            set { _music = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool musicSpecified
        {
            get { return this._music != null; }
            // Setting music = 0 and setting musicSpecified = true on an absent music end in one
            // state: _music holds 0 and tag 12 is written.
            set { if (value == (this._music == null)) this._music = value ? this.music : (int?)null; }
        }

        private bool ShouldSerializemusic()
        {
            return musicSpecified;
        }

        private void Resetmusic()
        {
            musicSpecified = false;
        }

        private int? _acting;

        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"acting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int acting
        {
            get { return _acting ?? default(int); }
            set { _acting = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool actingSpecified
        {
            get { return this._acting != null; }
            set { if (value == (this._acting == null)) this._acting = value ? this.acting : (int?)null; }
        }

        private bool ShouldSerializeacting()
        {
            return actingSpecified;
        }

        private void Resetacting()
        {
            actingSpecified = false;
        }

        private int? _physique;

        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"physique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int physique
        {
            get { return _physique ?? default(int); }
            set { _physique = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool physiqueSpecified
        {
            get { return this._physique != null; }
            set { if (value == (this._physique == null)) this._physique = value ? this.physique : (int?)null; }
        }

        private bool ShouldSerializephysique()
        {
            return physiqueSpecified;
        }

        private void Resetphysique()
        {
            physiqueSpecified = false;
        }

        private int? _look;

        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int look
        {
            get { return _look ?? default(int); }
            set { _look = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lookSpecified
        {
            get { return this._look != null; }
            set { if (value == (this._look == null)) this._look = value ? this.look : (int?)null; }
        }

        private bool ShouldSerializelook()
        {
            return lookSpecified;
        }

        private void Resetlook()
        {
            lookSpecified = false;
        }

        private int? _rap;

        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"rap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rap
        {
            get { return _rap ?? default(int); }
            set { _rap = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool rapSpecified
        {
            get { return this._rap != null; }
            // After rap = 7 and then rapSpecified = false, _rap is null, rap reads 0 and tag 16 is
            // left off the wire.
            set { if (value == (this._rap == null)) this._rap = value ? this.rap : (int?)null; }
        }

        private bool ShouldSerializerap()
        {
            return rapSpecified;
        }

        private void Resetrap()
        {
            rapSpecified = false;
        }

        private int? _wit;

        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"wit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wit
        {
            get { return _wit ?? default(int); }
            set { _wit = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool witSpecified
        {
            get { return this._wit != null; }
            set { if (value == (this._wit == null)) this._wit = value ? this.wit : (int?)null; }
        }

        private bool ShouldSerializewit()
        {
            return witSpecified;
        }

        private void Resetwit()
        {
            witSpecified = false;
        }

        private int? _vit;

        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"vit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vit
        {
            get { return _vit ?? default(int); }
            set { _vit = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool vitSpecified
        {
            get { return this._vit != null; }
            set { if (value == (this._vit == null)) this._vit = value ? this.vit : (int?)null; }
        }

        private bool ShouldSerializevit()
        {
            return vitSpecified;
        }

        private void Resetvit()
        {
            vitSpecified = false;
        }

        private int? _luck;

        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luck
        {
            get { return _luck ?? default(int); }
            set { _luck = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool luckSpecified
        {
            get { return this._luck != null; }
            set { if (value == (this._luck == null)) this._luck = value ? this.luck : (int?)null; }
        }

        private bool ShouldSerializeluck()
        {
            return luckSpecified;
        }

        private void Resetluck()
        {
            luckSpecified = false;
        }

        private int? _repute;

        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"repute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int repute
        {
            get { return _repute ?? default(int); }
            set { _repute = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool reputeSpecified
        {
            get { return this._repute != null; }
            set { if (value == (this._repute == null)) this._repute = value ? this.repute : (int?)null; }
        }

        private bool ShouldSerializerepute()
        {
            return reputeSpecified;
        }

        private void Resetrepute()
        {
            reputeSpecified = false;
        }

        private int? _vip;

        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vip
        {
            get { return _vip ?? default(int); }
            set { _vip = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool vipSpecified
        {
            get { return this._vip != null; }
            set { if (value == (this._vip == null)) this._vip = value ? this.vip : (int?)null; }
        }

        private bool ShouldSerializevip()
        {
            return vipSpecified;
        }

        private void Resetvip()
        {
            vipSpecified = false;
        }

        private long? _vipt;

        /// <summary>
        /// vipt at tag 22 is 64-bit while vip at tag 21 is 32-bit; each has its own presence flag,
        /// so either can be present without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = @"vipt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long vipt
        {
            get { return _vipt ?? default(long); }
            set { _vipt = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool viptSpecified
        {
            get { return this._vipt != null; }
            set { if (value == (this._vipt == null)) this._vipt = value ? this.vipt : (long?)null; }
        }

        private bool ShouldSerializevipt()
        {
            return viptSpecified;
        }

        private void Resetvipt()
        {
            viptSpecified = false;
        }

        /// <summary>
        /// Null marks absence here directly, with no Nullable wrapper, because string is already a
        /// reference type.
        /// </summary>
        private string _name;

        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Absent reads as an empty string, so callers never get null from name even when
            // nothing was set.
            get { return _name ?? ""; }
            // Unlike the value-type setters, assigning null here clears presence; assigning an
            // empty string keeps the field present and written.
            set { _name = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameSpecified
        {
            get { return this._name != null; }
            // Turning the flag on for an absent name stores the getter's empty-string result, so
            // tag 23 then goes out as a present, zero-length string.
            set { if (value == (this._name == null)) this._name = value ? name : (string)null; }
        }

        private bool ShouldSerializename()
        {
            return nameSpecified;
        }

        private void Resetname()
        {
            nameSpecified = false;
        }

        private int? _guid;

        /// <summary>
        /// Tag 24 is the highest in use; a new field takes an unused number, since reusing one
        /// makes older data decode into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guid
        {
            get { return _guid ?? default(int); }
            set { _guid = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool guidSpecified
        {
            get { return this._guid != null; }
            set { if (value == (this._guid == null)) this._guid = value ? this.guid : (int?)null; }
        }

        private bool ShouldSerializeguid()
        {
            return guidSpecified;
        }

        private void Resetguid()
        {
            guidSpecified = false;
        }

        /// <summary>
        /// Starts null and stays null until the helper creates it; it holds the fields whose tags
        /// this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject = null;

        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference and not on sRole itself. With createIfMissing false the current object,
        /// possibly null, comes back without allocation; with true one is created when none exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The ref argument lets the helper store a newly created object in this instance's
            // field, so later calls return the same store.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
