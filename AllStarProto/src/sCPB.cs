/*
 * Declares protobuf-net message types in three groups. sCAlbums and sCPieces each pair a required
 * version number with a repeated list of sCAlbum or sCPiece rows. sAlbum is a standalone message
 * with only optional fields. Required members are plain fields that are written on every
 * serialization. Optional members use a nullable or reference backing field together with
 * Specified, ShouldSerialize and Reset members, so that a missing value stays missing across a
 * read and write. sCAlbum additionally carries nested sStuff and sTry messages as optional
 * references. Each class keeps wire fields it does not recognise in its IExtensible extension
 * object.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace AllStarProto {
	#region 图册表
	/// <summary>
	/// A container of sCAlbum rows tagged with a version number.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"sCAlbums")]
	public class sCAlbums : global::ProtoBuf.IExtensible
	{
		private int _version;
		/// <summary>
		/// Created once and exposed without a setter. Deserialization and callers add rows to this
		/// same instance, so it is never null. An empty list contributes nothing to the output.
		/// </summary>
		private readonly global::System.Collections.Generic.List<sCAlbum> _datas = new global::System.Collections.Generic.List<sCAlbum>();
		/// <summary>
		/// IsRequired makes version be written even when it is 0, instead of being skipped as a
		/// default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		/// <summary>
		/// Each row is written as its own length-delimited entry under tag 2, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<sCAlbum> datas
		{
			get { return _datas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Mixes required members (id, name, icon, desc, kind, piecestr, needPieces), which are plain
	/// fields, with optional members. The optional ones either track presence or are nested
	/// messages that may be null.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"sCAlbum")]
	public class sCAlbum : global::ProtoBuf.IExtensible
	{
		private int _id;
		private string _name;
		private string _icon;
		private string _desc;
		private int _kind;
		private string _stuffstr;
		/// <summary>
		/// Null means no nested message. protobuf-net skips null references, so nothing is written
		/// for tag 7 in that case.
		/// </summary>
		private sStuff _stuff = null;
		private string _awardstr;
		private sStuff _award = null;
		private string _trystr;
		private sTry _try = null;
		private string _piecestr;
		private readonly global::System.Collections.Generic.List<int> _pieces = new global::System.Collections.Generic.List<int>();
		private int _needPieces;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// A required string with no fallback: unlike the optional strings in this class, its
		/// getter returns null if nothing was assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int kind
		{
			get { return _kind; }
			set { _kind = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stuffstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string stuffstr
		{
			// A missing stuffstr reads as "". stuffstrSpecified tells it apart from an explicit
			// empty string.
			get { return _stuffstr ?? ""; }
			set { _stuffstr = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stuffstrSpecified
		{
			get { return this._stuffstr != null; }
			// Setting true on a missing stuffstr stores "" so that an empty string is written.
			// Setting false stores null.
			set { if (value == (this._stuffstr== null)) _stuffstr= value ? this.stuffstr : null; }
		}
		private bool ShouldSerializestuffstr() { return stuffstrSpecified; }
		private void Resetstuffstr() { stuffstrSpecified = false; }

		/// <summary>
		/// The DefaultValue(null) attribute matches the field's null start, so an unassigned stuff
		/// counts as its default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public sStuff stuff
		{
			get { return _stuff; }
			set { _stuff = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"awardstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardstr
		{
			// The same "" fallback and presence rules as stuffstr.
			get { return _awardstr ?? ""; }
			set { _awardstr = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool awardstrSpecified
		{
			get { return this._awardstr != null; }
			set { if (value == (this._awardstr== null)) _awardstr= value ? this.awardstr : null; }
		}
		private bool ShouldSerializeawardstr() { return awardstrSpecified; }
		private void Resetawardstr() { awardstrSpecified = false; }

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public sStuff award
		{
			get { return _award; }
			set { _award = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"trystr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string trystr
		{
			get { return _trystr ?? ""; }
			set { _trystr = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool trystrSpecified
		{
			get { return this._trystr != null; }
			set { if (value == (this._trystr== null)) _trystr= value ? this.trystr : null; }
		}
		private bool ShouldSerializetrystr() { return trystrSpecified; }
		private void Resettrystr() { trystrSpecified = false; }

		/// <summary>
		/// Optional nested message. A null value leaves tag 11 out of the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"try", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public sTry @try
		{
			get { return _try; }
			set { _try = value; }
		}
		/// <summary>
		/// Unlike stuffstr, awardstr and trystr, this string is required and has no Specified
		/// companion, so it is always written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"piecestr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string piecestr
		{
			get { return _piecestr; }
			set { _piecestr = value; }
		}
		/// <summary>
		/// Has no setter and no IsPacked option. Each element is written as its own ZigZag-encoded
		/// entry under tag 13, and reading appends to the existing list. Duplicate values are kept
		/// as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name=@"pieces", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public global::System.Collections.Generic.List<int> pieces
		{
			get { return _pieces; }
		}
		/// <summary>
		/// A required int, written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"needPieces", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int needPieces
		{
			get { return _needPieces; }
			set { _needPieces = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
		#region 碎片表


/// <summary>
/// The same version-plus-rows layout as sCAlbums, holding sCPiece rows instead.
/// </summary>
[global::System.Serializable, ProtoContract(Name=@"sCPieces")]
	public class sCPieces : global::ProtoBuf.IExtensible
	{
		private int _version;
		/// <summary>
		/// Read-only and never null. Rows read from the wire are appended here in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<sCPiece> _datas = new global::System.Collections.Generic.List<sCPiece>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<sCPiece> datas
		{
			get { return _datas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// The first four members are required. power, order and albumcid are optional ints that read
	/// as 0 when missing.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"sCPiece")]
	public class sCPiece : global::ProtoBuf.IExtensible
	{
		private int _id;
		private string _name;
		private string _icon;
		private string _desc;
		/// <summary>
		/// A null value here, unlike 0, means the field is left out of the output.
		/// </summary>
		private int? _power = null;
		private int? _order = null;
		private int? _albumcid = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int power
		{
			get { return _power ?? default(int); }
			set { _power = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool powerSpecified
		{
			get { return this._power != null; }
			// Setting true on a missing power stores 0 so that it gets written. Setting false
			// clears it back to missing.
			set { if (value == (this._power== null)) _power= value ? this.power : (int?)null; }
		}
		private bool ShouldSerializepower() { return powerSpecified; }
		private void Resetpower() { powerSpecified = false; }

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int order
		{
			// A missing order reads as 0. Code that sorts on it cannot tell a missing order from
			// an explicit 0 without orderSpecified.
			get { return _order ?? default(int); }
			set { _order = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool orderSpecified
		{
			get { return this._order != null; }
			set { if (value == (this._order== null)) _order= value ? this.order : (int?)null; }
		}
		private bool ShouldSerializeorder() { return orderSpecified; }
		private void Resetorder() { orderSpecified = false; }

		/// <summary>
		/// Optional ZigZag int. The getter returns 0 when missing, so check albumcidSpecified
		/// before treating the value as a real id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"albumcid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int albumcid
		{
			get { return _albumcid ?? default(int); }
			set { _albumcid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool albumcidSpecified
		{
			get { return this._albumcid != null; }
			set { if (value == (this._albumcid== null)) _albumcid= value ? this.albumcid : (int?)null; }
		}
		private bool ShouldSerializealbumcid() { return albumcidSpecified; }
		private void Resetalbumcid() { albumcidSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

		#endregion
		#region 收集相关

	/// <summary>
	/// Every member is optional, so an instance can carry any subset. One with nothing specified
	/// and no extension data serializes to zero bytes.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"sAlbum")]
	public class sAlbum : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// id is a long, while cid and pieces1 are ints. All three use ZigZag encoding.
		/// </summary>
		private long? _id = null;
		private int? _cid = null;
		private int? _pieces1 = null;
		private bool? _awarded = null;
		private bool? _repaired = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long id
		{
			get { return _id ?? default(long); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return this._id != null; }
			// Setting true on a missing id stores 0, making an explicit 0 be written. Setting
			// false removes it.
			set { if (value == (this._id== null)) _id= value ? this.id : (long?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int cid
		{
			get { return _cid ?? default(int); }
			set { _cid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cidSpecified
		{
			get { return this._cid != null; }
			set { if (value == (this._cid== null)) _cid= value ? this.cid : (int?)null; }
		}
		private bool ShouldSerializecid() { return cidSpecified; }
		private void Resetcid() { cidSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pieces1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int pieces1
		{
			// A missing pieces1 reads as 0. Only pieces1Specified shows whether a value was sent.
			get { return _pieces1 ?? default(int); }
			set { _pieces1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool pieces1Specified
		{
			get { return this._pieces1 != null; }
			set { if (value == (this._pieces1== null)) _pieces1= value ? this.pieces1 : (int?)null; }
		}
		private bool ShouldSerializepieces1() { return pieces1Specified; }
		private void Resetpieces1() { pieces1Specified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool awarded
		{
			// awarded and repaired are written as 0 or 1 varints only when specified. When
			// missing, both read as false.
			get { return _awarded ?? default(bool); }
			set { _awarded = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool awardedSpecified
		{
			get { return this._awarded != null; }
			set { if (value == (this._awarded== null)) _awarded= value ? this.awarded : (bool?)null; }
		}
		private bool ShouldSerializeawarded() { return awardedSpecified; }
		private void Resetawarded() { awardedSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"repaired", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool repaired
		{
			get { return _repaired ?? default(bool); }
			set { _repaired = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool repairedSpecified
		{
			get { return this._repaired != null; }
			set { if (value == (this._repaired== null)) _repaired= value ? this.repaired : (bool?)null; }
		}
		private bool ShouldSerializerepaired() { return repairedSpecified; }
		private void Resetrepaired() { repairedSpecified = false; }

		/// <summary>
		/// Stores wire fields this class does not declare, so they are preserved through a read and
		/// a later write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
