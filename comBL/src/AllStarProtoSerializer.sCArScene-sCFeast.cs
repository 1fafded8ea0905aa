/*
 * Reads and writes several AllStarProto message types in protobuf wire format, as part of the
 * AllStarProtoSerializer type model. Each Read method loops over field headers until the current
 * message ends. It creates its target only when a field is first seen and dispatches on the field
 * number, and any number it does not recognise is kept as extension data. Each Write method
 * accepts only the exact message type and emits known fields in ascending field-number order.
 * Optional values are gated on their Specified flags and strings on being non-null, and the stored
 * extension data is appended last. Nested and repeated messages are wrapped in
 * StartSubItem/EndSubItem pairs and handled by the matching overload chosen by static type, so the
 * container types depend on the per-item overloads here.
 */
using System;
using System.Collections.Generic;
using AllStarProto;
using ProtoBuf.Meta;
namespace com.BL
{
	public sealed partial class AllStarProtoSerializer : TypeModel
	{
		/// <summary>
		/// Fills an sCArScene from protobuf fields until the reader reports the end of the current
		/// message, merging into the given instance when one is passed and creating one otherwise.
		/// Field 1 is an Int32 id and fields 2 to 4 are the strings name, desc and icon; each sets
		/// its matching Specified flag so a later Write can tell a field that was present from one
		/// left at its default.
		/// </summary>
		private static AllStarProto.sCArScene Read(AllStarProto.sCArScene sCArScene, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			// ReadFieldHeader returns the field number of the next tag and 0 at the end of the
			// message, so this loop consumes exactly the fields of one sCArScene; inside a
			// sub-item it stops at the sub-item's length limit rather than at the end of the
			// stream.
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				System.Int32 @int;
				// Dispatch is a chain of inequality tests: a field number falls through until it
				// matches, and any number outside 1 to 4 reaches the innermost branch.
				if (num != 1)
				{
					System.String string2;
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								// An unknown field number is not an error: the instance is created
								// if needed and the raw field is stored as extension data, which
								// ProtoWriter.AppendExtensionData emits again, so fields from a
								// newer schema survive a read followed by a write.
								if (sCArScene == null)
								{
									// The instance is created only when its first field arrives,
									// and NoteObject registers it with the reader before any value
									// is stored; the same create-and-note step repeats in every
									// branch because any field may come first on the wire.
									AllStarProto.sCArScene sCArScene2 = new AllStarProto.sCArScene();
									ProtoBuf.ProtoReader.NoteObject(sCArScene2, protoReader);
									sCArScene = sCArScene2;
								}
								protoReader.AppendExtensionData(sCArScene);
							}
							else
							{
								if (sCArScene == null)
								{
									AllStarProto.sCArScene sCArScene3 = new AllStarProto.sCArScene();
									ProtoBuf.ProtoReader.NoteObject(sCArScene3, protoReader);
									sCArScene = sCArScene3;
								}
								string2 = protoReader.ReadString();
								if (string2 != null)
								{
									sCArScene.icon = string2;
								}
								sCArScene.iconSpecified = true;
							}
						}
						else
						{
							if (sCArScene == null)
							{
								AllStarProto.sCArScene sCArScene4 = new AllStarProto.sCArScene();
								ProtoBuf.ProtoReader.NoteObject(sCArScene4, protoReader);
								sCArScene = sCArScene4;
							}
							string2 = protoReader.ReadString();
							if (string2 != null)
							{
								sCArScene.desc = string2;
							}
							sCArScene.descSpecified = true;
						}
					}
					else
					{
						if (sCArScene == null)
						{
							AllStarProto.sCArScene sCArScene5 = new AllStarProto.sCArScene();
							ProtoBuf.ProtoReader.NoteObject(sCArScene5, protoReader);
							sCArScene = sCArScene5;
						}
						// ReadString reads a length-prefixed UTF-8 string; the null guard leaves
						// any name already on a merged instance untouched, while nameSpecified is
						// set regardless because the tag itself was seen.
						string2 = protoReader.ReadString();
						if (string2 != null)
						{
							sCArScene.name = string2;
						}
						sCArScene.nameSpecified = true;
					}
				}
				else
				{
					if (sCArScene == null)
					{
						AllStarProto.sCArScene sCArScene6 = new AllStarProto.sCArScene();
						ProtoBuf.ProtoReader.NoteObject(sCArScene6, protoReader);
						sCArScene = sCArScene6;
					}
					// Field 1 is read as a varint Int32; if field 1 occurs again in the same
					// message, id is simply overwritten, so the last value wins.
					@int = protoReader.ReadInt32();
					sCArScene.id = @int;
					sCArScene.idSpecified = true;
				}
			}
			// An empty message, such as a zero-length sub-item, never enters the loop; this
			// fallback still returns a new, noted instance with every Specified flag false, so
			// this method never returns null.
			if (sCArScene == null)
			{
				AllStarProto.sCArScene sCArScene7 = new AllStarProto.sCArScene();
				ProtoBuf.ProtoReader.NoteObject(sCArScene7, protoReader);
				sCArScene = sCArScene7;
			}
			return sCArScene;
		}
		/// <summary>
		/// Writes an sCArScenes container: field 1 version is always written, even when it is 0,
		/// and each element of datas becomes its own length-delimited field 2 entry.
		/// </summary>
		private static void Write(AllStarProto.sCArScenes sCArScenes, ProtoBuf.ProtoWriter protoWriter)
		{
			// Only the exact sCArScenes type is accepted; a derived instance could carry members
			// this fixed layout does not cover, so ThrowUnexpectedSubtype rejects it before
			// anything is written.
			if (((object)sCArScenes).GetType() != typeof(AllStarProto.sCArScenes))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCArScenes), ((object)sCArScenes).GetType());
			}
			System.Int32 version = sCArScenes.version;
			// A header combines field number and wire type as (field << 3) | type, so field 1 as a
			// varint is the single byte 0x08 and field 2 as a length-delimited item is 0x12.
			ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(version, protoWriter);
			List<AllStarProto.sCArScene> datas = sCArScenes.datas;
			// A null list writes no field 2 at all, which reads back the same as an empty list;
			// elements are written in list order, and the reader appends them in that same order.
			if (datas != null)
			{
				List<AllStarProto.sCArScene> list = datas;
				foreach (AllStarProto.sCArScene current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)2, ProtoBuf.WireType.String, protoWriter);
					// StartSubItem reserves the element's length prefix and EndSubItem fills it in
					// once the nested Write has finished, so each token must be ended exactly
					// once; the recursive call resolves to the sCArScene overload by the element's
					// static type.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(current, protoWriter);
					AllStarProtoSerializer.Write(current, protoWriter);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
				}
			}
			// Unknown fields captured by an earlier Read are written after all known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(sCArScenes, protoWriter);
		}
		/// <summary>
		/// Reads an sCArScenes container: field 1 sets version, each occurrence of field 2 holds
		/// one serialized sCArScene, and any other number goes to extension data. Every element is
		/// decoded with a null target, so each occurrence yields a fresh sCArScene instead of
		/// merging into an earlier element.
		/// </summary>
		private static AllStarProto.sCArScenes Read(AllStarProto.sCArScenes sCArScenes, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				System.Int32 @int;
				if (num != 1)
				{
					if (num != 2)
					{
						if (sCArScenes == null)
						{
							AllStarProto.sCArScenes sCArScenes2 = new AllStarProto.sCArScenes();
							ProtoBuf.ProtoReader.NoteObject(sCArScenes2, protoReader);
							sCArScenes = sCArScenes2;
						}
						// Keeping unknown fields here lets the Write overload above pass them on
						// unchanged.
						protoReader.AppendExtensionData(sCArScenes);
					}
					else
					{
						if (sCArScenes == null)
						{
							AllStarProto.sCArScenes sCArScenes3 = new AllStarProto.sCArScenes();
							ProtoBuf.ProtoReader.NoteObject(sCArScenes3, protoReader);
							sCArScenes = sCArScenes3;
						}
						// The element list is taken from the instance, or a new one is created
						// when datas is null; every element decoded below is added to this local
						// list.
						List<AllStarProto.sCArScene> list = sCArScenes.datas;
						if (list == null)
						{
							list = new List<AllStarProto.sCArScene>();
						}
						// FieldNumber still holds 2 from the header just read. TryReadFieldHeader
						// consumes the next header only when it carries that same number, so a run
						// of adjacent elements is read in one pass: headers 2, 2, 2, 1 read three
						// elements here and leave field 1 for the outer loop.
						int fieldNumber = protoReader.FieldNumber;
						do
						{
							AllStarProto.sCArScene item;
							// Each element is length-delimited: StartSubItem limits the nested
							// Read to the element's bytes, and EndSubItem checks that the nested
							// Read consumed them before the next header is read.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
							item = AllStarProtoSerializer.Read((AllStarProto.sCArScene)null, protoReader);
							ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
							list.Add(item);
						}
						while (protoReader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (sCArScenes == null)
					{
						AllStarProto.sCArScenes sCArScenes4 = new AllStarProto.sCArScenes();
						ProtoBuf.ProtoReader.NoteObject(sCArScenes4, protoReader);
						sCArScenes = sCArScenes4;
					}
					// version has no Specified flag, so a message without field 1 leaves it as it
					// was, and Write later sends that value explicitly.
					@int = protoReader.ReadInt32();
					sCArScenes.version = @int;
				}
			}
			if (sCArScenes == null)
			{
				AllStarProto.sCArScenes sCArScenes5 = new AllStarProto.sCArScenes();
				ProtoBuf.ProtoReader.NoteObject(sCArScenes5, protoReader);
				sCArScenes = sCArScenes5;
			}
			return sCArScenes;
		}
		/// <summary>
		/// Writes sCds as two optional Int64 varints: field 1 only when FreeNoticeSpecified is set
		/// and field 2 only when FreeHotSpecified is set, so an instance with both flags false
		/// produces nothing but its extension data, if it has any.
		/// </summary>
		private static void Write(AllStarProto.sCds sCds, ProtoBuf.ProtoWriter protoWriter)
		{
			if (((object)sCds).GetType() != typeof(AllStarProto.sCds))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCds), ((object)sCds).GetType());
			}
			if (sCds.FreeNoticeSpecified)
			{
				long freeNotice = sCds.FreeNotice;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)1, ProtoBuf.WireType.Variant, protoWriter);
				// WriteInt64 encodes the value as a plain varint: a non-negative value takes one
				// byte per 7 bits, so 300 becomes 0xAC 0x02, while any negative value takes the
				// full ten bytes.
				ProtoBuf.ProtoWriter.WriteInt64(freeNotice, protoWriter);
			}
			if (sCds.FreeHotSpecified)
			{
				long freeHot = sCds.FreeHot;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)2, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt64(freeHot, protoWriter);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(sCds, protoWriter);
		}
		/// <summary>
		/// Reads sCds fields 1 and 2 as Int64 varints into FreeNotice and FreeHot and sets each
		/// matching Specified flag, so the values are written back by Write even when they are 0.
		/// </summary>
		private static AllStarProto.sCds Read(AllStarProto.sCds sCds, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				System.Int64 @long;
				if (num != 1)
				{
					if (num != 2)
					{
						if (sCds == null)
						{
							AllStarProto.sCds sCds2 = new AllStarProto.sCds();
							ProtoBuf.ProtoReader.NoteObject(sCds2, protoReader);
							sCds = sCds2;
						}
						// Any field number other than 1 or 2 is kept as extension data, not
						// dropped.
						protoReader.AppendExtensionData(sCds);
					}
					else
					{
						if (sCds == null)
						{
							AllStarProto.sCds sCds3 = new AllStarProto.sCds();
							ProtoBuf.ProtoReader.NoteObject(sCds3, protoReader);
							sCds = sCds3;
						}
						@long = protoReader.ReadInt64();
						sCds.FreeHot = @long;
						sCds.FreeHotSpecified = true;
					}
				}
				else
				{
					if (sCds == null)
					{
						AllStarProto.sCds sCds4 = new AllStarProto.sCds();
						ProtoBuf.ProtoReader.NoteObject(sCds4, protoReader);
						sCds = sCds4;
					}
					@long = protoReader.ReadInt64();
					sCds.FreeNotice = @long;
					sCds.FreeNoticeSpecified = true;
				}
			}
			if (sCds == null)
			{
				AllStarProto.sCds sCds5 = new AllStarProto.sCds();
				ProtoBuf.ProtoReader.NoteObject(sCds5, protoReader);
				sCds = sCds5;
			}
			return sCds;
		}
		/// <summary>
		/// Writes sCEquip fields 1 to 18 in ascending order. id and part are always written. name,
		/// icon, bundlename, assetname, objectname and gender are written whenever they are
		/// non-null. Fields with a Specified flag are written only when the flag is set and, for
		/// strings, the value is non-null. attr, stuff and buytry are nested messages, written only
		/// when present.
		/// </summary>
		private static void Write(AllStarProto.sCEquip sCEquip, ProtoBuf.ProtoWriter protoWriter)
		{
			if (((object)sCEquip).GetType() != typeof(AllStarProto.sCEquip))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCEquip), ((object)sCEquip).GetType());
			}
			System.Int32 id = sCEquip.id;
			ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(id, protoWriter);
			System.String name = sCEquip.name;
			if (name != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)2, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(name, protoWriter);
			}
			System.Int32 part = sCEquip.part;
			ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)3, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(part, protoWriter);
			// Both checks are needed: attrstrSpecified alone does not guarantee a value, and a
			// null string cannot be encoded, so a flagged but null attrstr is skipped entirely.
			if (sCEquip.attrstrSpecified)
			{
				System.String attrstr = sCEquip.attrstr;
				if (attrstr != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)4, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(attrstr, protoWriter);
				}
			}
			// The nested attr message goes under field 5 with a length prefix filled in after the
			// sAttr overload of Write has run; it is written independently of the attrstr string
			// in field 4.
			AllStarProto.sAttr attr = sCEquip.attr;
			if (attr != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)5, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(attr, protoWriter);
				AllStarProtoSerializer.Write(attr, protoWriter);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
			}
			if (sCEquip.stuffstrSpecified)
			{
				System.String stuffstr = sCEquip.stuffstr;
				if (stuffstr != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)6, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(stuffstr, protoWriter);
				}
			}
			// stuff is handled the same way under field 7, independently of the stuffstr string in
			// field 6.
			AllStarProto.sStuff stuff = sCEquip.stuff;
			if (stuff != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)7, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoWriter.StartSubItem(stuff, protoWriter);
				AllStarProtoSerializer.Write(stuff, protoWriter);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, protoWriter);
			}
			System.String icon = sCEquip.icon;
			if (icon != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)8, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(icon, protoWriter);
			}
			if (sCEquip.descSpecified)
			{
				System.String desc = sCEquip.desc;
				if (desc != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)9, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(desc, protoWriter);
				}
			}
			System.String bundlename = sCEquip.bundlename;
			if (bundlename != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)10, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(bundlename, protoWriter);
			}
			System.String assetname = sCEquip.assetname;
			if (assetname != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)11, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(assetname, protoWriter);
			}
			System.String objectname = sCEquip.objectname;
			if (objectname != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)12, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(objectname, protoWriter);
			}
			if (sCEquip.materialnameSpecified)
			{
				System.String materialname = sCEquip.materialname;
				if (materialname != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)13, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(materialname, protoWriter);
				}
			}
			System.String gender = sCEquip.gender;
			if (gender != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)14, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(gender, protoWriter);
			}
			// patent and isSuit are value types, so only their Specified flags decide whether they
			// are sent; a flagged patent of 0 is still written as a header followed by one 0 byte.
			if (sCEquip.patentSpecified)
			{
				System.Int32 patent = sCEquip.patent;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)15, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(patent, protoWriter);
			}
			// The header for field 16 as a varint is 16 << 3 = 128, which no longer fits in 7 bits
			// and so takes two bytes, 0x80 0x01; fields 16 to 18 each pay that extra byte.
			if (sCEquip.isSuitSpecified)
			{
				System.Boolean isSuit = sCEquip.isSuit;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)16, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteBoolean(isSuit, protoWriter);
			}
			if (sCEquip.buytrystrSpecified)
			{
				System.String buytrystr = sCEquip.buytrystr;
				if (buytrystr != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)17, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(buytrystr, protoWriter);
				}
			}
			// buytry is a nested sTry message under field 18, written only when non-null and
			// independently of the buytrystr string in field 17.
			AllStarProto.sTry buytry = sCEquip.buytry;
			if (buytry != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)18, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.SubItemToken subItemToken3 = ProtoBuf.ProtoWriter.StartSubItem(buytry, protoWriter);
				AllStarProtoSerializer.Write(buytry, protoWriter);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken3, protoWriter);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(sCEquip, protoWriter);
		}
		/// <summary>
		/// Reads sCEquip by matching field numbers 1 to 18 through a nested chain, and numbers
		/// outside that range land in extension data in the innermost branch. Scalar and string
		/// fields are overwritten on each occurrence, while the three nested messages merge into
		/// whatever instance the target already holds.
		/// </summary>
		private static AllStarProto.sCEquip Read(AllStarProto.sCEquip sCEquip, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			// The loop ends when ReadFieldHeader returns 0, at the end of the message or of the
			// enclosing sub-item.
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				System.Int32 @int;
				System.String string2;
				ProtoBuf.SubItemToken subItemToken;
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (num != 9)
												{
													if (num != 10)
													{
														if (num != 11)
														{
															if (num != 12)
															{
																if (num != 13)
																{
																	if (num != 14)
																	{
																		if (num != 15)
																		{
																			if (num != 16)
																			{
																				if (num != 17)
																				{
																					if (num != 18)
																					{
																						if (sCEquip == null)
																						{
																							AllStarProto.sCEquip sCEquip2 = new AllStarProto.sCEquip();
																							ProtoBuf.ProtoReader.NoteObject(sCEquip2, protoReader);
																							sCEquip = sCEquip2;
																						}
																						protoReader.AppendExtensionData(sCEquip);
																					}
																					else
																					{
																						AllStarProto.sTry buytry;
																						if (sCEquip == null)
																						{
																							AllStarProto.sCEquip sCEquip3 = new AllStarProto.sCEquip();
																							ProtoBuf.ProtoReader.NoteObject(sCEquip3, protoReader);
																							sCEquip = sCEquip3;
																						}
																						// The current buytry is passed to the nested Read,
																						// so a repeated field 18 merges into the earlier
																						// sTry rather than replacing it, as protobuf
																						// requires for embedded messages. The returned
																						// object is cast back to sTry and stored only when
																						// it is non-null.
																						buytry = sCEquip.buytry;
																						subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
																						object obj = AllStarProtoSerializer.Read(buytry, protoReader);
																						ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader);
																						buytry = (AllStarProto.sTry)obj;
																						if (buytry != null)
																						{
																							sCEquip.buytry = buytry;
																						}
																					}
																				}
																				else
																				{
																					if (sCEquip == null)
																					{
																						AllStarProto.sCEquip sCEquip4 = new AllStarProto.sCEquip();
																						ProtoBuf.ProtoReader.NoteObject(sCEquip4, protoReader);
																						sCEquip = sCEquip4;
																					}
																					string2 = protoReader.ReadString();
																					if (string2 != null)
																					{
																						sCEquip.buytrystr = string2;
																					}
																					sCEquip.buytrystrSpecified = true;
																				}
																			}
																			else
																			{
																				bool flag;
																				if (sCEquip == null)
																				{
																					AllStarProto.sCEquip sCEquip5 = new AllStarProto.sCEquip();
																					ProtoBuf.ProtoReader.NoteObject(sCEquip5, protoReader);
																					sCEquip = sCEquip5;
																				}
																				flag = protoReader.ReadBoolean();
																				sCEquip.isSuit = flag;
																				sCEquip.isSuitSpecified = true;
																			}
																		}
																		else
																		{
																			if (sCEquip == null)
																			{
																				AllStarProto.sCEquip sCEquip6 = new AllStarProto.sCEquip();
																				ProtoBuf.ProtoReader.NoteObject(sCEquip6, protoReader);
																				sCEquip = sCEquip6;
																			}
																			@int = protoReader.ReadInt32();
																			sCEquip.patent = @int;
																			sCEquip.patentSpecified = true;
																		}
																	}
																	else
																	{
																		if (sCEquip == null)
																		{
																			AllStarProto.sCEquip sCEquip7 = new AllStarProto.sCEquip();
																			ProtoBuf.ProtoReader.NoteObject(sCEquip7, protoReader);
																			sCEquip = sCEquip7;
																		}
																		// gender has no Specified flag, so whether it
																		// appeared on the wire is not recorded; after a
																		// read, Write sends it again whenever it is
																		// non-null.
																		string2 = protoReader.ReadString();
																		if (string2 != null)
																		{
																			sCEquip.gender = string2;
																		}
																	}
																}
																else
																{
																	if (sCEquip == null)
																	{
																		AllStarProto.sCEquip sCEquip8 = new AllStarProto.sCEquip();
																		ProtoBuf.ProtoReader.NoteObject(sCEquip8, protoReader);
																		sCEquip = sCEquip8;
																	}
																	string2 = protoReader.ReadString();
																	if (string2 != null)
																	{
																		sCEquip.materialname = string2;
																	}
																	sCEquip.materialnameSpecified = true;
																}
															}
															else
															{
																if (sCEquip == null)
																{
																	AllStarProto.sCEquip sCEquip9 = new AllStarProto.sCEquip();
																	ProtoBuf.ProtoReader.NoteObject(sCEquip9, protoReader);
																	sCEquip = sCEquip9;
																}
																string2 = protoReader.ReadString();
																if (string2 != null)
																{
																	sCEquip.objectname = string2;
																}
															}
														}
														else
														{
															if (sCEquip == null)
															{
																AllStarProto.sCEquip sCEquip10 = new AllStarProto.sCEquip();
																ProtoBuf.ProtoReader.NoteObject(sCEquip10, protoReader);
																sCEquip = sCEquip10;
															}
															string2 = protoReader.ReadString();
															if (string2 != null)
															{
																sCEquip.assetname = string2;
															}
														}
													}
													else
													{
														if (sCEquip == null)
														{
															AllStarProto.sCEquip sCEquip11 = new AllStarProto.sCEquip();
															ProtoBuf.ProtoReader.NoteObject(sCEquip11, protoReader);
															sCEquip = sCEquip11;
														}
														string2 = protoReader.ReadString();
														if (string2 != null)
														{
															sCEquip.bundlename = string2;
														}
													}
												}
												else
												{
													if (sCEquip == null)
													{
														AllStarProto.sCEquip sCEquip12 = new AllStarProto.sCEquip();
														ProtoBuf.ProtoReader.NoteObject(sCEquip12, protoReader);
														sCEquip = sCEquip12;
													}
													string2 = protoReader.ReadString();
													if (string2 != null)
													{
														sCEquip.desc = string2;
													}
													sCEquip.descSpecified = true;
												}
											}
											else
											{
												if (sCEquip == null)
												{
													AllStarProto.sCEquip sCEquip13 = new AllStarProto.sCEquip();
													ProtoBuf.ProtoReader.NoteObject(sCEquip13, protoReader);
													sCEquip = sCEquip13;
												}
												string2 = protoReader.ReadString();
												if (string2 != null)
												{
													sCEquip.icon = string2;
												}
											}
										}
										else
										{
											AllStarProto.sStuff stuff;
											if (sCEquip == null)
											{
												AllStarProto.sCEquip sCEquip14 = new AllStarProto.sCEquip();
												ProtoBuf.ProtoReader.NoteObject(sCEquip14, protoReader);
												sCEquip = sCEquip14;
											}
											// As with buytry, the existing stuff is passed in so
											// that repeated field 7 occurrences merge into one
											// sStuff.
											stuff = sCEquip.stuff;
											subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
											object obj2 = AllStarProtoSerializer.Read(stuff, protoReader);
											ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader);
											stuff = (AllStarProto.sStuff)obj2;
											if (stuff != null)
											{
												sCEquip.stuff = stuff;
											}
										}
									}
									else
									{
										if (sCEquip == null)
										{
											AllStarProto.sCEquip sCEquip15 = new AllStarProto.sCEquip();
											ProtoBuf.ProtoReader.NoteObject(sCEquip15, protoReader);
											sCEquip = sCEquip15;
										}
										string2 = protoReader.ReadString();
										if (string2 != null)
										{
											sCEquip.stuffstr = string2;
										}
										sCEquip.stuffstrSpecified = true;
									}
								}
								else
								{
									AllStarProto.sAttr attr;
									if (sCEquip == null)
									{
										AllStarProto.sCEquip sCEquip16 = new AllStarProto.sCEquip();
										ProtoBuf.ProtoReader.NoteObject(sCEquip16, protoReader);
										sCEquip = sCEquip16;
									}
									// The existing attr is passed in the same way, so a second
									// field 5 merges into the first rather than discarding it.
									attr = sCEquip.attr;
									subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
									object obj3 = AllStarProtoSerializer.Read(attr, protoReader);
									ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader);
									attr = (AllStarProto.sAttr)obj3;
									if (attr != null)
									{
										sCEquip.attr = attr;
									}
								}
							}
							else
							{
								if (sCEquip == null)
								{
									AllStarProto.sCEquip sCEquip17 = new AllStarProto.sCEquip();
									ProtoBuf.ProtoReader.NoteObject(sCEquip17, protoReader);
									sCEquip = sCEquip17;
								}
								string2 = protoReader.ReadString();
								if (string2 != null)
								{
									sCEquip.attrstr = string2;
								}
								sCEquip.attrstrSpecified = true;
							}
						}
						else
						{
							if (sCEquip == null)
							{
								AllStarProto.sCEquip sCEquip18 = new AllStarProto.sCEquip();
								ProtoBuf.ProtoReader.NoteObject(sCEquip18, protoReader);
								sCEquip = sCEquip18;
							}
							// part, like id, has no Specified flag; a message lacking field 3
							// leaves part as it was, and Write then sends that value explicitly.
							@int = protoReader.ReadInt32();
							sCEquip.part = @int;
						}
					}
					else
					{
						if (sCEquip == null)
						{
							AllStarProto.sCEquip sCEquip19 = new AllStarProto.sCEquip();
							ProtoBuf.ProtoReader.NoteObject(sCEquip19, protoReader);
							sCEquip = sCEquip19;
						}
						string2 = protoReader.ReadString();
						if (string2 != null)
						{
							sCEquip.name = string2;
						}
					}
				}
				else
				{
					if (sCEquip == null)
					{
						AllStarProto.sCEquip sCEquip20 = new AllStarProto.sCEquip();
						ProtoBuf.ProtoReader.NoteObject(sCEquip20, protoReader);
						sCEquip = sCEquip20;
					}
					@int = protoReader.ReadInt32();
					sCEquip.id = @int;
				}
			}
			// As in the other Read methods, an empty message still yields a new, noted sCEquip
			// rather than null.
			if (sCEquip == null)
			{
				AllStarProto.sCEquip sCEquip21 = new AllStarProto.sCEquip();
				ProtoBuf.ProtoReader.NoteObject(sCEquip21, protoReader);
				sCEquip = sCEquip21;
			}
			return sCEquip;
		}
		/// <summary>
		/// Writes an sCEquips container with the same layout as sCArScenes: version is always
		/// written as field 1, and each non-null list element is written as its own field 2
		/// sub-item using the sCEquip overload.
		/// </summary>
		private static void Write(AllStarProto.sCEquips sCEquips, ProtoBuf.ProtoWriter protoWriter)
		{
			if (((object)sCEquips).GetType() != typeof(AllStarProto.sCEquips))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCEquips), ((object)sCEquips).GetType());
			}
			System.Int32 version = sCEquips.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(version, protoWriter);
			List<AllStarProto.sCEquip> datas = sCEquips.datas;
			if (datas != null)
			{
				List<AllStarProto.sCEquip> list = datas;
				foreach (AllStarProto.sCEquip current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)2, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(current, protoWriter);
					AllStarProtoSerializer.Write(current, protoWriter);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(sCEquips, protoWriter);
		}
		/// <summary>
		/// Reads an sCEquips container the same way as sCArScenes: field 1 is version, and each run
		/// of adjacent field 2 headers is read as sCEquip elements, each decoded into a fresh
		/// instance.
		/// </summary>
		private static AllStarProto.sCEquips Read(AllStarProto.sCEquips sCEquips, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				System.Int32 @int;
				if (num != 1)
				{
					if (num != 2)
					{
						if (sCEquips == null)
						{
							AllStarProto.sCEquips sCEquips2 = new AllStarProto.sCEquips();
							ProtoBuf.ProtoReader.NoteObject(sCEquips2, protoReader);
							sCEquips = sCEquips2;
						}
						protoReader.AppendExtensionData(sCEquips);
					}
					else
					{
						if (sCEquips == null)
						{
							AllStarProto.sCEquips sCEquips3 = new AllStarProto.sCEquips();
							ProtoBuf.ProtoReader.NoteObject(sCEquips3, protoReader);
							sCEquips = sCEquips3;
						}
						List<AllStarProto.sCEquip> list = sCEquips.datas;
						if (list == null)
						{
							list = new List<AllStarProto.sCEquip>();
						}
						// TryReadFieldHeader continues only while the next header is field 2
						// again, so the first differing header is left for the outer loop to
						// dispatch.
						int fieldNumber = protoReader.FieldNumber;
						do
						{
							AllStarProto.sCEquip item;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
							item = AllStarProtoSerializer.Read((AllStarProto.sCEquip)null, protoReader);
							ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
							list.Add(item);
						}
						while (protoReader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (sCEquips == null)
					{
						AllStarProto.sCEquips sCEquips4 = new AllStarProto.sCEquips();
						ProtoBuf.ProtoReader.NoteObject(sCEquips4, protoReader);
						sCEquips = sCEquips4;
					}
					@int = protoReader.ReadInt32();
					sCEquips.version = @int;
				}
			}
			if (sCEquips == null)
			{
				AllStarProto.sCEquips sCEquips5 = new AllStarProto.sCEquips();
				ProtoBuf.ProtoReader.NoteObject(sCEquips5, protoReader);
				sCEquips = sCEquips5;
			}
			return sCEquips;
		}
		/// <summary>
		/// Writes sCFeast using field numbers 10 to 19 rather than starting at 1, so any reader
		/// must use those same numbers. name is written whenever it is non-null and award whenever
		/// it is present; every other field depends on its Specified flag.
		/// </summary>
		private static void Write(AllStarProto.sCFeast sCFeast, ProtoBuf.ProtoWriter protoWriter)
		{
			if (((object)sCFeast).GetType() != typeof(AllStarProto.sCFeast))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCFeast), ((object)sCFeast).GetType());
			}
			if (sCFeast.kindSpecified)
			{
				System.Int32 kind = sCFeast.kind;
				// Fields 10 to 15 fit in a one-byte header; for example, field 10 as a varint is
				// (10 << 3) | 0 = 80. From field 16 on, the header value reaches 128 or more and
				// takes two bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)10, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(kind, protoWriter);
			}
			System.String name = sCFeast.name;
			if (name != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)11, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.ProtoWriter.WriteString(name, protoWriter);
			}
			if (sCFeast.doneSpecified)
			{
				System.Int32 done = sCFeast.done;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)12, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(done, protoWriter);
			}
			if (sCFeast.monthSpecified)
			{
				System.Int32 month = sCFeast.month;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)13, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(month, protoWriter);
			}
			if (sCFeast.daySpecified)
			{
				System.Int32 day = sCFeast.day;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)14, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(day, protoWriter);
			}
			if (sCFeast.awardstrSpecified)
			{
				System.String awardstr = sCFeast.awardstr;
				if (awardstr != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)15, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(awardstr, protoWriter);
				}
			}
			// award uses the same sStuff writer as sCEquip's stuff field, so both carry the same
			// nested layout under different field numbers, 16 here and 7 there.
			AllStarProto.sStuff award = sCFeast.award;
			if (award != null)
			{
				// As a length-delimited item, field 16 has the header value (16 << 3) | 2 = 130,
				// written as the two bytes 0x82 0x01.
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)16, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(award, protoWriter);
				AllStarProtoSerializer.Write(award, protoWriter);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
			}
			if (sCFeast.descSpecified)
			{
				System.String desc = sCFeast.desc;
				if (desc != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)17, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(desc, protoWriter);
				}
			}
			// trip is a value type, so a flagged trip of 0 is still written, and only
			// tripSpecified keeps it off the wire.
			if (sCFeast.tripSpecified)
			{
				System.Int32 trip = sCFeast.trip;
				ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)18, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(trip, protoWriter);
			}
			if (sCFeast.iconSpecified)
			{
				System.String icon = sCFeast.icon;
				if (icon != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader((System.Int32)19, ProtoBuf.WireType.String, protoWriter);
					ProtoBuf.ProtoWriter.WriteString(icon, protoWriter);
				}
			}
			// Extension data kept from an earlier read is appended after field 19, so unknown
			// fields are not lost when an sCFeast is written back out.
			ProtoBuf.ProtoWriter.AppendExtensionData(sCFeast, protoWriter);
		}
	}
}
