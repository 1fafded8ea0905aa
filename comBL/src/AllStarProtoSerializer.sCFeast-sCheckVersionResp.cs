/*
 * Converts several AllStarProto message types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of the partial AllStarProtoSerializer type
 * model. Each Write overload first checks that the object is exactly its declared type. It then
 * emits the known fields in ascending field-number order and finishes by re-emitting any stored
 * extension data. Each Read overload loops over field headers until the reader reports the end of
 * the current message, dispatching on the field number, creating the target object when first
 * needed and routing unknown fields into extension data. Nested and repeated message fields
 * recurse into other overloads between StartSubItem and EndSubItem, so sCGames hands each element
 * to the sCGame overloads and sCFeasts to the sCFeast reader.
 */
namespace com.BL
{
    public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Rebuilds an sCFeast from the reader's current message. It merges into obj when the
        /// caller passes one and otherwise creates the object when first needed; its fields use
        /// numbers 10 through 19 on the wire, not 1 upward. The result is always non-null, even for
        /// an empty message, because every path through the loop and the tail after it creates the
        /// object before use.
        /// </summary>
        private static AllStarProto.sCFeast Read(AllStarProto.sCFeast obj, ProtoBuf.ProtoReader reader)
        {
            int tag;
            // ReadFieldHeader returns the field number of the next header, or 0 at the end of the
            // message or of the enclosing sub-item, which ends the loop; each matched tag ends
            // with continue, so exactly one branch handles a header.
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                {
                    if (tag == 10)
                    {
                        // The object is created on the first field rather than up front so that a
                        // caller-supplied instance is reused; NoteObject registers the new
                        // instance with the reader before any field is set on it.
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadInt32 decodes the varint value that follows the header; tag 10 with
                        // Variant wire type arrives as the header byte 0x50, that is (10 << 3) |
                        // 0.
                        var number = reader.ReadInt32();
                        obj.kind = number;
                        // Setting kindSpecified marks the value as present, so a kind of 0 read
                        // from the wire is still recorded as explicitly given.
                        obj.kindSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 11)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        // A null string leaves the current name as it was; no Specified flag is
                        // set for tag 11.
                        if (text != null)
                            obj.name = text;
                        continue;
                    }
                }
                {
                    if (tag == 12)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.done = number;
                        obj.doneSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 13)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.month = number;
                        obj.monthSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 14)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.day = number;
                        obj.daySpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 15)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.awardstr = text;
                        // The flag is set after the null check, so awardstrSpecified becomes true
                        // even when awardstr keeps its earlier value.
                        obj.awardstrSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 16)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current award is handed to the matching Read overload as the merge
                        // target, so a second occurrence of tag 16 adds to the existing nested
                        // object instead of starting a new one.
                        var existing = obj.award;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested loop's ReadFieldHeader returns 0 at the end of the
                        // award; EndSubItem must follow with the same token to restore the outer
                        // limit.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var item = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var result = item;
                        // Only a non-null result replaces award, so the nested read never clears
                        // the field.
                        if ((object)result != null)
                            obj.award = result;
                        continue;
                    }
                }
                {
                    if (tag == 17)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // desc, like awardstr and icon, is stored only when the string is
                        // non-null, while its Specified flag is set either way.
                        var text = reader.ReadString();
                        if (text != null)
                            obj.desc = text;
                        obj.descSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 18)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.trip = number;
                        obj.tripSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 19)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeast();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.icon = text;
                        obj.iconSpecified = true;
                        continue;
                    }
                }
                // Any tag not matched above, such as a field number below 10 or above 19, reaches
                // here; the object must exist first because the extension data is attached to it.
                if ((object)obj == null)
                {
                    var created = new AllStarProto.sCFeast();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // AppendExtensionData consumes the whole unknown field, whatever its wire type,
                // and keeps it on obj, so the next ReadFieldHeader starts at the following header
                // and a later Write can emit the field again.
                reader.AppendExtensionData(obj);
            }
            // A message with no headers at all skips the loop entirely, so this creates the
            // default instance that is returned; a caller-supplied obj is returned unchanged in
            // that case.
            if ((object)obj == null)
            {
                var created = new AllStarProto.sCFeast();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes an sCFeasts as field 1, the version, followed by one length-delimited field 2 for
        /// each element of datas. obj must be non-null because GetType is called on it first.
        /// </summary>
        private static void Write(AllStarProto.sCFeasts obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact sCFeasts type is accepted; a derived instance makes
            // ThrowUnexpectedSubtype throw instead of being written with this layout.
            if ((object)obj.GetType() != typeof(AllStarProto.sCFeasts))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCFeasts), obj.GetType());
            {
                var tmp = obj.version;
                // version has no Specified flag and is written unconditionally, so a version of 0
                // still produces the two bytes 0x08 0x00 on the wire.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                var tmp = obj.datas;
                // A null datas writes nothing for field 2.
                if (tmp != null)
                {
                    {
                        var list = tmp;
                        foreach (var item in list)
                        {
                            // Each element gets its own header, field 2 with wire type String,
                            // byte 0x12 from (2 << 3) | 2, followed by the length prefix that
                            // StartSubItem and EndSubItem produce around the nested Write.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                            // Recurses into the Write overload for the element type, which writes
                            // that element's fields inside the sub-item.
                            Write(item, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            // Fields read earlier with unknown numbers and stored as extension data are appended
            // last, after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sCFeasts, merging into obj if one is given. For the same reason as in the
        /// sCFeast reader, it always returns a non-null instance.
        /// </summary>
        private static AllStarProto.sCFeasts Read(AllStarProto.sCFeasts obj, ProtoBuf.ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                {
                    if (tag == 1)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeasts();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        // A repeated tag 1 overwrites the version, so the last value on the wire
                        // wins.
                        obj.version = number;
                        continue;
                    }
                }
                {
                    if (tag == 2)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCFeasts();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.datas;
                        if (list == null)
                            list = new System.Collections.Generic.List<AllStarProto.sCFeast>();
                        // The field number is remembered so that TryReadFieldHeader consumes the
                        // next header only when it repeats field 2; a header for any other field
                        // is left for the outer while loop.
                        var field = reader.FieldNumber;
                        do
                        {
                            var target = list;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element starts from null, so every occurrence of field 2 yields
                            // a fresh sCFeast rather than merging into an earlier one; three
                            // consecutive field-2 entries run the do loop three times and add
                            // three objects.
                            var item = Read((AllStarProto.sCFeast)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                // Tags other than 1 and 2 are kept as extension data on the object, which is
                // created first if needed.
                if ((object)obj == null)
                {
                    var created = new AllStarProto.sCFeasts();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((object)obj == null)
            {
                var created = new AllStarProto.sCFeasts();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the sCGame fields in ascending number order, 1 to 18. Fields 1, 3 and 4 are
        /// always written. Flagged fields need a true Specified flag, and flagged strings also need
        /// a non-null value. Fields without a flag (2, 6, 9, 11, 13, 14, 15) are written whenever
        /// they are non-null.
        /// </summary>
        private static void Write(AllStarProto.sCGame obj, ProtoBuf.ProtoWriter writer)
        {
            // A subclass of sCGame is rejected with ThrowUnexpectedSubtype, as in the other
            // writers.
            if ((object)obj.GetType() != typeof(AllStarProto.sCGame))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCGame), obj.GetType());
            {
                var tmp = obj.id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                var tmp = obj.name;
                // name is written only when non-null; an empty string is still written, as a
                // header followed by a length of 0.
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                var tmp = obj.lv;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                var tmp = obj.exp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            // trystr needs both conditions: trystrSpecified must be true and the value must be
            // non-null.
            if (obj.trystrSpecified)
            {
                var tmp = obj.trystr;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                // @try escapes the C# keyword; the nested object is written as a length-delimited
                // field 6 through the Write overload for its type.
                var tmp = obj.@try;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                        Write(tmp, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // cd is written whenever cdSpecified is set, including a value of 0.
            if (obj.cdSpecified)
            {
                var tmp = obj.cd;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            if (obj.awardstrSpecified)
            {
                var tmp = obj.awardstr;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                // award follows the same nested-message pattern as @try, under field 9.
                var tmp = obj.award;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                        Write(tmp, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            if (obj.expsstrSpecified)
            {
                var tmp = obj.expsstr;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                // exps is written unpacked: each integer gets its own field-11 header with Variant
                // wire type, byte 0x58, so a list of 5 and 7 becomes 0x58 0x05 0x58 0x07.
                var tmp = obj.exps;
                if (tmp != null)
                {
                    {
                        var list = tmp;
                        foreach (var item in list)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                            ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                        }
                    }
                }
            }
            if (obj.awardsstrSpecified)
            {
                var tmp = obj.awardsstr;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                var tmp = obj.awards;
                if (tmp != null)
                {
                    {
                        var list = tmp;
                        // Each element of awards becomes its own length-delimited field 13, in
                        // list order; a null awards list writes nothing for field 13.
                        foreach (var item in list)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                            Write(item, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            {
                // icon and desc have no Specified flag on sCGame, so the null check alone decides
                // whether fields 14 and 15 appear.
                var tmp = obj.icon;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            {
                var tmp = obj.desc;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            // Field numbers of 16 or more make the header need two varint bytes; field 16 with
            // Variant wire type is 128, encoded as 0x80 0x01.
            if (obj.awardexpSpecified)
            {
                var tmp = obj.awardexp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            if (obj.goldrateSpecified)
            {
                var tmp = obj.goldrate;
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            if (obj.exprateSpecified)
            {
                var tmp = obj.exprate;
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sCGame by field numbers 1 to 18, matching the writer above. Repeated fields 11
        /// and 13 accumulate elements, nested fields 6 and 9 merge into any existing object, and
        /// scalar fields keep the last value seen. It never returns null.
        /// </summary>
        private static AllStarProto.sCGame Read(AllStarProto.sCGame obj, ProtoBuf.ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                {
                    if (tag == 1)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.id = number;
                        continue;
                    }
                }
                {
                    if (tag == 2)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.name = text;
                        continue;
                    }
                }
                {
                    if (tag == 3)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.lv = number;
                        continue;
                    }
                }
                {
                    if (tag == 4)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.exp = number;
                        continue;
                    }
                }
                {
                    if (tag == 5)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.trystr = text;
                        obj.trystrSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 6)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The existing try object, if any, is the merge target, so a second field
                        // 6 on the wire adds to it rather than replacing it.
                        var existing = obj.@try;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var item = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var result = item;
                        if ((object)result != null)
                            obj.@try = result;
                        continue;
                    }
                }
                {
                    if (tag == 7)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.cd = number;
                        obj.cdSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 8)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.awardstr = text;
                        obj.awardstrSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 9)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var existing = obj.award;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var item = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var result = item;
                        if ((object)result != null)
                            obj.award = result;
                        continue;
                    }
                }
                {
                    if (tag == 10)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.expsstr = text;
                        obj.expsstrSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 11)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.exps;
                        if (list == null)
                            list = new System.Collections.Generic.List<System.Int32>();
                        // Field 11 may arrive unpacked, as one Variant header per integer like the
                        // writer emits, or packed, as one String-typed header whose
                        // length-prefixed payload holds consecutive varints; the wire type of the
                        // current header picks the branch.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            var field = reader.FieldNumber;
                            // Unpacked form: the do loop reads the current value, then keeps going
                            // while the next header is again field 11.
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // Packed form: for the bytes 0x5A 0x02 0x05 0x07, StartSubItem takes
                            // the length 2, HasSubValue stays true while bytes remain so 5 and
                            // then 7 are added, and EndSubItem restores the outer limit.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                list.Add(reader.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                }
                {
                    if (tag == 12)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.awardsstr = text;
                        obj.awardsstrSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 13)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.awards;
                        if (list == null)
                            list = new System.Collections.Generic.List<AllStarProto.sStuff>();
                        var field = reader.FieldNumber;
                        do
                        {
                            var target = list;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each occurrence of field 13 is decoded into a new sStuff, starting
                            // from null, and added in wire order.
                            var item = Read((AllStarProto.sStuff)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                {
                    if (tag == 14)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // icon here and desc below set no Specified flag; a null string leaves the
                        // current value as it was.
                        var text = reader.ReadString();
                        if (text != null)
                            obj.icon = text;
                        continue;
                    }
                }
                {
                    if (tag == 15)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.desc = text;
                        continue;
                    }
                }
                {
                    if (tag == 16)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.awardexp = number;
                        obj.awardexpSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 17)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.goldrate = number;
                        obj.goldrateSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 18)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGame();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.exprate = number;
                        obj.exprateSpecified = true;
                        continue;
                    }
                }
                // Tags outside 1 to 18 end up here and are kept as extension data, so Write can
                // emit them again.
                if ((object)obj == null)
                {
                    var created = new AllStarProto.sCGame();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((object)obj == null)
            {
                var created = new AllStarProto.sCGame();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Same layout as the sCFeasts writer: version as field 1 always, then each element of
        /// datas as a length-delimited field 2, written by the sCGame overload above.
        /// </summary>
        private static void Write(AllStarProto.sCGames obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)obj.GetType() != typeof(AllStarProto.sCGames))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCGames), obj.GetType());
            {
                var tmp = obj.version;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                var tmp = obj.datas;
                if (tmp != null)
                {
                    {
                        var list = tmp;
                        foreach (var item in list)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                            Write(item, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sCGames container, with each field-2 entry decoded by the sCGame reader above.
        /// </summary>
        private static AllStarProto.sCGames Read(AllStarProto.sCGames obj, ProtoBuf.ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                {
                    if (tag == 1)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGames();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var number = reader.ReadInt32();
                        obj.version = number;
                        continue;
                    }
                }
                {
                    if (tag == 2)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCGames();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // As in the sCFeasts reader, consecutive field-2 headers are consumed in
                        // one do-while pass through TryReadFieldHeader.
                        var list = obj.datas;
                        if (list == null)
                            list = new System.Collections.Generic.List<AllStarProto.sCGame>();
                        var field = reader.FieldNumber;
                        do
                        {
                            var target = list;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null rather than an existing element means that element
                            // fields are never merged across entries.
                            var item = Read((AllStarProto.sCGame)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                if ((object)obj == null)
                {
                    var created = new AllStarProto.sCGames();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((object)obj == null)
            {
                var created = new AllStarProto.sCGames();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the version-check request. All three fields are optional and guarded by their
        /// Specified flags, so a request with no flag set writes only its extension data.
        /// </summary>
        private static void Write(AllStarProto.sCheckVersionReq obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)obj.GetType() != typeof(AllStarProto.sCheckVersionReq))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCheckVersionReq), obj.GetType());
            if (obj.versionSpecified)
            {
                var tmp = obj.version;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // version here is a 64-bit integer, written with WriteInt64 and read back with
                // ReadInt64, unlike the 32-bit version fields of the container types.
                ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
            }
            if (obj.osSpecified)
            {
                var tmp = obj.os;
                // os, and channel below, need both their flag and a non-null value to be written.
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            if (obj.channelSpecified)
            {
                var tmp = obj.channel;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the version-check request. Each recognised tag stores its value and sets its
        /// Specified flag, and the method always returns a non-null instance.
        /// </summary>
        private static AllStarProto.sCheckVersionReq Read(AllStarProto.sCheckVersionReq obj, ProtoBuf.ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                {
                    if (tag == 1)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCheckVersionReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Both 32-bit and 64-bit integers use varint encoding, so a non-negative
                        // value decodes to the same number whichever width wrote it.
                        var number = reader.ReadInt64();
                        obj.version = number;
                        obj.versionSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 2)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCheckVersionReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.os = text;
                        obj.osSpecified = true;
                        continue;
                    }
                }
                {
                    if (tag == 3)
                    {
                        if ((object)obj == null)
                        {
                            var created = new AllStarProto.sCheckVersionReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var text = reader.ReadString();
                        if (text != null)
                            obj.channel = text;
                        obj.channelSpecified = true;
                        continue;
                    }
                }
                // Tags other than 1, 2 and 3 are stored as extension data.
                if ((object)obj == null)
                {
                    var created = new AllStarProto.sCheckVersionReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((object)obj == null)
            {
                var created = new AllStarProto.sCheckVersionReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the version-check response. Every field is optional and guarded by its Specified
        /// flag, and an unset flag leaves its field out entirely.
        /// </summary>
        private static void Write(AllStarProto.sCheckVersionResp obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)obj.GetType() != typeof(AllStarProto.sCheckVersionResp))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sCheckVersionResp), obj.GetType());
            if (obj.isUpdateSpecified)
            {
                var tmp = obj.isUpdate;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // WriteBoolean encodes true as varint 1 and false as 0, so with isUpdateSpecified
                // set and isUpdate false the output is 0x08 0x00.
                ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
            }
            // url is written only when urlSpecified is true and url is non-null.
            if (obj.urlSpecified)
            {
                var tmp = obj.url;
                if (tmp != null)
                {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                    }
                }
            }
            if (obj.sizeSpecified)
            {
                var tmp = obj.size;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // size is a 32-bit integer written as a varint under field 3, whose header byte is
                // 0x18.
                ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
            }
            // Extension data comes last, after fields 1 to 3.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
