/*
 * Defines two protobuf-net message contracts. sStuff carries a set of optional numeric fields and
 * two repeated int lists. sProbStuffs pairs a required int prob with an optional nested sStuff.
 * Each optional scalar is stored in a nullable backing field, so an unset field can be told apart
 * from one explicitly set to zero. protobuf-net calls the ShouldSerialize methods by naming
 * convention and writes only the fields that are present. Both classes implement IExtensible, so
 * unknown tags read from the wire are kept in a lazily created extension object and can be written
 * back out.
 */
namespace AllStarProto
{
  /// <summary>
  /// The numbers in the ProtoMember attributes (1 to 18) are the wire tags, and existing encoded
  /// data depends on them, so keep them unchanged when renaming or reordering members.
  /// TwosComplement is plain varint encoding, which means a negative int or long always costs ten
  /// bytes on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sStuff")]
  public class sStuff : global::ProtoBuf.IExtensible
  {
    public sStuff() {}
    
    /// <summary>
    /// Null means gold was never set or received. Any non-null value, including 0, counts as
    /// present and will be serialized.
    /// </summary>
    private long? _gold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gold
    {
      // An unset field reads as 0 here, so a caller cannot tell absent from zero through this
      // getter alone. Check goldSpecified for that.
      get { return _gold ?? default(long); }
      // Every assignment marks the field present, even gold = 0, so after this the value is
      // written to the wire.
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return _gold != null; }
      // The setter only acts when the requested state differs from the current one. For example,
      // with _gold null, setting true stores this.gold, which is 0, making the field present with
      // value 0. With _gold = 500, setting true leaves 500 in place, and setting false nulls it so
      // gold then reads 0.
      set { if (value == (_gold == null)) _gold = value ? this.gold : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by the name ShouldSerialize plus the member name, even though
    /// it is private. Renaming either side silently breaks the link, and then unset fields get
    /// written as 0.
    /// </summary>
    private bool ShouldSerializegold() { return goldSpecified; }
    /// <summary>
    /// Clears presence through goldSpecified = false. gold then reads 0 and is no longer
    /// serialized.
    /// </summary>
    private void Resetgold() { goldSpecified = false; }
    
    /// <summary>
    /// pay follows the same nullable-presence pattern as gold, but with int width and wire tag 2.
    /// </summary>
    private int? _pay;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pay
    {
      get { return _pay ?? default(int); }
      set { _pay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool paySpecified
    {
      get { return _pay != null; }
      set { if (value == (_pay == null)) _pay = value ? this.pay : (int?)null; }
    }
    private bool ShouldSerializepay() { return paySpecified; }
    private void Resetpay() { paySpecified = false; }
    
    private int? _energy;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int energy
    {
      get { return _energy ?? default(int); }
      set { _energy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool energySpecified
    {
      get { return _energy != null; }
      set { if (value == (_energy == null)) _energy = value ? this.energy : (int?)null; }
    }
    private bool ShouldSerializeenergy() { return energySpecified; }
    private void Resetenergy() { energySpecified = false; }
    
    /// <summary>
    /// The fields from mood onward use ProtoMemberAttribute, the full name of the same attribute
    /// class as ProtoMember, so they encode identically.
    /// </summary>
    private int? _mood;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_mood == null)) _mood = value ? this.mood : (int?)null; }
    }
    private bool ShouldSerializemood() { return moodSpecified; }
    private void Resetmood() { moodSpecified = false; }
    
    /// <summary>
    /// exp is the second 64-bit field next to gold. A value above int range survives here but would
    /// overflow if copied into one of the int fields.
    /// </summary>
    private long? _exp;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long exp
    {
      get { return _exp ?? default(long); }
      set { _exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified
    {
      get { return _exp != null; }
      set { if (value == (_exp == null)) _exp = value ? this.exp : (long?)null; }
    }
    private bool ShouldSerializeexp() { return expSpecified; }
    private void Resetexp() { expSpecified = false; }
    
    private int? _look;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // The same presence rule applies here: setting lookSpecified to true on an unset field makes
      // look present with value 0.
      set { if (value == (_look == null)) _look = value ? this.look : (int?)null; }
    }
    private bool ShouldSerializelook() { return lookSpecified; }
    private void Resetlook() { lookSpecified = false; }
    
    private int? _talent;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_talent == null)) _talent = value ? this.talent : (int?)null; }
    }
    private bool ShouldSerializetalent() { return talentSpecified; }
    private void Resettalent() { talentSpecified = false; }
    
    private int? _repute;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name=@"repute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializerepute() { return reputeSpecified; }
    private void Resetrepute() { reputeSpecified = false; }
    
    private int? _music;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name=@"music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializemusic() { return musicSpecified; }
    private void Resetmusic() { musicSpecified = false; }
    
    private int? _acting;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name=@"acting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializeacting() { return actingSpecified; }
    private void Resetacting() { actingSpecified = false; }
    
    private int? _rap;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=false, Name=@"rap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializerap() { return rapSpecified; }
    private void Resetrap() { rapSpecified = false; }
    
    private int? _physique;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=false, Name=@"physique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializephysique() { return physiqueSpecified; }
    private void Resetphysique() { physiqueSpecified = false; }
    
    private int? _wit;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired=false, Name=@"wit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_wit == null)) _wit = value ? this.wit : (int?)null; }
    }
    private bool ShouldSerializewit() { return witSpecified; }
    private void Resetwit() { witSpecified = false; }
    
    private int? _vit;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired=false, Name=@"vit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializevit() { return vitSpecified; }
    private void Resetvit() { vitSpecified = false; }
    
    /// <summary>
    /// luck, at tag 15, is the last single-value stat before the repeated fields.
    /// </summary>
    private int? _luck;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializeluck() { return luckSpecified; }
    private void Resetluck() { luckSpecified = false; }
    
    /// <summary>
    /// The list is created once and has no setter, so it is never null. protobuf-net fills it
    /// during deserialization by adding to the existing instance. An empty list writes nothing,
    /// which is why there is no Specified flag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _opuses = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// IsPacked is not set, so each element is written as its own tag-16 entry rather than as one
    /// packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"opuses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> opuses
    {
      get { return _opuses; }
    }
  
    /// <summary>
    /// Deserializing into an instance whose pieces list already holds items appends to those items.
    /// Clear the list first when reusing an object.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _pieces = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(17, Name=@"pieces", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> pieces
    {
      get { return _pieces; }
    }
    /// <summary>
    /// vipday has tag 18 even though it follows the lists in source order. Tags, not declaration
    /// order, decide how fields are identified on the wire.
    /// </summary>
    private int? _vipday;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"vipday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vipday
    {
      get { return _vipday ?? default(int); }
      set { _vipday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipdaySpecified
    {
      get { return _vipday != null; }
      set { if (value == (_vipday == null)) _vipday = value ? this.vipday : (int?)null; }
    }
    private bool ShouldSerializevipday() { return vipdaySpecified; }
    private void Resetvipday() { vipdaySpecified = false; }
    /// <summary>
    /// Holds tags that this contract does not declare. It stays null until protobuf-net first asks
    /// for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// Explicit interface implementation, so the method is only reachable through IExtensible.
	/// Extensible.GetExtensionObject creates the object through the ref parameter on demand, or
	/// returns null when createIfMissing is false and nothing is stored.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message pairs a required int prob with an optional sStuff payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sProbStuffs")]
  public class sProbStuffs : global::ProtoBuf.IExtensible
  {
    public sProbStuffs() {}
    
    /// <summary>
    /// prob has no nullable backing and no Specified flag. Because IsRequired is true, it is always
    /// written, including when it is 0.
    /// </summary>
    private int _prob;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int prob
    {
      get { return _prob; }
      set { _prob = value; }
    }
    /// <summary>
    /// Null means the nested message is absent, and the DefaultValue(null) attribute keeps it from
    /// being written. When tag 2 is present on read, a new sStuff is created for it. Assigning one
    /// sStuff to several objects shares that single instance, so a change made through one holder
    /// shows through all of them.
    /// </summary>
    private sStuff _stuffs;
    /// <summary>
    /// DataFormat.Default encodes the sStuff as a length-prefixed sub-message under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stuffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public sStuff stuffs
    {
      get { return _stuffs; }
      set { _stuffs = value; }
    }
    /// <summary>
    /// Same unknown-field store as in sStuff, kept separate per message, so unknown tags inside the
    /// nested stuffs end up in that object's own extension rather than here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
