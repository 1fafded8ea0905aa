/*
 * Converts suit, talk and task records and their versioned list containers to and from the
 * protocol buffers wire format, using protobuf-net's ProtoReader and ProtoWriter. Each container
 * Write emits a version number as field 1, then each list element as its own length-delimited
 * field 2, calling the element's Write between StartSubItem and EndSubItem. Each container Read
 * does the reverse and calls the element's Read with null, so every entry becomes a new object.
 * Read methods create their target lazily on the first field, register it with NoteObject and pass
 * unrecognised field numbers to extension data, which the matching Write appends again after the
 * known fields. Nested sAttr, sStuff and sTry values go through the Read and Write overloads of
 * the same class.
 */
namespace com.BL
{
	public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Merges the fields of the current message into obj, or into a new sCSuit when obj is
		/// null, and returns the result. The loop runs until ReadFieldHeader returns 0 at the end
		/// of the message or sub-item. Each branch handles one field number, and numbers without a
		/// branch, such as 5 or anything above 19, fall through to extension data. A field number
		/// seen twice overwrites the earlier scalar or string value.
		/// </summary>
		private static AllStarProto.sCSuit Read(AllStarProto.sCSuit obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					// Every branch creates the object on demand and registers it with NoteObject
					// before reading, so the reader sees the same instance that is finally
					// returned.
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit, reader);
						obj = sCSuit;
					}
					obj.id = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit2 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit2, reader);
						obj = sCSuit2;
					}
					string text = reader.ReadString();
					// A string is stored only when ReadString gives a non-null value; otherwise
					// the field keeps whatever value obj already had.
					if (text != null)
					{
						obj.name = text;
						continue;
					}
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit3 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit3, reader);
						obj = sCSuit3;
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						obj.attrstr = text2;
					}
					// Of the string fields, only 3, 17 and 18 carry a Specified flag. The flag is
					// set even when no string was stored, so it records that the field appeared on
					// the wire rather than that it holds text.
					obj.attrstrSpecified = true;
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit4 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit4, reader);
						obj = sCSuit4;
					}
					// Passing the current attr lets a repeated field 4 merge into the existing
					// sAttr instead of replacing it. StartSubItem and EndSubItem bound the
					// length-delimited payload so the nested Read stops at its end, and the two
					// calls must stay paired or the outer loop would read from the wrong position.
					AllStarProto.sAttr attr = obj.attr;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					AllStarProto.sAttr sAttr = Read(attr, reader);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
					AllStarProto.sAttr sAttr2 = sAttr;
					// Only a non-null result replaces attr, so a previous value is not cleared by
					// this step.
					if (sAttr2 != null)
					{
						obj.attr = sAttr2;
						continue;
					}
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit5 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit5, reader);
						obj = sCSuit5;
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						obj.stuffstr = text3;
						continue;
					}
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit6 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit6, reader);
						obj = sCSuit6;
					}
					// Field 7 follows the same merge pattern as field 4: the existing stuff is
					// passed in, and the result is kept only when it is non-null.
					AllStarProto.sStuff stuff = obj.stuff;
					ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					AllStarProto.sStuff sStuff = Read(stuff, reader);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
					AllStarProto.sStuff sStuff2 = sStuff;
					if (sStuff2 != null)
					{
						obj.stuff = sStuff2;
						continue;
					}
					continue;
				}
				if (num == 8)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit7 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit7, reader);
						obj = sCSuit7;
					}
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						obj.suitstrs = text4;
						continue;
					}
					continue;
				}
				if (num == 9)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit8 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit8, reader);
						obj = sCSuit8;
					}
					// Field 9 accepts both encodings of a repeated int32. Values are appended to
					// the existing suitids list when there is one.
					System.Collections.Generic.List<int> list = obj.suitids;
					if (list == null)
					{
						list = new System.Collections.Generic.List<int>();
					}
					// A wire type other than String means the unpacked form, with one varint per
					// field entry. After each value, TryReadFieldHeader consumes the next header
					// only if it has the same field number. For example, entries 9:1, 9:2, 9:3
					// yield 1, 2, 3 in one pass, and a header with a different number is left for
					// the outer loop.
					if (reader.WireType != ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// Packed form: a single length-delimited entry whose payload is a run of
						// varints. For example, values 1, 2, 3 arrive as header 0x4A, length 03,
						// then bytes 01 02 03, and HasSubValue keeps returning true until those
						// three payload bytes are used up.
						ProtoBuf.SubItemToken subItemToken3 = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(subItemToken3, reader);
					}
					continue;
				}
				if (num == 10)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit9 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit9, reader);
						obj = sCSuit9;
					}
					string text5 = reader.ReadString();
					if (text5 != null)
					{
						obj.icon = text5;
						continue;
					}
					continue;
				}
				if (num == 11)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit10 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit10, reader);
						obj = sCSuit10;
					}
					string text6 = reader.ReadString();
					if (text6 != null)
					{
						obj.desc = text6;
						continue;
					}
					continue;
				}
				if (num == 12)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit11 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit11, reader);
						obj = sCSuit11;
					}
					string text7 = reader.ReadString();
					if (text7 != null)
					{
						obj.gender = text7;
						continue;
					}
					continue;
				}
				if (num == 13)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit12 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit12, reader);
						obj = sCSuit12;
					}
					// Setting patentSpecified alongside the value lets a present zero be told
					// apart from an absent field.
					obj.patent = reader.ReadInt32();
					obj.patentSpecified = true;
					continue;
				}
				if (num == 14)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit13 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit13, reader);
						obj = sCSuit13;
					}
					string text8 = reader.ReadString();
					if (text8 != null)
					{
						obj.bundlename = text8;
						continue;
					}
					continue;
				}
				if (num == 15)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit14 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit14, reader);
						obj = sCSuit14;
					}
					string text9 = reader.ReadString();
					if (text9 != null)
					{
						obj.assetname = text9;
						continue;
					}
					continue;
				}
				if (num == 16)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit15 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit15, reader);
						obj = sCSuit15;
					}
					string text10 = reader.ReadString();
					if (text10 != null)
					{
						obj.objectname = text10;
						continue;
					}
					continue;
				}
				if (num == 17)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit16 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit16, reader);
						obj = sCSuit16;
					}
					string text11 = reader.ReadString();
					if (text11 != null)
					{
						obj.materialname = text11;
					}
					// As with field 3, the Specified flag is set even if ReadString returned null.
					obj.materialnameSpecified = true;
					continue;
				}
				if (num == 18)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit17 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit17, reader);
						obj = sCSuit17;
					}
					string text12 = reader.ReadString();
					if (text12 != null)
					{
						obj.buytrystr = text12;
					}
					// The buytry string follows the same rule: its flag is set whenever field 18
					// is present.
					obj.buytrystrSpecified = true;
					continue;
				}
				if (num == 19)
				{
					if (obj == null)
					{
						AllStarProto.sCSuit sCSuit18 = new AllStarProto.sCSuit();
						ProtoBuf.ProtoReader.NoteObject(sCSuit18, reader);
						obj = sCSuit18;
					}
					// The nested sTry in field 19 is merged into any existing buytry, using the
					// same sub-item bracketing as fields 4 and 7.
					AllStarProto.sTry buytry = obj.buytry;
					ProtoBuf.SubItemToken subItemToken4 = ProtoBuf.ProtoReader.StartSubItem(reader);
					AllStarProto.sTry sTry = Read(buytry, reader);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken4, reader);
					AllStarProto.sTry sTry2 = sTry;
					if (sTry2 != null)
					{
						obj.buytry = sTry2;
						continue;
					}
					continue;
				}
				// Any field number not handled above is kept as extension data on obj, and obj
				// must exist first to hold it.
				if (obj == null)
				{
					AllStarProto.sCSuit sCSuit19 = new AllStarProto.sCSuit();
					ProtoBuf.ProtoReader.NoteObject(sCSuit19, reader);
					obj = sCSuit19;
				}
				reader.AppendExtensionData(obj);
			}
			// A message with no fields at all still yields a new, registered sCSuit. When obj was
			// passed in and nothing was read, it is returned unchanged, so the result is never
			// null.
			if (obj == null)
			{
				AllStarProto.sCSuit sCSuit20 = new AllStarProto.sCSuit();
				ProtoBuf.ProtoReader.NoteObject(sCSuit20, reader);
				obj = sCSuit20;
			}
			return obj;
		}

		/// <summary>
		/// Writes a suit list container. The exact-type check makes ThrowUnexpectedSubtype reject
		/// any instance whose runtime type is derived from sCSuits. The version is always written
		/// as field 1 with header byte 0x08, even when it is 0.
		/// </summary>
		private static void Write(AllStarProto.sCSuits obj, ProtoBuf.ProtoWriter writer)
		{
			bool flag = obj.GetType() != typeof(AllStarProto.sCSuits);
			if (flag)
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCSuits), obj.GetType());
			}
			int num = obj.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			// A null datas and an empty list both write no field-2 entries, so they produce
			// identical bytes.
			System.Collections.Generic.List<AllStarProto.sCSuit> datas = obj.datas;
			if (datas != null)
			{
				foreach (AllStarProto.sCSuit sCSuit in datas)
				{
					// Each entry gets its own field-2 header with the length-delimited wire type
					// (byte 0x12). StartSubItem and EndSubItem wrap the nested Write so the entry
					// carries its length prefix.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(sCSuit, writer);
					Write(sCSuit, writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			// Unknown fields captured by Read are written after the known ones, so a
			// read-then-write round trip keeps them.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a suit list container: field 1 sets version, field 2 starts a run of entries, and
		/// other field numbers go to extension data.
		/// </summary>
		private static AllStarProto.sCSuits Read(AllStarProto.sCSuits obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						AllStarProto.sCSuits sCSuits = new AllStarProto.sCSuits();
						ProtoBuf.ProtoReader.NoteObject(sCSuits, reader);
						obj = sCSuits;
					}
					obj.version = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCSuits sCSuits2 = new AllStarProto.sCSuits();
						ProtoBuf.ProtoReader.NoteObject(sCSuits2, reader);
						obj = sCSuits2;
					}
					System.Collections.Generic.List<AllStarProto.sCSuit> list = obj.datas;
					if (list == null)
					{
						list = new System.Collections.Generic.List<AllStarProto.sCSuit>();
					}
					// Each field-2 entry is a separate length-delimited message.
					// TryReadFieldHeader keeps consuming consecutive field-2 headers, so three
					// entries in a row give three Read calls in one pass. Passing null makes every
					// entry a new sCSuit instead of a merge into an earlier one.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<AllStarProto.sCSuit> list2 = list;
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						AllStarProto.sCSuit item = Read((AllStarProto.sCSuit)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				// Unrecognised field numbers are kept as extension data, which needs the container
				// to exist first.
				if (obj == null)
				{
					AllStarProto.sCSuits sCSuits3 = new AllStarProto.sCSuits();
					ProtoBuf.ProtoReader.NoteObject(sCSuits3, reader);
					obj = sCSuits3;
				}
				reader.AppendExtensionData(obj);
			}
			// An input with no fields still produces an empty sCSuits with version left at its
			// default.
			if (obj == null)
			{
				AllStarProto.sCSuits sCSuits4 = new AllStarProto.sCSuits();
				ProtoBuf.ProtoReader.NoteObject(sCSuits4, reader);
				obj = sCSuits4;
			}
			return obj;
		}

		/// <summary>
		/// Writes a talk record: id always as field 1, and talk as field 2 only when it is
		/// non-null. For example, id 5 with a null talk gives header 0x08 and varint 0x05, followed
		/// by any extension data. A negative id is encoded as a ten-byte varint.
		/// </summary>
		private static void Write(AllStarProto.sCTalk obj, ProtoBuf.ProtoWriter writer)
		{
			bool flag = obj.GetType() != typeof(AllStarProto.sCTalk);
			if (flag)
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCTalk), obj.GetType());
			}
			int id = obj.id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			string talk = obj.talk;
			if (talk != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(talk, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Mirror of the talk Write: field 1 sets id, field 2 sets talk, and anything else is kept
		/// as extension data.
		/// </summary>
		private static AllStarProto.sCTalk Read(AllStarProto.sCTalk obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						AllStarProto.sCTalk sCTalk = new AllStarProto.sCTalk();
						ProtoBuf.ProtoReader.NoteObject(sCTalk, reader);
						obj = sCTalk;
					}
					obj.id = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCTalk sCTalk2 = new AllStarProto.sCTalk();
						ProtoBuf.ProtoReader.NoteObject(sCTalk2, reader);
						obj = sCTalk2;
					}
					// A null string result leaves the existing talk value in place.
					string text = reader.ReadString();
					if (text != null)
					{
						obj.talk = text;
						continue;
					}
					continue;
				}
				// Field numbers other than 1 and 2 are preserved as extension data on the object.
				if (obj == null)
				{
					AllStarProto.sCTalk sCTalk3 = new AllStarProto.sCTalk();
					ProtoBuf.ProtoReader.NoteObject(sCTalk3, reader);
					obj = sCTalk3;
				}
				reader.AppendExtensionData(obj);
			}
			// An empty message still returns a new sCTalk, so the result is never null.
			if (obj == null)
			{
				AllStarProto.sCTalk sCTalk4 = new AllStarProto.sCTalk();
				ProtoBuf.ProtoReader.NoteObject(sCTalk4, reader);
				obj = sCTalk4;
			}
			return obj;
		}

		/// <summary>
		/// Writes a talk list container in the same layout as the suit list: version as field 1,
		/// then one length-delimited field 2 per entry.
		/// </summary>
		private static void Write(AllStarProto.sCTalks obj, ProtoBuf.ProtoWriter writer)
		{
			bool flag = obj.GetType() != typeof(AllStarProto.sCTalks);
			if (flag)
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCTalks), obj.GetType());
			}
			int num = obj.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			System.Collections.Generic.List<AllStarProto.sCTalk> datas = obj.datas;
			if (datas != null)
			{
				// Entries are written in list order, and the container Read appends them in the
				// order they arrive, so order survives a round trip.
				foreach (AllStarProto.sCTalk sCTalk in datas)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(sCTalk, writer);
					Write(sCTalk, writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a talk list container; field-2 runs are handled the same way as in the suit list
		/// Read.
		/// </summary>
		private static AllStarProto.sCTalks Read(AllStarProto.sCTalks obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						AllStarProto.sCTalks sCTalks = new AllStarProto.sCTalks();
						ProtoBuf.ProtoReader.NoteObject(sCTalks, reader);
						obj = sCTalks;
					}
					obj.version = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCTalks sCTalks2 = new AllStarProto.sCTalks();
						ProtoBuf.ProtoReader.NoteObject(sCTalks2, reader);
						obj = sCTalks2;
					}
					System.Collections.Generic.List<AllStarProto.sCTalk> list = obj.datas;
					if (list == null)
					{
						list = new System.Collections.Generic.List<AllStarProto.sCTalk>();
					}
					// Consecutive field-2 entries are read in one pass, each into a fresh sCTalk
					// because null is passed to Read.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<AllStarProto.sCTalk> list2 = list;
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						AllStarProto.sCTalk item = Read((AllStarProto.sCTalk)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				// Field numbers other than 1 and 2 go to extension data on the container.
				if (obj == null)
				{
					AllStarProto.sCTalks sCTalks3 = new AllStarProto.sCTalks();
					ProtoBuf.ProtoReader.NoteObject(sCTalks3, reader);
					obj = sCTalks3;
				}
				reader.AppendExtensionData(obj);
			}
			// With no fields at all, an empty sCTalks is still returned.
			if (obj == null)
			{
				AllStarProto.sCTalks sCTalks4 = new AllStarProto.sCTalks();
				ProtoBuf.ProtoReader.NoteObject(sCTalks4, reader);
				obj = sCTalks4;
			}
			return obj;
		}

		/// <summary>
		/// Writes a task in field-number order. Id, kind and background (fields 1, 3 and 4) are
		/// always written, even when zero. Model and talkid (fields 5 and 6) are written only when
		/// their Specified flag is set. The strings in fields 7 to 10 and 12, and the nested sStuff
		/// awards in fields 11 and 13, are written only when non-null.
		/// </summary>
		private static void Write(AllStarProto.sCTask obj, ProtoBuf.ProtoWriter writer)
		{
			bool flag = obj.GetType() != typeof(AllStarProto.sCTask);
			if (flag)
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCTask), obj.GetType());
			}
			int id = obj.id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			string name = obj.name;
			if (name != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			int kind = obj.kind;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
			int background = obj.background;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(background, writer);
			// Because of the Specified check, a zero model that was never specified is omitted,
			// while a specified zero is written as header 0x28 followed by 0x00.
			bool modelSpecified = obj.modelSpecified;
			if (modelSpecified)
			{
				int model = obj.model;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(model, writer);
			}
			bool talkidSpecified = obj.talkidSpecified;
			if (talkidSpecified)
			{
				int talkid = obj.talkid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(talkid, writer);
			}
			string question = obj.question;
			if (question != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(question, writer);
			}
			string answer = obj.answer1;
			if (answer != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(answer, writer);
			}
			string answer2 = obj.answer2;
			if (answer2 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(answer2, writer);
			}
			string awardstr = obj.awardstr1;
			if (awardstr != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(awardstr, writer);
			}
			// award1 goes out as field 11 with header byte 0x5A, (11 << 3) | 2, with its length
			// prefix supplied by the sub-item calls.
			AllStarProto.sStuff award = obj.award1;
			bool flag2 = award != null;
			if (flag2)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(award, writer);
				Write(award, writer);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
			}
			string awardstr2 = obj.awardstr2;
			if (awardstr2 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(awardstr2, writer);
			}
			// award2 uses the same pattern under field 13.
			AllStarProto.sStuff award2 = obj.award2;
			bool flag3 = award2 != null;
			if (flag3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoWriter.StartSubItem(award2, writer);
				Write(award2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
			}
			// Extension data kept from a previous Read is appended after field 13.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a task, merging into obj when one is given. Each of the fields 1 to 13 has its own
		/// branch, and other numbers go to extension data.
		/// </summary>
		private static AllStarProto.sCTask Read(AllStarProto.sCTask obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask, reader);
						obj = sCTask;
					}
					obj.id = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask2 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask2, reader);
						obj = sCTask2;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.name = text;
						continue;
					}
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask3 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask3, reader);
						obj = sCTask3;
					}
					obj.kind = reader.ReadInt32();
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask4 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask4, reader);
						obj = sCTask4;
					}
					obj.background = reader.ReadInt32();
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask5 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask5, reader);
						obj = sCTask5;
					}
					// Reading model or talkid also sets its Specified flag, so a later Write emits
					// it again. Without field 5 in the input, modelSpecified keeps whatever value
					// obj already had.
					obj.model = reader.ReadInt32();
					obj.modelSpecified = true;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask6 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask6, reader);
						obj = sCTask6;
					}
					// talkid follows the same rule as model, under field 6.
					obj.talkid = reader.ReadInt32();
					obj.talkidSpecified = true;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask7 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask7, reader);
						obj = sCTask7;
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						obj.question = text2;
						continue;
					}
					continue;
				}
				if (num == 8)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask8 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask8, reader);
						obj = sCTask8;
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						obj.answer1 = text3;
						continue;
					}
					continue;
				}
				if (num == 9)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask9 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask9, reader);
						obj = sCTask9;
					}
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						obj.answer2 = text4;
						continue;
					}
					continue;
				}
				if (num == 10)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask10 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask10, reader);
						obj = sCTask10;
					}
					string text5 = reader.ReadString();
					if (text5 != null)
					{
						obj.awardstr1 = text5;
						continue;
					}
					continue;
				}
				if (num == 11)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask11 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask11, reader);
						obj = sCTask11;
					}
					// award1 is merged into its existing value, with StartSubItem and EndSubItem
					// bounding the nested payload, and is replaced only by a non-null result.
					AllStarProto.sStuff award = obj.award1;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					AllStarProto.sStuff sStuff = Read(award, reader);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
					AllStarProto.sStuff sStuff2 = sStuff;
					if (sStuff2 != null)
					{
						obj.award1 = sStuff2;
						continue;
					}
					continue;
				}
				if (num == 12)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask12 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask12, reader);
						obj = sCTask12;
					}
					string text6 = reader.ReadString();
					if (text6 != null)
					{
						obj.awardstr2 = text6;
						continue;
					}
					continue;
				}
				if (num == 13)
				{
					if (obj == null)
					{
						AllStarProto.sCTask sCTask13 = new AllStarProto.sCTask();
						ProtoBuf.ProtoReader.NoteObject(sCTask13, reader);
						obj = sCTask13;
					}
					// award2 follows the same merge-and-assign pattern under field 13.
					AllStarProto.sStuff award2 = obj.award2;
					ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					AllStarProto.sStuff sStuff3 = Read(award2, reader);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
					AllStarProto.sStuff sStuff4 = sStuff3;
					if (sStuff4 != null)
					{
						obj.award2 = sStuff4;
						continue;
					}
					continue;
				}
				// Unhandled field numbers are stored as extension data, so they survive a later
				// Write.
				if (obj == null)
				{
					AllStarProto.sCTask sCTask14 = new AllStarProto.sCTask();
					ProtoBuf.ProtoReader.NoteObject(sCTask14, reader);
					obj = sCTask14;
				}
				reader.AppendExtensionData(obj);
			}
			// An empty task message still returns a new, registered sCTask.
			if (obj == null)
			{
				AllStarProto.sCTask sCTask15 = new AllStarProto.sCTask();
				ProtoBuf.ProtoReader.NoteObject(sCTask15, reader);
				obj = sCTask15;
			}
			return obj;
		}

		/// <summary>
		/// Writes a task list container: version is always written as field 1, then each task as
		/// its own length-delimited field 2.
		/// </summary>
		private static void Write(AllStarProto.sCTasks obj, ProtoBuf.ProtoWriter writer)
		{
			bool flag = obj.GetType() != typeof(AllStarProto.sCTasks);
			if (flag)
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCTasks), obj.GetType());
			}
			int num = obj.version;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			System.Collections.Generic.List<AllStarProto.sCTask> datas = obj.datas;
			if (datas != null)
			{
				// Each task is wrapped in its own sub-item, so its nested awards stay inside that
				// task's length-delimited bytes.
				foreach (AllStarProto.sCTask sCTask in datas)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(sCTask, writer);
					Write(sCTask, writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			// Container-level unknown fields are written last.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a task list container in the same way as the suit and talk lists.
		/// </summary>
		private static AllStarProto.sCTasks Read(AllStarProto.sCTasks obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						AllStarProto.sCTasks sCTasks = new AllStarProto.sCTasks();
						ProtoBuf.ProtoReader.NoteObject(sCTasks, reader);
						obj = sCTasks;
					}
					obj.version = reader.ReadInt32();
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						AllStarProto.sCTasks sCTasks2 = new AllStarProto.sCTasks();
						ProtoBuf.ProtoReader.NoteObject(sCTasks2, reader);
						obj = sCTasks2;
					}
					System.Collections.Generic.List<AllStarProto.sCTask> list = obj.datas;
					if (list == null)
					{
						list = new System.Collections.Generic.List<AllStarProto.sCTask>();
					}
					// A run of consecutive field-2 headers is read in one pass. Each entry is read
					// from null, so tasks never share an instance.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<AllStarProto.sCTask> list2 = list;
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						AllStarProto.sCTask item = Read((AllStarProto.sCTask)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (obj == null)
				{
					AllStarProto.sCTasks sCTasks3 = new AllStarProto.sCTasks();
					ProtoBuf.ProtoReader.NoteObject(sCTasks3, reader);
					obj = sCTasks3;
				}
				// Field numbers other than 1 and 2 are kept as extension data on the container.
				reader.AppendExtensionData(obj);
			}
			// An input with no fields still returns an empty sCTasks.
			if (obj == null)
			{
				AllStarProto.sCTasks sCTasks4 = new AllStarProto.sCTasks();
				ProtoBuf.ProtoReader.NoteObject(sCTasks4, reader);
				obj = sCTasks4;
			}
			return obj;
		}
	}
}
