/*
 * Reads and writes several AllStarProto message types in protobuf format using the protobuf-net
 * reader and writer. Each Read method loops over field headers and creates its instance only when
 * the first field arrives or the input ends, registering it with NoteObject. It then sets the
 * matching member and any Specified flag, and sends unrecognised fields to extension data. Each
 * Write method rejects subclasses, writes known fields in field-number order, skips null
 * references and unspecified optionals, and then appends the stored extension data. List messages
 * write each element as its own length-prefixed sub-item and read back consecutive entries of the
 * same field.
 */
namespace com.BL {
  public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The value argument is either an existing instance to merge into or null, in which case one
    /// is created lazily. Input with field 1 true and field 3 equal to 1024 gives isUpdate true and
    /// size 1024, with both flags set, while url and urlSpecified keep whatever they held before.
    /// </summary>
    private static global::AllStarProto.sCheckVersionResp Read(global::AllStarProto.sCheckVersionResp value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
      		case 1:
                // Registers the new instance with the reader through NoteObject before any field
                // is stored in it. The same guard is repeated in every branch so that the instance
                // exists no matter which field comes first.
                if(value == null) { global::AllStarProto.sCheckVersionResp val4 = new global::AllStarProto.sCheckVersionResp(); global::ProtoBuf.ProtoReader.NoteObject(val4, source); value = val4; }
				bool val0 = source.ReadBoolean();
				value.isUpdate = val0;
				// Records that field 1 was present, so an explicit false can be told apart from a
				// field that never appeared.
				value.isUpdateSpecified = true;
				continue;
      		case 2:
                if(value == null) { global::AllStarProto.sCheckVersionResp val4 = new global::AllStarProto.sCheckVersionResp(); global::ProtoBuf.ProtoReader.NoteObject(val4, source); value = val4; }
				string val1 = source.ReadString();
				// If ReadString yields null, the earlier url is kept, but urlSpecified is still
				// set to true.
				if((val1 != null)) { value.url = val1; }
				value.urlSpecified = true;
				continue;
      		case 3:
                if(value == null) { global::AllStarProto.sCheckVersionResp val4 = new global::AllStarProto.sCheckVersionResp(); global::ProtoBuf.ProtoReader.NoteObject(val4, source); value = val4; }
				int val2 = source.ReadInt32();
				value.size = val2;
				value.sizeSpecified = true;
				// Each known case ends with continue, so the code after the switch runs only for
				// field numbers other than 1, 2 and 3.
				continue;
            }
                if(value == null) { global::AllStarProto.sCheckVersionResp val4 = new global::AllStarProto.sCheckVersionResp(); global::ProtoBuf.ProtoReader.NoteObject(val4, source); value = val4; }
                // Stores the unknown field as extension data on the instance, so that
                // AppendExtensionData in a Write method can emit it again.
                source.AppendExtensionData(value);
        }
                // Input with no fields at all still returns a new default instance rather than
                // null.
                if(value == null) { global::AllStarProto.sCheckVersionResp val4 = new global::AllStarProto.sCheckVersionResp(); global::ProtoBuf.ProtoReader.NoteObject(val4, source); value = val4; }
        return value;
    }

    /// <summary>
    /// Serialises sCmisc: field 1 is a varint id and field 2 is an optional string.
    /// </summary>
    private static void Write(global::AllStarProto.sCmisc a, global::ProtoBuf.ProtoWriter b)
    {
        // The check uses the exact type, so a derived instance throws instead of being written as
        // the base type without its extra members.
        if((object)a.GetType() != (object)typeof(global::AllStarProto.sCmisc)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCmisc), a.GetType()); }
        int val0 = (int)a.id;
        // The id is written even when it is zero, because no Specified flag guards it. An id of 5
        // encodes as tag byte 8 (field 1 shifted left three bits, wire type 0) followed by byte 5.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, b);
        string val1 = a.value;
        // A null value leaves field 2 out entirely, so a reader sees the field as absent.
        if (((object) val1 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val1, b);
        }
        // Extension data appended after the known fields lets unrecognised fields from an earlier
        // read survive a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Mirrors Write(sCmisc). This type has no Specified flags, so presence of a field is not
    /// recorded.
    /// </summary>
    private static global::AllStarProto.sCmisc Read(global::AllStarProto.sCmisc a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if((object)(a) == null) { global::AllStarProto.sCmisc val4 = new global::AllStarProto.sCmisc(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    int val0 = b.ReadInt32();
                    a.id = val0;
                    continue;
                case 2:
                    if((object)(a) == null) { global::AllStarProto.sCmisc val4 = new global::AllStarProto.sCmisc(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    string val1 = b.ReadString();
                    // A null string from the reader leaves any existing value in place.
                    if((object)(val1) != null) { a.value = val1; }
                    continue;
                // Break leaves only the switch, and the while loop goes on to the next header.
                default:
                    if((object)(a) == null) { global::AllStarProto.sCmisc val4 = new global::AllStarProto.sCmisc(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // Ensures an empty message still produces an instance.
        if((object)(a) == null) { global::AllStarProto.sCmisc val4 = new global::AllStarProto.sCmisc(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
        return a;
    }


    /// <summary>
    /// Serialises sCmiscs: a varint version as field 1, then every element of datas as a separate
    /// field 2 entry.
    /// </summary>
    private static void Write(global::AllStarProto.sCmiscs a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AllStarProto.sCmiscs)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCmiscs), a.GetType()); }
        int val0 = (int)a.version;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, b);
        global::System.Collections.Generic.List<global::AllStarProto.sCmisc> val1 = a.datas;
        // A null datas list writes no field 2 entries, which reads back the same as an empty list.
        if (((object) val1 != null))
        {
            global::System.Collections.Generic.List<global::AllStarProto.sCmisc>.Enumerator en = val1.GetEnumerator();
            while (en.MoveNext())
            {global::AllStarProto.sCmisc val2 = en.Current;
                // The repeated field is not packed, so each element gets its own header. A list of
                // three elements produces three field-2 entries in a row.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem enclose the nested message so that its length prefix
                // can be written. The token must be passed to the matching EndSubItem.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
                Write(val2, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads sCmiscs. Field 2 elements are read in runs and added to a working list.
    /// </summary>
    private static global::AllStarProto.sCmiscs Read(global::AllStarProto.sCmiscs a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if((object)(a) == null) { global::AllStarProto.sCmiscs val4 = new global::AllStarProto.sCmiscs(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    int val0 = b.ReadInt32();
                    a.version = val0;
                    continue;
                case 2:
                    if((object)(a) == null) { global::AllStarProto.sCmiscs val4 = new global::AllStarProto.sCmiscs(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    global::System.Collections.Generic.List<global::AllStarProto.sCmisc> val1 = a.datas;
                    // When datas is null, a new local list is used to collect this run of
                    // elements.
                    if((val1 == null))
                    { val1 = new global::System.Collections.Generic.List<global::AllStarProto.sCmisc>(); }
                    {
                        // Captures the current field number, 2, so the loop below goes on only
                        // while the next header repeats it.
                        int valref0 = b.FieldNumber;
                        // Headers for fields 2, 2 and 1 read two elements. TryReadFieldHeader then
                        // refuses field 1 and leaves it for the outer loop to handle.
                        do {
                            global::System.Collections.Generic.List<global::AllStarProto.sCmisc> share1 = val1;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            // Passing null makes Read(sCmisc) build a fresh instance for each
                            // element instead of merging into an earlier one.
                            global::AllStarProto.sCmisc val2 = Read((global::AllStarProto.sCmisc)null, b);
                            // EndSubItem must pair with the token from StartSubItem. It restores
                            // the reader to the outer message's bounds.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            share1.Add(val2);
                        } while (b.TryReadFieldHeader(valref0));
                    }
                    continue;
                default:
                    if((object)(a) == null) { global::AllStarProto.sCmiscs val4 = new global::AllStarProto.sCmiscs(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)(a) == null) { global::AllStarProto.sCmiscs val4 = new global::AllStarProto.sCmiscs(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
        return a;
    }


    /// <summary>
    /// Serialises sCName. Each of the three string fields is written only when its Specified flag
    /// is true and the string is not null, so either a cleared flag or a null string leaves the
    /// field out.
    /// </summary>
    private static void Write(global::AllStarProto.sCName a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AllStarProto.sCName)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCName), a.GetType()); }
        if((bool)(a.nameSpecified))
        {
            string val0 = a.name;
            if (((object) val0 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(val0, b);
            }
        }
        if((bool)(a.maleSpecified))
        {
            string val1 = a.male;
            if (((object) val1 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(val1, b);
            }
        }
        if((bool)(a.femaleSpecified))
        {
            string val2 = a.female;
            if (((object) val2 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(val2, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads sCName and sets the Specified flag for every field that appears, including when
    /// ReadString returns null and the old string is kept.
    /// </summary>
    private static global::AllStarProto.sCName Read(global::AllStarProto.sCName a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if((object)(a) == null) { global::AllStarProto.sCName val6 = new global::AllStarProto.sCName(); global::ProtoBuf.ProtoReader.NoteObject(val6, b); a = val6; }
                    string val0 = b.ReadString();
                    if((val0 != null)) { a.name = val0; }
                    a.nameSpecified = true;
                    continue;
                case 2:
                    if((object)(a) == null) { global::AllStarProto.sCName val6 = new global::AllStarProto.sCName(); global::ProtoBuf.ProtoReader.NoteObject(val6, b); a = val6; }
                    string val1 = b.ReadString();
                    if((val1 != null)) { a.male = val1; }
                    a.maleSpecified = true;
                    continue;
                case 3:
                    if((object)(a) == null) { global::AllStarProto.sCName val6 = new global::AllStarProto.sCName(); global::ProtoBuf.ProtoReader.NoteObject(val6, b); a = val6; }
                    string val2 = b.ReadString();
                    if((val2 != null)) { a.female = val2; }
                    a.femaleSpecified = true;
                    continue;
                // Unknown fields go to extension data, just as in the other Read methods.
                default:
                    if((object)(a) == null) { global::AllStarProto.sCName val6 = new global::AllStarProto.sCName(); global::ProtoBuf.ProtoReader.NoteObject(val6, b); a = val6; }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)(a) == null) { global::AllStarProto.sCName val6 = new global::AllStarProto.sCName(); global::ProtoBuf.ProtoReader.NoteObject(val6, b); a = val6; }
        return a;
    }


    /// <summary>
    /// Same layout as Write(sCmiscs): a varint version as field 1, then each sCName in datas as its
    /// own length-prefixed field 2.
    /// </summary>
    private static void Write(global::AllStarProto.sCNames a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AllStarProto.sCNames)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCNames), a.GetType()); }
        int val0 = (int)a.version;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, b);
        global::System.Collections.Generic.List<global::AllStarProto.sCName> val1 = a.datas;
        if (((object) val1 != null))
        {
            global::System.Collections.Generic.List<global::AllStarProto.sCName>.Enumerator en = val1.GetEnumerator();
            while (en.MoveNext())
            {global::AllStarProto.sCName val2 = en.Current;
                // Every element is written through Write(sCName), so an element's own Specified
                // flags decide which of its fields appear inside the sub-item.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
                Write(val2, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Same structure as Read(sCmiscs), reading runs of consecutive field 2 entries into the
    /// working list.
    /// </summary>
    private static global::AllStarProto.sCNames Read(global::AllStarProto.sCNames a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if((object)(a) == null) { global::AllStarProto.sCNames val4 = new global::AllStarProto.sCNames(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    int val0 = b.ReadInt32();
                    a.version = val0;
                    continue;
                case 2:
                    if((object)(a) == null) { global::AllStarProto.sCNames val4 = new global::AllStarProto.sCNames(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    global::System.Collections.Generic.List<global::AllStarProto.sCName> val1 = a.datas;
                    if((val1 == null))
                    { val1 = new global::System.Collections.Generic.List<global::AllStarProto.sCName>(); }
                    {
                        int valref0 = b.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::AllStarProto.sCName> share1 = val1;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            // A null first argument means each element becomes a new sCName built
                            // by Read(sCName).
                            global::AllStarProto.sCName val2 = Read((global::AllStarProto.sCName)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            share1.Add(val2);
                        } while (b.TryReadFieldHeader(valref0));
                    }
                    continue;
                default:
                    if((object)(a) == null) { global::AllStarProto.sCNames val4 = new global::AllStarProto.sCNames(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if((object)(a) == null) { global::AllStarProto.sCNames val4 = new global::AllStarProto.sCNames(); global::ProtoBuf.ProtoReader.NoteObject(val4, b); a = val4; }
        return a;
    }


    /// <summary>
    /// Serialises sCNotice as fields 1 to 31 in ascending order. Integer and boolean fields are
    /// written every time, strings and nested messages only when not null, and patent only when
    /// patentSpecified is true.
    /// </summary>
    private static void Write(global::AllStarProto.sCNotice a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AllStarProto.sCNotice)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCNotice), a.GetType()); }
        // The id is written as field 1 even when it is zero.
        int val0 = (int)a.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, b);
        string val1 = a.name;
        if (((object) val1 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val1, b);
        }
        int val2 = (int)a.kind;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
        string val3 = a.icon;
        if (((object) val3 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val3, b);
        }
        string val4 = a.info;
        if (((object) val4 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val4, b);
        }
        string val5 = a.brief;
        if (((object) val5 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val5, b);
        }
        string val6 = a.desc;
        if (((object) val6 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val6, b);
        }
        string val7 = a.needskill;
        if (((object) val7 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val7, b);
        }
        string val8 = a.trystr;
        if (((object) val8 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val8, b);
        }
        // The nested sTry is written as a length-prefixed field 10 through the sTry overload of
        // Write. The same pattern is used for recommend at field 14.
        global::AllStarProto.sTry val9 = a.@try;
        if((object)(val9) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(val9, b);
            Write(val9, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token0, b);
        }
        string val10 = a.stuffstr;
        if (((object) val10 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val10, b);
        }
        // The nested sStuff goes out as field 12 in the same sub-item form. Field 24 reuses this
        // for award.
        global::AllStarProto.sStuff val11 = a.stuff;
        if((object)(val11) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(val11, b);
            Write(val11, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, b);
        }
        string val12 = a.recommendstr;
        if (((object) val12 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val12, b);
        }
        global::AllStarProto.sTry val13 = a.recommend;
        if((object)(val13) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(val13, b);
            Write(val13, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token2, b);
        }
        // Fields 15 to 22 are unconditional varints. Negative values are encoded as ten-byte
        // varints by WriteInt32.
        int val14 = (int)a.energy;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val14, b);
        int val15 = (int)a.lv0;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val15, b);
        int val16 = (int)a.lv9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val16, b);
        int val17 = (int)a.freeweight;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val17, b);
        int val18 = (int)a.payweight;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val18, b);
        int val19 = (int)a.freeweight9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val19, b);
        int val20 = (int)a.payweight9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val20, b);
        int val21 = (int)a.recordtime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val21, b);
        string val22 = a.awardstr;
        if (((object) val22 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(val22, b);
        }
        global::AllStarProto.sStuff val23 = a.award;
        if((object)(val23) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(val23, b);
            Write(val23, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token3, b);
        }
        int val24 = (int)a.grade;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val24, b);
        int val25 = (int)a.opus;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val25, b);
        int val26 = (int)a.receivesid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val26, b);
        int val27 = (int)a.recordsid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val27, b);
        int val28 = (int)a.finishsid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val28, b);
        // The boolean is written as a varint, 1 for true and 0 for false, and is emitted even when
        // false.
        bool val29 = (bool)a.mainstory;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteBoolean(val29, b);
        // Patent is the only sCNotice field gated by a Specified flag. With the flag cleared,
        // field 31 is left out completely.
        if((bool)(a.patentSpecified))
        {
            int val30 = (int)a.patent;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(val30, b);
        }
        // Extension data is appended last, after field 31.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
  }
}
