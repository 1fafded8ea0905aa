/*
 * Defines one protobuf-net message type whose eleven members are all optional. Each member keeps
 * its value in a nullable or reference backing field, so "never set" stays distinct from a real 0,
 * false or empty string. Getters hide that null by returning the type's default. The matching
 * Specified property reports presence and can toggle it. protobuf-net finds the ShouldSerialize
 * and Reset methods by name and uses them to decide which fields to write and how to clear them.
 * Wire fields this type does not know are kept in the IExtensible extension object.
 */
using System;
using global::ProtoBuf;

namespace AllStarProto {
			#region  主题
	/// <summary>
	/// The numbers 1 to 11 in the ProtoMember attributes are each field's identity on the wire.
	/// Renaming a property leaves existing data readable, but changing a number does not.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"sAllStarArZip")]
	public class sAllStarArZip : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field was missing from the data read or was never assigned. Any
		/// assignment through id, even 0, makes it present.
		/// </summary>
		private long? _id = null;
		private long? _starid = null;
		private string _name;
		private string _desc;
		private string _url;
		private int? _size = null;
		private string _md5;
		private string _path;
		private string _fileName;
		private bool? _isStar = null;
		private string _zipIcon;

		/// <summary>
		/// ZigZag maps signed values to unsigned ones so small negatives stay short on the wire.
		/// For example, -1 becomes 1 and 1 becomes 2, where a plain varint would spend ten bytes on
		/// any negative long.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long id
		{
			// A missing id reads as 0, so only idSpecified tells a missing id from a stored 0.
			get { return _id ?? default(long); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return this._id != null; }
			// Acts only when the requested state differs from the current one. Setting true on a
			// missing field stores the current getter value (0), so it will be written. Setting
			// false drops the value. On a new object, idSpecified = true makes id present as 0.
			set { if (value == (this._id== null)) _id= value ? this.id : (long?)null; }
		}
		/// <summary>
		/// Returning false keeps the field off the wire entirely rather than writing a 0.
		/// </summary>
		private bool ShouldSerializeid() { return idSpecified; }
		/// <summary>
		/// Clears through the Specified setter, so the field returns to missing rather than to 0.
		/// </summary>
		private void Resetid() { idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"starid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long starid
		{
			get { return _starid ?? default(long); }
			set { _starid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool staridSpecified
		{
			get { return this._starid != null; }
			set { if (value == (this._starid== null)) _starid= value ? this.starid : (long?)null; }
		}
		private bool ShouldSerializestarid() { return staridSpecified; }
		private void Resetstarid() { staridSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			// Missing strings read as "", so through this getter an empty name and a missing name
			// look alike. nameSpecified separates them.
			get { return _name ?? ""; }
			// Assigning null makes the field missing again, which the value-type properties such
			// as id cannot do through their own setters.
			set { _name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return this._name != null; }
			// Setting true on a missing name stores "" so that an empty string is written. Setting
			// false stores null.
			set { if (value == (this._name== null)) _name= value ? this.name : null; }
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc
		{
			get { return _desc ?? ""; }
			set { _desc = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool descSpecified
		{
			get { return this._desc != null; }
			set { if (value == (this._desc== null)) _desc= value ? this.desc : null; }
		}
		private bool ShouldSerializedesc() { return descSpecified; }
		private void Resetdesc() { descSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string url
		{
			get { return _url ?? ""; }
			set { _url = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool urlSpecified
		{
			get { return this._url != null; }
			set { if (value == (this._url== null)) _url= value ? this.url : null; }
		}
		private bool ShouldSerializeurl() { return urlSpecified; }
		private void Reseturl() { urlSpecified = false; }

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int size
		{
			// An int field with the same ZigZag encoding and presence rules as id.
			get { return _size ?? default(int); }
			set { _size = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sizeSpecified
		{
			get { return this._size != null; }
			set { if (value == (this._size== null)) _size= value ? this.size : (int?)null; }
		}
		private bool ShouldSerializesize() { return sizeSpecified; }
		private void Resetsize() { sizeSpecified = false; }

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"md5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string md5
		{
			get { return _md5 ?? ""; }
			set { _md5 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool md5Specified
		{
			get { return this._md5 != null; }
			set { if (value == (this._md5== null)) _md5= value ? this.md5 : null; }
		}
		private bool ShouldSerializemd5() { return md5Specified; }
		private void Resetmd5() { md5Specified = false; }

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string path
		{
			get { return _path ?? ""; }
			set { _path = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool pathSpecified
		{
			get { return this._path != null; }
			set { if (value == (this._path== null)) _path= value ? this.path : null; }
		}
		private bool ShouldSerializepath() { return pathSpecified; }
		private void Resetpath() { pathSpecified = false; }

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fileName
		{
			get { return _fileName ?? ""; }
			set { _fileName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fileNameSpecified
		{
			get { return this._fileName != null; }
			set { if (value == (this._fileName== null)) _fileName= value ? this.fileName : null; }
		}
		private bool ShouldSerializefileName() { return fileNameSpecified; }
		private void ResetfileName() { fileNameSpecified = false; }

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isStar
		{
			// A missing isStar reads as false. Only isStarSpecified distinguishes it from an
			// explicit false.
			get { return _isStar ?? default(bool); }
			set { _isStar = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isStarSpecified
		{
			get { return this._isStar != null; }
			set { if (value == (this._isStar== null)) _isStar= value ? this.isStar : (bool?)null; }
		}
		private bool ShouldSerializeisStar() { return isStarSpecified; }
		private void ResetisStar() { isStarSpecified = false; }

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"zipIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string zipIcon
		{
			get { return _zipIcon ?? ""; }
			set { _zipIcon = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool zipIconSpecified
		{
			get { return this._zipIcon != null; }
			set { if (value == (this._zipIcon== null)) _zipIcon= value ? this.zipIcon : null; }
		}
		private bool ShouldSerializezipIcon() { return zipIconSpecified; }
		private void ResetzipIcon() { zipIconSpecified = false; }

		/// <summary>
		/// Holds wire fields that match none of the members above, so they are carried along when
		/// an instance is read and written back. Extensible.GetExtensionObject creates it only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
		#endregion
	}
