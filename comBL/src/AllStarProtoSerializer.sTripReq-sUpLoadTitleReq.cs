/*
 * Converts game request and response messages to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read per
 * message type. Each Write rejects subclasses, emits known fields in ascending field-number order,
 * recurses into the overload for a nested message inside a length-prefixed sub-item, and ends by
 * replaying unknown fields kept from an earlier read. Each Read loops over field headers until the
 * reader signals the end of the current message, builds its target object only when first needed,
 * and never returns null. Optional scalars are paired with Specified flags that Write consults and
 * Read sets, so whether a field was present survives a round trip separately from its value.
 */
namespace com.BL {
    
    
    public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Writes cid as field 1 and num as field 2, both without any presence check, so zero
        /// values still cost bytes on the wire: cid = 0 gives key 0x08 then 0x00, and num = 5 gives
        /// 0x10 0x05.
        /// </summary>
        private static void Write(AllStarProto.sTripReq obj, ProtoBuf.ProtoWriter writer) {
            // Compares the runtime type exactly rather than with an is-check; an instance of a
            // subclass makes ThrowUnexpectedSubtype throw before any bytes for this message are
            // written.
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sTripReq)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sTripReq), obj.GetType());
            }
            int cidValue = default(int);
            cidValue = obj.cid;
            // Int32 goes out as a plain sign-extended varint rather than zigzag, so a small
            // positive cid such as 3 takes one byte while a negative one such as -1 takes ten.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(cidValue, writer);
            int numValue = default(int);
            numValue = obj.num;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(numValue, writer);
            // Re-emits fields that an earlier Read could not map and stored on obj through
            // AppendExtensionData, so data from a newer schema passes through this message
            // unchanged; it runs after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Fills obj, or a new sTripReq when obj is null, from the current message; fields missing
        /// from the stream keep whatever value the instance already holds, so passing an existing
        /// object merges the stream into it.
        /// </summary>
        private static AllStarProto.sTripReq Read(AllStarProto.sTripReq obj, ProtoBuf.ProtoReader reader) {
            int field = default(int);
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop; any positive result is the field number, and when the same
            // scalar field appears twice the later value overwrites the earlier one.
            for (; ((field = reader.ReadFieldHeader()) > 0); ) {
                switch (field) {
                    case 1:
                        // The object is created lazily on the first field seen, and NoteObject
                        // registers it with the reader immediately, before its value is stored.
                        if ((obj == null)) {
                            AllStarProto.sTripReq created = default(AllStarProto.sTripReq);
                            created = new AllStarProto.sTripReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int cidValue = default(int);
                        // ReadInt32 reads the varint and truncates it to 32 bits, matching the
                        // sign-extended form Write produces, so a ten-byte -1 comes back as -1.
                        cidValue = reader.ReadInt32();
                        obj.cid = cidValue;
                        break;
                    // Same lazy-creation step as case 1; whichever field arrives first creates the
                    // object, so the order of fields 1 and 2 in the stream does not matter.
                    case 2:
                        if ((obj == null)) {
                            AllStarProto.sTripReq created = default(AllStarProto.sTripReq);
                            created = new AllStarProto.sTripReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int numValue = default(int);
                        numValue = reader.ReadInt32();
                        obj.num = numValue;
                        break;
                    // Unrecognised field numbers are not thrown away but captured into obj's
                    // extension data, which the matching Write replays after its own fields.
                    default:
                        if ((obj == null)) {
                            AllStarProto.sTripReq created = default(AllStarProto.sTripReq);
                            created = new AllStarProto.sTripReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // Covers a message with zero fields: the loop never ran a case, so the object is made
            // here, which is why Read returns an instance even for a zero-length payload.
            if ((obj == null)) {
                AllStarProto.sTripReq created = default(AllStarProto.sTripReq);
                created = new AllStarProto.sTripReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes award as repeated embedded messages under field 1 and weight9 as repeated
        /// unpacked int32 values under field 2; a null list and an empty list both produce no
        /// bytes, so a reader sees the same stream for either.
        /// </summary>
        private static void Write(AllStarProto.sTripResp obj, ProtoBuf.ProtoWriter writer) {
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sTripResp)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sTripResp), obj.GetType());
            }
            System.Collections.Generic.List<AllStarProto.sProbStuffs> awardList = default(System.Collections.Generic.List<AllStarProto.sProbStuffs>);
            awardList = obj.award;
            // A null award list is the skip path: the empty then-branch writes nothing for field
            // 1.
            if ((awardList == null)) {
            }
            else {
                System.Collections.Generic.List<AllStarProto.sProbStuffs> awards = awardList;
                int i = default(int);
                // Count is read once before the loop, so the bound is fixed when the loop starts
                // and elements are written in list order, index 0 first.
                int awardCount = awards.Count;
                AllStarProto.sProbStuffs item = default(AllStarProto.sProbStuffs);
                for (; (i < awardCount); ) {
                    item = awards[i];
                    // Each element gets its own header with wire type String, meaning
                    // length-delimited; for field 1 that key byte is 0x0A, followed by the
                    // element's length and then its body.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested body so the writer can
                    // produce its length prefix; the token from StartSubItem is handed back to
                    // EndSubItem after the recursive Write for sProbStuffs finishes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    com.BL.AllStarProtoSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    i = (i + 1);
                }
            }
            System.Collections.Generic.List<int> weightList = default(System.Collections.Generic.List<int>);
            weightList = obj.weight9;
            // As with award, a null weight9 list writes nothing for field 2.
            if ((weightList == null)) {
            }
            else {
                System.Collections.Generic.List<int> weights = weightList;
                int j = default(int);
                int weightCount = weights.Count;
                int weight = default(int);
                for (; (j < weightCount); ) {
                    weight = weights[j];
                    // Unpacked encoding, one header per value: weight9 = [3, 5] becomes 0x10 0x03
                    // 0x10 0x05, whereas the packed form 0x12 0x02 0x03 0x05 is the other layout
                    // Read accepts for this field.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(weight, writer);
                    j = (j + 1);
                }
            }
            // Unknown fields captured by an earlier Read are replayed after both repeated fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads award elements and weight9 values in the order they appear; when award or weight9
        /// already holds a list, incoming elements are appended to it rather than replacing its
        /// contents.
        /// </summary>
        private static AllStarProto.sTripResp Read(AllStarProto.sTripResp obj, ProtoBuf.ProtoReader reader) {
            int field = default(int);
            for (; ((field = reader.ReadFieldHeader()) > 0); ) {
                switch (field) {
                    case 1:
                        if ((obj == null)) {
                            AllStarProto.sTripResp created = default(AllStarProto.sTripResp);
                            created = new AllStarProto.sTripResp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        System.Collections.Generic.List<AllStarProto.sProbStuffs> awardList = default(System.Collections.Generic.List<AllStarProto.sProbStuffs>);
                        awardList = obj.award;
                        if ((awardList == null)) {
                            awardList = new System.Collections.Generic.List<AllStarProto.sProbStuffs>();
                        }
                        // fieldNumber is declared in this switch section, but a switch body is a
                        // single declaration scope in C#, which is why case 2 can assign and use
                        // the same variable without declaring it again.
                        int fieldNumber = default(int);
                        fieldNumber = reader.FieldNumber;
                        // A do-while because the first element's header has already been consumed
                        // by the outer loop; TryReadFieldHeader consumes the next header only when
                        // it carries the same field number, so a run of consecutive award elements
                        // is read here and any other field falls back to the outer loop.
                        do {
                            System.Collections.Generic.List<AllStarProto.sProbStuffs> list = awardList;
                            // Each element is a length-prefixed sub-item; the token from
                            // StartSubItem is passed to EndSubItem once the nested Read returns,
                            // closing that element's bounds.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Null is passed as the target, so no existing element is handed to
                            // the sProbStuffs reader to be merged into; each returned item is then
                            // added to the list.
                            AllStarProto.sProbStuffs item = com.BL.AllStarProtoSerializer.Read((global::AllStarProto.sProbStuffs)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        if ((obj == null)) {
                            AllStarProto.sTripResp created = default(AllStarProto.sTripResp);
                            created = new AllStarProto.sTripResp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        System.Collections.Generic.List<int> weightList = default(System.Collections.Generic.List<int>);
                        weightList = obj.weight9;
                        if ((weightList == null)) {
                            weightList = new System.Collections.Generic.List<int>();
                        }
                        // Accepts both encodings of repeated int32: wire type Variant means one
                        // value per header, while String means a packed, length-prefixed block of
                        // varints.
                        if ((reader.WireType != ProtoBuf.WireType.String)) {
                            fieldNumber = reader.FieldNumber;
                            // Same run-reading pattern as award: TryReadFieldHeader keeps
                            // consuming field 2 headers while they follow one another, so 0x10
                            // 0x03 0x10 0x05 adds 3 then 5 in a single pass.
                            do {
                                weightList.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else {
                            // Packed block: StartSubItem limits reading to the block's declared
                            // length and HasSubValue stays true until those bytes are used up, so
                            // 0x12 0x02 0x03 0x05 yields 3 then 5 and stops.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            for (; ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader); ) {
                                int weight = default(int);
                                weight = reader.ReadInt32();
                                weightList.Add(weight);
                            }
                            // Closes the packed block with its token so the outer loop resumes
                            // right after the block's last byte.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                        if ((obj == null)) {
                            AllStarProto.sTripResp created = default(AllStarProto.sTripResp);
                            created = new AllStarProto.sTripResp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                AllStarProto.sTripResp created = default(AllStarProto.sTripResp);
                created = new AllStarProto.sTripResp();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes up to 27 optional int32 fields numbered 1 to 27, each only when its Specified
        /// flag is set; a false flag omits the field even when the value is non-zero, and a true
        /// flag writes it even when the value is 0. Fields 13 to 24 carry the 9-suffixed members in
        /// the same order as fields 1 to 12.
        /// </summary>
        private static void Write(AllStarProto.sTry obj, ProtoBuf.ProtoWriter writer) {
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sTry)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sTry), obj.GetType());
            }
            // energy = 0 with energySpecified true writes 0x08 0x00; with the flag false, field 1
            // is absent from the stream whatever energy holds.
            if (obj.energySpecified) {
                int value = default(int);
                value = obj.energy;
                // Field numbers 1 to 15 fit their key in one byte, for example (1 << 3) | 0 = 0x08
                // here and (15 << 3) | 0 = 0x78 for look9.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.moodSpecified) {
                int value = default(int);
                value = obj.mood;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.lookSpecified) {
                int value = default(int);
                value = obj.look;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.talentSpecified) {
                int value = default(int);
                value = obj.talent;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.reputeSpecified) {
                int value = default(int);
                value = obj.repute;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.musicSpecified) {
                int value = default(int);
                value = obj.music;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.actingSpecified) {
                int value = default(int);
                value = obj.acting;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.rapSpecified) {
                int value = default(int);
                value = obj.rap;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.physiqueSpecified) {
                int value = default(int);
                value = obj.physique;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.witSpecified) {
                int value = default(int);
                value = obj.wit;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.vitSpecified) {
                int value = default(int);
                value = obj.vit;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.luckSpecified) {
                int value = default(int);
                value = obj.luck;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.energy9Specified) {
                int value = default(int);
                value = obj.energy9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.mood9Specified) {
                int value = default(int);
                value = obj.mood9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.look9Specified) {
                int value = default(int);
                value = obj.look9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            // From field 16 on the key needs two bytes: (16 << 3) | 0 = 128, which as a varint is
            // 0x80 0x01, so each of fields 16 to 27 costs one extra byte whenever its flag is set.
            if (obj.talent9Specified) {
                int value = default(int);
                value = obj.talent9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.repute9Specified) {
                int value = default(int);
                value = obj.repute9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.music9Specified) {
                int value = default(int);
                value = obj.music9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.acting9Specified) {
                int value = default(int);
                value = obj.acting9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.rap9Specified) {
                int value = default(int);
                value = obj.rap9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.physique9Specified) {
                int value = default(int);
                value = obj.physique9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.wit9Specified) {
                int value = default(int);
                value = obj.wit9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.vit9Specified) {
                int value = default(int);
                value = obj.vit9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.luck9Specified) {
                int value = default(int);
                value = obj.luck9;
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            // movies, sing and variety follow the same flag-gated pattern as fields 1 to 24, with
            // keys 25, 26 and 27.
            if (obj.moviesSpecified) {
                int value = default(int);
                value = obj.movies;
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.singSpecified) {
                int value = default(int);
                value = obj.sing;
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (obj.varietySpecified) {
                int value = default(int);
                value = obj.variety;
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            // Unknown fields captured by an earlier Read are appended after field 27.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Every recognised field both stores its value and sets the matching Specified flag, so a
        /// later Write reproduces exactly the fields that were present; flags of fields absent from
        /// the stream keep the values the instance already had.
        /// </summary>
        private static AllStarProto.sTry Read(AllStarProto.sTry obj, ProtoBuf.ProtoReader reader) {
            int field = default(int);
            for (; ((field = reader.ReadFieldHeader()) > 0); ) {
                switch (field) {
                    case 1:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int energyValue = default(int);
                        energyValue = reader.ReadInt32();
                        obj.energy = energyValue;
                        // Setting the flag here is what lets a received 0 be written again on the
                        // next Write instead of being dropped as unset.
                        obj.energySpecified = true;
                        break;
                    case 2:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int moodValue = default(int);
                        moodValue = reader.ReadInt32();
                        obj.mood = moodValue;
                        obj.moodSpecified = true;
                        break;
                    case 3:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int lookValue = default(int);
                        lookValue = reader.ReadInt32();
                        obj.look = lookValue;
                        obj.lookSpecified = true;
                        break;
                    case 4:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int talentValue = default(int);
                        talentValue = reader.ReadInt32();
                        obj.talent = talentValue;
                        obj.talentSpecified = true;
                        break;
                    case 5:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int reputeValue = default(int);
                        reputeValue = reader.ReadInt32();
                        obj.repute = reputeValue;
                        obj.reputeSpecified = true;
                        break;
                    case 6:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int musicValue = default(int);
                        musicValue = reader.ReadInt32();
                        obj.music = musicValue;
                        obj.musicSpecified = true;
                        break;
                    case 7:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int actingValue = default(int);
                        actingValue = reader.ReadInt32();
                        obj.acting = actingValue;
                        obj.actingSpecified = true;
                        break;
                    case 8:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int rapValue = default(int);
                        rapValue = reader.ReadInt32();
                        obj.rap = rapValue;
                        obj.rapSpecified = true;
                        break;
                    case 9:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int physiqueValue = default(int);
                        physiqueValue = reader.ReadInt32();
                        obj.physique = physiqueValue;
                        obj.physiqueSpecified = true;
                        break;
                    case 10:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int witValue = default(int);
                        witValue = reader.ReadInt32();
                        obj.wit = witValue;
                        obj.witSpecified = true;
                        break;
                    case 11:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int vitValue = default(int);
                        vitValue = reader.ReadInt32();
                        obj.vit = vitValue;
                        obj.vitSpecified = true;
                        break;
                    case 12:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int luckValue = default(int);
                        luckValue = reader.ReadInt32();
                        obj.luck = luckValue;
                        obj.luckSpecified = true;
                        break;
                    // Fields 13 to 24 fill the 9-suffixed members, each with its own Specified
                    // flag, separately from fields 1 to 12.
                    case 13:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int energy9Value = default(int);
                        energy9Value = reader.ReadInt32();
                        obj.energy9 = energy9Value;
                        obj.energy9Specified = true;
                        break;
                    case 14:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int mood9Value = default(int);
                        mood9Value = reader.ReadInt32();
                        obj.mood9 = mood9Value;
                        obj.mood9Specified = true;
                        break;
                    case 15:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int look9Value = default(int);
                        look9Value = reader.ReadInt32();
                        obj.look9 = look9Value;
                        obj.look9Specified = true;
                        break;
                    case 16:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int talent9Value = default(int);
                        talent9Value = reader.ReadInt32();
                        obj.talent9 = talent9Value;
                        obj.talent9Specified = true;
                        break;
                    case 17:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int repute9Value = default(int);
                        repute9Value = reader.ReadInt32();
                        obj.repute9 = repute9Value;
                        obj.repute9Specified = true;
                        break;
                    case 18:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int music9Value = default(int);
                        music9Value = reader.ReadInt32();
                        obj.music9 = music9Value;
                        obj.music9Specified = true;
                        break;
                    case 19:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int acting9Value = default(int);
                        acting9Value = reader.ReadInt32();
                        obj.acting9 = acting9Value;
                        obj.acting9Specified = true;
                        break;
                    case 20:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int rap9Value = default(int);
                        rap9Value = reader.ReadInt32();
                        obj.rap9 = rap9Value;
                        obj.rap9Specified = true;
                        break;
                    case 21:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int physique9Value = default(int);
                        physique9Value = reader.ReadInt32();
                        obj.physique9 = physique9Value;
                        obj.physique9Specified = true;
                        break;
                    case 22:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int wit9Value = default(int);
                        wit9Value = reader.ReadInt32();
                        obj.wit9 = wit9Value;
                        obj.wit9Specified = true;
                        break;
                    case 23:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int vit9Value = default(int);
                        vit9Value = reader.ReadInt32();
                        obj.vit9 = vit9Value;
                        obj.vit9Specified = true;
                        break;
                    case 24:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int luck9Value = default(int);
                        luck9Value = reader.ReadInt32();
                        obj.luck9 = luck9Value;
                        obj.luck9Specified = true;
                        break;
                    case 25:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int moviesValue = default(int);
                        moviesValue = reader.ReadInt32();
                        obj.movies = moviesValue;
                        obj.moviesSpecified = true;
                        break;
                    case 26:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int singValue = default(int);
                        singValue = reader.ReadInt32();
                        obj.sing = singValue;
                        obj.singSpecified = true;
                        break;
                    case 27:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int varietyValue = default(int);
                        varietyValue = reader.ReadInt32();
                        obj.variety = varietyValue;
                        obj.varietySpecified = true;
                        break;
                    // Any field number above 27 or otherwise unknown goes into obj's extension
                    // data, so it is kept and written back by the matching Write.
                    default:
                        if ((obj == null)) {
                            AllStarProto.sTry created = default(AllStarProto.sTry);
                            created = new AllStarProto.sTry();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A zero-field sTry still comes back as a new instance, with the flags that instance
            // starts with.
            if ((obj == null)) {
                AllStarProto.sTry created = default(AllStarProto.sTry);
                created = new AllStarProto.sTry();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// cid is written as field 1 in every case, while isSuit is written as field 2 only when
        /// isSuitSpecified is true.
        /// </summary>
        private static void Write(AllStarProto.sUnLoadEquipReq obj, ProtoBuf.ProtoWriter writer) {
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sUnLoadEquipReq)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sUnLoadEquipReq), obj.GetType());
            }
            int cidValue = default(int);
            cidValue = obj.cid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(cidValue, writer);
            if (obj.isSuitSpecified) {
                bool isSuitValue = default(bool);
                isSuitValue = obj.isSuit;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // WriteBoolean emits a varint 0 or 1, so isSuit = true with the flag set gives
                // 0x10 0x01, and isSuit = false with the flag set gives 0x10 0x00.
                ProtoBuf.ProtoWriter.WriteBoolean(isSuitValue, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static AllStarProto.sUnLoadEquipReq Read(AllStarProto.sUnLoadEquipReq obj, ProtoBuf.ProtoReader reader) {
            int field = default(int);
            for (; ((field = reader.ReadFieldHeader()) > 0); ) {
                switch (field) {
                    case 1:
                        if ((obj == null)) {
                            AllStarProto.sUnLoadEquipReq created = default(AllStarProto.sUnLoadEquipReq);
                            created = new AllStarProto.sUnLoadEquipReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int cidValue = default(int);
                        cidValue = reader.ReadInt32();
                        // cid has no Specified flag, so a message without field 1 leaves cid at
                        // whatever value the instance already holds.
                        obj.cid = cidValue;
                        break;
                    case 2:
                        if ((obj == null)) {
                            AllStarProto.sUnLoadEquipReq created = default(AllStarProto.sUnLoadEquipReq);
                            created = new AllStarProto.sUnLoadEquipReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        bool isSuitValue = default(bool);
                        isSuitValue = reader.ReadBoolean();
                        obj.isSuit = isSuitValue;
                        // Marks isSuit as present so the next Write emits field 2 even when the
                        // received value is false.
                        obj.isSuitSpecified = true;
                        break;
                    default:
                        if ((obj == null)) {
                            AllStarProto.sUnLoadEquipReq created = default(AllStarProto.sUnLoadEquipReq);
                            created = new AllStarProto.sUnLoadEquipReq();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Unrecognised fields go into obj's extension data and are written back by
                        // the matching Write.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                AllStarProto.sUnLoadEquipReq created = default(AllStarProto.sUnLoadEquipReq);
                created = new AllStarProto.sUnLoadEquipReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// equip is written as an embedded, length-prefixed message under field 1, key 0x0A, only
        /// when it is non-null; a null equip leaves field 1 out entirely.
        /// </summary>
        private static void Write(AllStarProto.sUnLoadEquipResp obj, ProtoBuf.ProtoWriter writer) {
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sUnLoadEquipResp)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sUnLoadEquipResp), obj.GetType());
            }
            AllStarProto.sEquip equip = default(AllStarProto.sEquip);
            equip = obj.equip;
            if ((equip == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // The token returned here pairs with EndSubItem after the recursive Write for
                // sEquip, which is what lets the writer place the length prefix before the nested
                // body.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equip, writer);
                com.BL.AllStarProtoSerializer.Write(equip, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads the single embedded field 1 into equip; all other field numbers are captured into
        /// extension data.
        /// </summary>
        private static AllStarProto.sUnLoadEquipResp Read(AllStarProto.sUnLoadEquipResp obj, ProtoBuf.ProtoReader reader) {
            int field = default(int);
            for (; ((field = reader.ReadFieldHeader()) > 0); ) {
                switch (field) {
                    case 1:
                        if ((obj == null)) {
                            AllStarProto.sUnLoadEquipResp created = default(AllStarProto.sUnLoadEquipResp);
                            created = new AllStarProto.sUnLoadEquipResp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The existing equip, if any, is passed as the target for the nested Read,
                        // so that reader is given the current instance instead of null.
                        AllStarProto.sEquip current = obj.equip;
                        // Reading is bounded to the embedded message's length by StartSubItem, and
                        // EndSubItem with the same token returns to the outer message afterwards.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        AllStarProto.sEquip item = com.BL.AllStarProtoSerializer.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        AllStarProto.sEquip equip = item;
                        // The result is stored only when non-null, so a null from the nested
                        // reader leaves obj.equip as it was.
                        if ((equip != null)) {
                            obj.equip = equip;
                        }
                        break;
                    default:
                        if ((obj == null)) {
                            AllStarProto.sUnLoadEquipResp created = default(AllStarProto.sUnLoadEquipResp);
                            created = new AllStarProto.sUnLoadEquipResp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A message with no fields still returns a new sUnLoadEquipResp, with equip left as
            // the new instance holds it.
            if ((obj == null)) {
                AllStarProto.sUnLoadEquipResp created = default(AllStarProto.sUnLoadEquipResp);
                created = new AllStarProto.sUnLoadEquipResp();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes four optional fields, each gated by its Specified flag: pass as an int64 varint
        /// under field 1, templateid and order as int32 under fields 2 and 3, and name as a
        /// length-prefixed UTF-8 string under field 4.
        /// </summary>
        private static void Write(AllStarProto.sUpLoadTitleReq obj, ProtoBuf.ProtoWriter writer) {
            if (((object)(obj.GetType()) != (object)(typeof(AllStarProto.sUpLoadTitleReq)))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sUpLoadTitleReq), obj.GetType());
            }
            if (obj.passSpecified) {
                long passValue = default(long);
                passValue = obj.pass;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // pass is the only 64-bit field in this message; WriteInt64 encodes it as a
                // varint, so pass = 300 becomes 0x08 0xAC 0x02 after its header.
                ProtoBuf.ProtoWriter.WriteInt64(passValue, writer);
            }
            if (obj.templateidSpecified) {
                int templateIdValue = default(int);
                templateIdValue = obj.templateid;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // templateid = 7 with its flag set gives 0x10 0x07.
                ProtoBuf.ProtoWriter.WriteInt32(templateIdValue, writer);
            }
            if (obj.orderSpecified) {
                int orderValue = default(int);
                orderValue = obj.order;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // order uses key (3 << 3) | 0 = 0x18, so order = 2 with its flag set gives 0x18
                // 0x02.
                ProtoBuf.ProtoWriter.WriteInt32(orderValue, writer);
            }
            if (obj.nameSpecified) {
                string nameValue = default(string);
                nameValue = obj.name;
                // name needs both nameSpecified and a non-null value; a set flag with a null name
                // writes nothing for field 4.
                if ((nameValue == null)) {
                }
                else {
                    // Field 4 as a string uses key (4 << 3) | 2 = 0x22, then the UTF-8 byte length
                    // and the bytes, so name "ab" becomes 0x22 0x02 0x61 0x62.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(nameValue, writer);
                }
            }
            // Unknown fields from an earlier read of this message are appended after name.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}

#pragma warning restore 1591, 0612
