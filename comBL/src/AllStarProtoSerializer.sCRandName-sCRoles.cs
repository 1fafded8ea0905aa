/*
 * Serializes and deserializes five message types through protobuf-net's ProtoWriter and
 * ProtoReader, with one Write and Read overload pair per type. Each Write emits its known fields
 * in ascending field-number order and then appends any extension data stored on the object. Each
 * Read loops over field headers until none remain and dispatches on the field number. The
 * container types sCRoleLevels and sCRoles nest their element types as length-delimited sub-items,
 * so their Write and Read call the element overloads between StartSubItem and EndSubItem. Unknown
 * fields met on read are kept as extension data, which lets a later Write emit them again.
 */
namespace com.BL
{
	public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes the three string lists as repeated fields 1, 2 and 3, with one header per
		/// element. For example, names ["a","b"] yields two field-1 entries in list order. A null
		/// or empty list writes nothing for that field.
		/// </summary>
		private static void Write(global::AllStarProto.sCRandName obj, ProtoBuf.ProtoWriter dest)
		{
			// The runtime type must match exactly. An instance of a derived type is rejected with
			// ThrowUnexpectedSubtype rather than written, because this method writes only the
			// fields declared here.
			if (obj.GetType() != typeof(global::AllStarProto.sCRandName)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCRandName), obj.GetType());
			global::System.Collections.Generic.List<string> _0_names = obj.names;
			if(_0_names != null)
			{
				foreach(string _0__0_names in _0_names)
				{
					// String is the length-delimited wire type. Repeating the header for each
					// element is what the Read side's TryReadFieldHeader loop expects to consume.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(_0__0_names, dest);
				}
			}
			global::System.Collections.Generic.List<string> _1_male = obj.male;
			if(_1_male != null)
			{
				foreach(string _1__0_male in _1_male)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(_1__0_male, dest);
				}
			}
			global::System.Collections.Generic.List<string> _2_female = obj.female;
			if(_2_female != null)
			{
				foreach(string _2__0_female in _2_female)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(_2__0_female, dest);
				}
			}
			// Extension data gathered by an earlier Read from unknown field numbers is appended
			// after all known fields, so those fields survive a read-then-write pass.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Fills obj, or a new sCRandName when obj is null, from the current message or sub-item.
		/// </summary>
		private static global::AllStarProto.sCRandName Read(global::AllStarProto.sCRandName obj, ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 when no further field remains in the current scope, which
			// ends the loop.
			while((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
					{
						// The object is created lazily on the first field seen and registered with
						// NoteObject for the reader's object tracking. Every case repeats this
						// check, because any field number may arrive first.
						if(obj==null)
						{
							global::AllStarProto.sCRandName newObj = new global::AllStarProto.sCRandName();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Strings are appended to the list currently held in names.
						global::System.Collections.Generic.List<string> _0_names = obj.names;
						if(_0_names == null)
						{
							_0_names = new global::System.Collections.Generic.List<string>();
						}
						// Worked trace: for wire entries field 1 "a", field 1 "b", field 2 "c",
						// this case reads "a". TryReadFieldHeader(1) then matches, so "b" is read.
						// On field 2 it returns false without consuming the header, and the outer
						// loop handles field 2. Field-1 entries that are not adjacent re-enter
						// this case and append again.
						int num2 = source.FieldNumber;
						do
_0_names							.Add(source.ReadString());
						while(source.TryReadFieldHeader(num2));
						continue;
					}
					case 2:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRandName newObj = new global::AllStarProto.sCRandName();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						global::System.Collections.Generic.List<string> _1_male = obj.male;
						if(_1_male == null)
						{
							_1_male = new global::System.Collections.Generic.List<string>();
						}
						int num2 = source.FieldNumber;
						do
_1_male							.Add(source.ReadString());
						while(source.TryReadFieldHeader(num2));
						continue;
					}
					case 3:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRandName newObj = new global::AllStarProto.sCRandName();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						global::System.Collections.Generic.List<string> _2_female = obj.female;
						if(_2_female == null)
						{
							_2_female = new global::System.Collections.Generic.List<string>();
						}
						int num2 = source.FieldNumber;
						do
_2_female							.Add(source.ReadString());
						while(source.TryReadFieldHeader(num2));
						continue;
					}
					// Field numbers without a case are stored as extension data on obj instead of
					// being discarded, so the matching Write can reproduce them.
					default:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRandName newObj = new global::AllStarProto.sCRandName();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						source.AppendExtensionData(obj);
						continue;
					}
				}
			// An empty message yields no headers, so the loop never runs. This step still makes
			// the result non-null: a fresh sCRandName, or the caller's obj unchanged.
			if(obj==null)
			{
				global::AllStarProto.sCRandName newObj = new global::AllStarProto.sCRandName();
				ProtoBuf.ProtoReader.NoteObject(newObj, source);
				obj = newObj;
			}
			return obj;
		}
		/// <summary>
		/// Writes a role as up to fifteen fields. The six int fields (1 and 9 to 13) are always
		/// written, even when zero. The string fields are written only when non-null, and suitid
		/// only when suitidSpecified is true. Example: id 7, name "A", all other strings null and
		/// suitidSpecified false produce fields 1, 2, 9, 10, 11, 12, 13 in that order.
		/// </summary>
		private static void Write(global::AllStarProto.sCRole obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::AllStarProto.sCRole)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCRole), obj.GetType());
			int _0_id = obj.id;
			// Variant selects varint encoding, matching the ReadInt32 used for field 1 on the Read
			// side.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_0_id, dest);
			string _1_name = obj.name;
			// A null string leaves the field off the wire. On read, the missing field leaves the
			// property as the target object already had it, so null and absent cannot be told
			// apart.
			if(_1_name != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_1_name, dest);
			}
			string _2_icon = obj.icon;
			if(_2_icon != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_2_icon, dest);
			}
			string _3_gender = obj.gender;
			if(_3_gender != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_3_gender, dest);
			}
			string _4_bundlename = obj.bundlename;
			if(_4_bundlename != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_4_bundlename, dest);
			}
			string _5_assetname = obj.assetname;
			if(_5_assetname != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_5_assetname, dest);
			}
			string _6_facename = obj.facename;
			if(_6_facename != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_6_facename, dest);
			}
			string _7_eyesname = obj.eyesname;
			if(_7_eyesname != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_7_eyesname, dest);
			}
			int _8_hairid = obj.hairid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_8_hairid, dest);
			int _9_topid = obj.topid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_9_topid, dest);
			int _10_gloveid = obj.gloveid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_10_gloveid, dest);
			int _11_pantsid = obj.pantsid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_11_pantsid, dest);
			int _12_shoeid = obj.shoeid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_12_shoeid, dest);
			// The Specified flag, not the value, decides whether field 14 is written. A suitid of
			// 0 is still written when the flag is true, and any suitid is dropped when the flag is
			// false.
			if(obj.suitidSpecified)
			{
				int _13_suitid = obj.suitid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_13_suitid, dest);
			}
			string _14_desc = obj.desc;
			if(_14_desc != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(_14_desc, dest);
			}
			// Unknown fields kept from an earlier Read go out last, after field 15.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Each case assigns one property from the field with that number. A field number that
		/// appears twice overwrites the earlier value, because scalar cases assign rather than
		/// accumulate. When obj is passed in, fields missing from the input keep their existing
		/// values.
		/// </summary>
		private static global::AllStarProto.sCRole Read(global::AllStarProto.sCRole obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Decodes the varint that WriteInt32 produced for field 1.
						int _0_id = source.ReadInt32();
						obj.id = _0_id;
						continue;
					}
					case 2:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _1__read_name = source.ReadString();
						if(_1__read_name != null)
obj.name = _1__read_name;
						continue;
					}
					case 3:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _2__read_icon = source.ReadString();
						if(_2__read_icon != null)
obj.icon = _2__read_icon;
						continue;
					}
					case 4:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _3__read_gender = source.ReadString();
						if(_3__read_gender != null)
obj.gender = _3__read_gender;
						continue;
					}
					case 5:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _4__read_bundlename = source.ReadString();
						if(_4__read_bundlename != null)
obj.bundlename = _4__read_bundlename;
						continue;
					}
					case 6:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _5__read_assetname = source.ReadString();
						if(_5__read_assetname != null)
obj.assetname = _5__read_assetname;
						continue;
					}
					case 7:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _6__read_facename = source.ReadString();
						if(_6__read_facename != null)
obj.facename = _6__read_facename;
						continue;
					}
					case 8:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _7__read_eyesname = source.ReadString();
						if(_7__read_eyesname != null)
obj.eyesname = _7__read_eyesname;
						continue;
					}
					case 9:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _8_hairid = source.ReadInt32();
						obj.hairid = _8_hairid;
						continue;
					}
					case 10:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _9_topid = source.ReadInt32();
						obj.topid = _9_topid;
						continue;
					}
					case 11:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _10_gloveid = source.ReadInt32();
						obj.gloveid = _10_gloveid;
						continue;
					}
					case 12:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _11_pantsid = source.ReadInt32();
						obj.pantsid = _11_pantsid;
						continue;
					}
					case 13:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _12_shoeid = source.ReadInt32();
						obj.shoeid = _12_shoeid;
						continue;
					}
					case 14:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Reading field 14 also sets suitidSpecified. A role that is read and then
						// written again therefore keeps field 14, even when its value is 0.
						int _13_suitid = source.ReadInt32();
						obj.suitid = _13_suitid;
obj.suitidSpecified = true;
						continue;
					}
					case 15:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						string _14__read_desc = source.ReadString();
						if(_14__read_desc != null)
obj.desc = _14__read_desc;
						continue;
					}
					default:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Unrecognised fields are kept on obj for the next Write rather than
						// dropped.
						source.AppendExtensionData(obj);
						continue;
					}
				}
			// Guarantees a non-null return when the input holds no fields at all.
			if(obj==null)
			{
				global::AllStarProto.sCRole newObj = new global::AllStarProto.sCRole();
				ProtoBuf.ProtoReader.NoteObject(newObj, source);
				obj = newObj;
			}
			return obj;
		}
		/// <summary>
		/// lv and exp are always written. The ten attributes from talent (field 3) through repute
		/// (field 12) are each written only when their own Specified flag is true. exp is a long
		/// written with WriteInt64, so values beyond int range are kept.
		/// </summary>
		private static void Write(global::AllStarProto.sCRoleLevel obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::AllStarProto.sCRoleLevel)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCRoleLevel), obj.GetType());
			int _0_lv = obj.lv;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_0_lv, dest);
			long _1_exp = obj.exp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(_1_exp, dest);
			// Example: with only talentSpecified and luckSpecified true, the output holds fields
			// 1, 2, 3 and 11. The other attributes are absent whatever their values.
			if(obj.talentSpecified)
			{
				int _2_talent = obj.talent;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_2_talent, dest);
			}
			if(obj.musicSpecified)
			{
				int _3_music = obj.music;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_3_music, dest);
			}
			if(obj.actingSpecified)
			{
				int _4_acting = obj.acting;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_4_acting, dest);
			}
			if(obj.physiqueSpecified)
			{
				int _5_physique = obj.physique;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_5_physique, dest);
			}
			if(obj.lookSpecified)
			{
				int _6_look = obj.look;
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_6_look, dest);
			}
			if(obj.rapSpecified)
			{
				int _7_rap = obj.rap;
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_7_rap, dest);
			}
			if(obj.witSpecified)
			{
				int _8_wit = obj.wit;
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_8_wit, dest);
			}
			if(obj.vitSpecified)
			{
				int _9_vit = obj.vit;
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_9_vit, dest);
			}
			if(obj.luckSpecified)
			{
				int _10_luck = obj.luck;
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_10_luck, dest);
			}
			if(obj.reputeSpecified)
			{
				int _11_repute = obj.repute;
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(_11_repute, dest);
			}
			// Extension data from a previous Read follows the known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Mirrors the sCRoleLevel Write. Fields 1 and 2 are assigned directly. Fields 3 to 12 each
		/// set both the value and its Specified flag, so presence on the wire becomes the flag.
		/// </summary>
		private static global::AllStarProto.sCRoleLevel Read(global::AllStarProto.sCRoleLevel obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _0_lv = source.ReadInt32();
						obj.lv = _0_lv;
						continue;
					}
					case 2:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// exp is read as 64-bit to match the WriteInt64 on the Write side.
						long _1_exp = source.ReadInt64();
						obj.exp = _1_exp;
						continue;
					}
					case 3:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _2_talent = source.ReadInt32();
						obj.talent = _2_talent;
// Setting the flag is what lets Write emit field 3 again. A value assigned without its flag would
// be left out on the next Write.
obj.talentSpecified = true;
						continue;
					}
					case 4:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _3_music = source.ReadInt32();
						obj.music = _3_music;
obj.musicSpecified = true;
						continue;
					}
					case 5:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _4_acting = source.ReadInt32();
						obj.acting = _4_acting;
obj.actingSpecified = true;
						continue;
					}
					case 6:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _5_physique = source.ReadInt32();
						obj.physique = _5_physique;
obj.physiqueSpecified = true;
						continue;
					}
					case 7:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _6_look = source.ReadInt32();
						obj.look = _6_look;
obj.lookSpecified = true;
						continue;
					}
					case 8:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _7_rap = source.ReadInt32();
						obj.rap = _7_rap;
obj.rapSpecified = true;
						continue;
					}
					case 9:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _8_wit = source.ReadInt32();
						obj.wit = _8_wit;
obj.witSpecified = true;
						continue;
					}
					case 10:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _9_vit = source.ReadInt32();
						obj.vit = _9_vit;
obj.vitSpecified = true;
						continue;
					}
					case 11:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _10_luck = source.ReadInt32();
						obj.luck = _10_luck;
obj.luckSpecified = true;
						continue;
					}
					case 12:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _11_repute = source.ReadInt32();
						obj.repute = _11_repute;
obj.reputeSpecified = true;
						continue;
					}
					// Any field number outside 1 to 12 becomes extension data on obj.
					default:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						source.AppendExtensionData(obj);
						continue;
					}
				}
			// An empty sub-item still yields an sCRoleLevel object rather than null, so the
			// container Read always has an element to add.
			if(obj==null)
			{
				global::AllStarProto.sCRoleLevel newObj = new global::AllStarProto.sCRoleLevel();
				ProtoBuf.ProtoReader.NoteObject(newObj, source);
				obj = newObj;
			}
			return obj;
		}
		/// <summary>
		/// Writes version as field 1, then each sCRoleLevel in datas as its own field-2 sub-item,
		/// in list order. A null datas writes only version and any extension data.
		/// </summary>
		private static void Write(global::AllStarProto.sCRoleLevels obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::AllStarProto.sCRoleLevels)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCRoleLevels), obj.GetType());
			int _0_version = obj.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_0_version, dest);
			global::System.Collections.Generic.List<global::AllStarProto.sCRoleLevel> _1_datas = obj.datas;
			if(_1_datas != null)
			{
				foreach(global::AllStarProto.sCRoleLevel _1__0_datas in _1_datas)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					// StartSubItem and EndSubItem bracket the nested Write so that the element is
					// length-prefixed. The token returned here must be handed to the matching
					// EndSubItem.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(_1__0_datas, dest);
					// Overload resolution selects Write(sCRoleLevel) from the element's static
					// type. That call writes the element's fields and its own extension data
					// inside the sub-item.
					Write(_1__0_datas, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads version and a sequence of sCRoleLevel sub-items, then returns obj or a new
		/// sCRoleLevels.
		/// </summary>
		private static global::AllStarProto.sCRoleLevels Read(global::AllStarProto.sCRoleLevels obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevels newObj = new global::AllStarProto.sCRoleLevels();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _0_version = source.ReadInt32();
						obj.version = _0_version;
						continue;
					}
					case 2:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevels newObj = new global::AllStarProto.sCRoleLevels();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Decoded elements are appended to the list currently held in datas.
						global::System.Collections.Generic.List<global::AllStarProto.sCRoleLevel> _1_datas = obj.datas;
						if(_1_datas == null)
						{
							_1_datas = new global::System.Collections.Generic.List<global::AllStarProto.sCRoleLevel>();
						}
						// Each repetition opens a sub-item, decodes one element, closes the
						// sub-item and appends the element. The loop continues while the next
						// header is again field 2, so consecutive elements are read in one pass.
						int num2 = source.FieldNumber;
						do
						{
							global::System.Collections.Generic.List<global::AllStarProto.sCRoleLevel> newObj = _1_datas;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Passing null makes the element Read build a new sCRoleLevel rather
							// than merge into an existing one. Each sub-item therefore becomes a
							// separate list entry.
							global::AllStarProto.sCRoleLevel newItem = Read((global::AllStarProto.sCRoleLevel)null, source);
							// EndSubItem returns the reader to the enclosing message. It must
							// follow the element Read before the next header is tried.
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							newObj.Add(newItem);
						}
						while(source.TryReadFieldHeader(num2));
						continue;
					}
					default:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoleLevels newObj = new global::AllStarProto.sCRoleLevels();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Unknown container-level fields are kept as extension data on obj.
						source.AppendExtensionData(obj);
						continue;
					}
				}
			// An input with no fields still returns a new sCRoleLevels rather than null.
			if(obj==null)
			{
				global::AllStarProto.sCRoleLevels newObj = new global::AllStarProto.sCRoleLevels();
				ProtoBuf.ProtoReader.NoteObject(newObj, source);
				obj = newObj;
			}
			return obj;
		}
		/// <summary>
		/// Same layout as sCRoleLevels: version as field 1, then each sCRole as a length-delimited
		/// field-2 sub-item written by Write(sCRole).
		/// </summary>
		private static void Write(global::AllStarProto.sCRoles obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::AllStarProto.sCRoles)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCRoles), obj.GetType());
			int _0_version = obj.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(_0_version, dest);
			global::System.Collections.Generic.List<global::AllStarProto.sCRole> _1_datas = obj.datas;
			if(_1_datas != null)
			{
				foreach(global::AllStarProto.sCRole _1__0_datas in _1_datas)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					// The sub-item token links this start to its EndSubItem, which fills in the
					// element's length once Write(sCRole) has finished.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(_1__0_datas, dest);
					Write(_1__0_datas, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads version and a sequence of sCRole sub-items into obj, creating obj on the first
		/// field when it is null.
		/// </summary>
		private static global::AllStarProto.sCRoles Read(global::AllStarProto.sCRoles obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoles newObj = new global::AllStarProto.sCRoles();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						int _0_version = source.ReadInt32();
						obj.version = _0_version;
						continue;
					}
					case 2:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoles newObj = new global::AllStarProto.sCRoles();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						global::System.Collections.Generic.List<global::AllStarProto.sCRole> _1_datas = obj.datas;
						if(_1_datas == null)
						{
							_1_datas = new global::System.Collections.Generic.List<global::AllStarProto.sCRole>();
						}
						// Consecutive field-2 entries are read in one pass, and each is framed by
						// its own StartSubItem and EndSubItem pair.
						int num2 = source.FieldNumber;
						do
						{
							global::System.Collections.Generic.List<global::AllStarProto.sCRole> newObj = _1_datas;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// The null argument gives each sub-item a fresh sCRole. Fields a role
							// omits therefore take that type's defaults, not values from another
							// element.
							global::AllStarProto.sCRole newItem = Read((global::AllStarProto.sCRole)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							newObj.Add(newItem);
						}
						while(source.TryReadFieldHeader(num2));
						continue;
					}
					default:
					{
						if(obj==null)
						{
							global::AllStarProto.sCRoles newObj = new global::AllStarProto.sCRoles();
							ProtoBuf.ProtoReader.NoteObject(newObj, source);
							obj = newObj;
						}
						// Unrecognised fields are stored on obj, and Write(sCRoles) appends them
						// again after datas.
						source.AppendExtensionData(obj);
						continue;
					}
				}
			// Ensures an sCRoles is returned even when the input carries no fields.
			if(obj==null)
			{
				global::AllStarProto.sCRoles newObj = new global::AllStarProto.sCRoles();
				ProtoBuf.ProtoReader.NoteObject(newObj, source);
				obj = newObj;
			}
			return obj;
		}
	}
}
