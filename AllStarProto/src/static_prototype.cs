/*
 * Defines protobuf-net message contracts: three record types (sCTask, sCTalk, sCTrip), one
 * container for each that pairs an int version with a list of records, and an empty sTemplate.
 * Each property's tag number fixes its place on the wire, so changing a number breaks reading of
 * data written earlier. Optional integers are stored as nullable fields and exposed through a
 * getter, a Specified flag, and ShouldSerialize/Reset methods that the serializer finds by name.
 * Every type keeps an extension object, so fields the contract does not declare can be held on the
 * instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AllStarProto
{
	/// <summary>
	/// Record with required id, name, kind, background, question, two answers and two award
	/// string/sStuff pairs, plus optional model and talkid. The tag order 1 to 13 matches the
	/// declaration order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTask")]
	public class sCTask : global::ProtoBuf.IExtensible
	{
		private int _id;
		/// <summary>
		/// Required members are written even when they hold their default, so an id of 0 still
		/// appears on the wire. TwosComplement encodes the int as a plain varint, so a negative id
		/// such as -1 costs ten bytes rather than one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _kind;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kind
		{
			get { return _kind; }
			set { _kind = value; }
		}
		private int _background;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"background", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int background
		{
			get { return _background; }
			set { _background = value; }
		}
		/// <summary>
		/// Null means the field is absent. The getter turns absence into 0, so callers can tell an
		/// explicit 0 from a missing value only through modelSpecified.
		/// </summary>
		private int? _model;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int model
		{
			get { return _model ?? default(int); }
			set { _model = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool modelSpecified
		{
			get { return _model != null; }
			// Acts only when the flag would change. With true on a null field, this stores
			// this.model, which is 0 while null, so the field becomes an explicit 0. With false on
			// a stored 5, it nulls the field. With true on 5 or false on null, it leaves the field
			// as it is.
			set { if (value == (_model == null)) _model = value ? this.model : (int?)null; }
		}
		/// <summary>
		/// Private is enough because these methods are found by reflection on their name. Returning
		/// false keeps the field out of the output, so an unset model is never written as 0.
		/// </summary>
		private bool ShouldSerializemodel() { return modelSpecified; }
		private void Resetmodel() { modelSpecified = false; }
		/// <summary>
		/// Same optional pattern as model, on tag 6. Setting talkid to any value, 0 included, marks
		/// it specified.
		/// </summary>
		private int? _talkid;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"talkid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int talkid
		{
			get { return _talkid ?? default(int); }
			set { _talkid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool talkidSpecified
		{
			get { return _talkid != null; }
			set { if (value == (_talkid == null)) _talkid = value ? this.talkid : (int?)null; }
		}
		private bool ShouldSerializetalkid() { return talkidSpecified; }
		private void Resettalkid() { talkidSpecified = false; }
		private string _question;
		/// <summary>
		/// ProtoMemberAttribute is the same attribute as the ProtoMember used above. The long form
		/// changes nothing about the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"question", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string question
		{
			get { return _question; }
			set { _question = value; }
		}
		private string _answer1;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"answer1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string answer1
		{
			get { return _answer1; }
			set { _answer1 = value; }
		}
		private string _answer2;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"answer2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string answer2
		{
			get { return _answer2; }
			set { _answer2 = value; }
		}
		private string _awardstr1;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"awardstr1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardstr1
		{
			get { return _awardstr1; }
			set { _awardstr1 = value; }
		}
		/// <summary>
		/// A required nested message, written as a length-delimited sub-message under tag 11. The
		/// field starts null, so a freshly built sCTask has no award until one is assigned.
		/// </summary>
		private global::AllStarProto.sStuff _award1;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"award1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::AllStarProto.sStuff award1
		{
			get { return _award1; }
			set { _award1 = value; }
		}
		private string _awardstr2;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"awardstr2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardstr2
		{
			get { return _awardstr2; }
			set { _awardstr2 = value; }
		}
		private global::AllStarProto.sStuff _award2;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name=@"award2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::AllStarProto.sStuff award2
		{
			get { return _award2; }
			set { _award2 = value; }
		}
		/// <summary>
		/// Holds fields read from input that this contract does not declare, so they can travel
		/// with the object. The helper allocates it only when createIfMissing is true and otherwise
		/// may return null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Container for a versioned list of sCTask. version is required, while datas is a repeated
	/// field with no required flag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTasks")]
	public class sCTasks : global::ProtoBuf.IExtensible
	{
		private int _version;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		/// <summary>
		/// Readonly with no setter, so the serializer fills it by calling Add on the existing list.
		/// Deserializing into an instance that already has items appends to them. Each item is
		/// written as its own tag 2 entry, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::AllStarProto.sCTask> _datas = new global::System.Collections.Generic.List<global::AllStarProto.sCTask>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::AllStarProto.sCTask> datas
		{
			get { return _datas; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a required id with a required talk string. No field is optional, so both are written
	/// even when they hold 0 or null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTalk")]
	public class sCTalk : global::ProtoBuf.IExtensible
	{
		private int _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _talk;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string talk
		{
			get { return _talk; }
			set { _talk = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Container for a versioned list of sCTalk, built the same way as sCTasks.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTalks")]
	public class sCTalks : global::ProtoBuf.IExtensible
	{
		private int _version;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private readonly global::System.Collections.Generic.List<global::AllStarProto.sCTalk> _datas = new global::System.Collections.Generic.List<global::AllStarProto.sCTalk>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::AllStarProto.sCTalk> datas
		{
			get { return _datas; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares no members, so every field in its input ends up in the extension object. Writing it
	/// out emits only what that object holds.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sTemplate")]
	public class sTemplate : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Record that mixes required strings, an optional weight9, a repeated awards list and two
	/// optional sStuff members, each sStuff paired with a required descriptive string.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTrip")]
	public class sCTrip : global::ProtoBuf.IExtensible
	{
		private int _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _lv;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private string _awardstr;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"awardstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardstr
		{
			get { return _awardstr; }
			set { _awardstr = value; }
		}
		/// <summary>
		/// Optional on tag 5 with the same nullable pattern as sCTask.model. An unset weight9 reads
		/// as 0 and is not written.
		/// </summary>
		private int? _weight9;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"weight9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weight9
		{
			get { return _weight9 ?? default(int); }
			set { _weight9 = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool weight9Specified
		{
			get { return _weight9 != null; }
			set { if (value == (_weight9 == null)) _weight9 = value ? this.weight9 : (int?)null; }
		}
		private bool ShouldSerializeweight9() { return weight9Specified; }
		private void Resetweight9() { weight9Specified = false; }
		/// <summary>
		/// A repeated nested-message field, appended to on read just like the datas lists. Its
		/// order follows the order of the entries in the input.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs> _awards = new global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs> awards
		{
			get { return _awards; }
		}
		private string _background;
		/// <summary>
		/// Unlike sCTask.background, which is an int, this background is a string. Data written for
		/// one type does not match the other's field type.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"background", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string background
		{
			get { return _background; }
			set { _background = value; }
		}
		private string _stuffstr1;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"stuffstr1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string stuffstr1
		{
			get { return _stuffstr1; }
			set { _stuffstr1 = value; }
		}
		private global::AllStarProto.sStuff _stuff1;
		/// <summary>
		/// Optional with a declared default of null, so a null stuff1 is left out of the output
		/// rather than written empty. Reading input without tag 9 leaves it null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"stuff1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public global::AllStarProto.sStuff stuff1
		{
			get { return _stuff1; }
			set { _stuff1 = value; }
		}
		private string _stuffstr10;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"stuffstr10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string stuffstr10
		{
			get { return _stuffstr10; }
			set { _stuffstr10 = value; }
		}
		private global::AllStarProto.sStuff _stuff10;
		/// <summary>
		/// Same optional handling as stuff1, on tag 11. stuffstr10 on tag 10 stays required even
		/// when stuff10 is null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"stuff10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public global::AllStarProto.sStuff stuff10
		{
			get { return _stuff10; }
			set { _stuff10 = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Container for a versioned list of sCTrip. Its shape and list behaviour match sCTasks and
	/// sCTalks.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sCTrips")]
	public class sCTrips : global::ProtoBuf.IExtensible
	{
		private int _version;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private readonly global::System.Collections.Generic.List<global::AllStarProto.sCTrip> _datas = new global::System.Collections.Generic.List<global::AllStarProto.sCTrip>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::AllStarProto.sCTrip> datas
		{
			get { return _datas; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
