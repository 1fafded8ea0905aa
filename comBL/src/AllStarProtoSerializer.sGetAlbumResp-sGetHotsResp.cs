/*
 * Serializes and deserializes a set of request and response message types in the protocol-buffer
 * wire format through protobuf-net's ProtoReader and ProtoWriter, with a static Write and a static
 * Read overload per type, picked by overload resolution on the parameter type. Write methods first
 * check the exact runtime type, then emit each present field as a header plus value in ascending
 * field-number order, recurse into nested message lists as length-prefixed sub-items, and finish
 * by re-emitting stored unknown fields. Read methods loop over field headers until the reader
 * reports zero. They create the target lazily on the first field and register it with the reader.
 * Known field numbers go into properties and all others into extension data, and each Read returns
 * a non-null object.
 */
namespace com.BL {
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System.Collections.Generic;
    
    
    public sealed partial class AllStarProtoSerializer : TypeModel {
        
        /// <summary>
        /// Reads an album response from the current message or sub-item. When value is non-null the
        /// incoming fields are merged into it. Otherwise an instance is made at the first field
        /// header, or after the loop if the input holds no fields, so the caller never receives
        /// null.
        /// </summary>
        private static global::AllStarProto.sGetAlbumResp Read(global::AllStarProto.sGetAlbumResp value, ProtoReader source) {
            int num;
            // ReadFieldHeader returns the next field number, and zero at the end of the message or
            // of the enclosing sub-item. That zero is the only exit from the loop, so the sub-item
            // bounds set by the caller decide where this object ends.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        // Lazy creation: NoteObject is called straight after construction, so the
                        // reader has the new instance registered before any of its fields are
                        // read.
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAlbumResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Field 1 repeats and holds nested albums. When value already has a list,
                        // new albums are appended after its existing entries rather than replacing
                        // them.
                        List<global::AllStarProto.sAlbum> tmp1 = value.albums;
                        if ((tmp1 == null)) {
                            tmp1 = new List<global::AllStarProto.sAlbum>();
                        }
                        // The field number is kept so the do-while can take a run of consecutive
                        // entries in one pass. For example, three albums encoded back to back as
                        // three field-1 records are all read here before control returns to the
                        // switch.
                        int num1 = source.FieldNumber;
                        do {
                            List<global::AllStarProto.sAlbum> localVal = tmp1;
                            // Each album is length-prefixed. StartSubItem limits the reader to
                            // that length, so the nested Read stops at the album's end, and
                            // EndSubItem restores the outer limit. Every token must be handed back
                            // to EndSubItem before the next StartSubItem.
                            SubItemToken tk = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read build a fresh album object for
                            // every entry instead of merging into an earlier one.
                            global::AllStarProto.sAlbum obj0 = Read((global::AllStarProto.sAlbum)null, source);
                            ProtoReader.EndSubItem(tk, source);
                            localVal.Add(obj0);
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAlbumResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Every field number not handled above is copied into the object's
                        // extension storage, so a later Write can emit it again. The cast requires
                        // the message type to implement IExtensible.
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            // Reached with value still null only when no header was read at all, for example a
            // zero-length sub-item. That input still yields an empty object.
            if ((value == null)) {
                value = new global::AllStarProto.sGetAlbumResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes request fields 1 to 4, each only when its Specified flag is true, so optional
        /// fields that were never set add no bytes to the output.
        /// </summary>
        private static void Write(global::AllStarProto.sGetAllStarReq obj, ProtoWriter dest) {
            // Only the exact declared type is accepted. An instance of a derived type makes
            // ThrowUnexpectedSubtype throw before any byte is written.
            if ((obj.GetType() != typeof(global::AllStarProto.sGetAllStarReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAllStarReq), obj.GetType());
            }
            if (obj.beginSpecified) {
                int val = obj.begin;
                // Variant is varint encoding. For example, begin = 5 becomes the header byte 0x08
                // (field 1 shifted left three bits, wire type 0) followed by 0x05. A negative
                // int32 takes ten bytes on the wire.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            if (obj.numSpecified) {
                int val = obj.num;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            if (obj.nameSpecified) {
                string val = obj.name;
                // A string that is flagged as specified but holds null is skipped entirely, not
                // written as an empty string.
                if ((val != null)) {
                    // Strings use the length-delimited wire type. For example, name = "ab" becomes
                    // header 0x1A (3 << 3 | 2), then length 2, then the two UTF-8 bytes.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.tagSpecified) {
                string val = obj.tag;
                if ((val != null)) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            // Extension data captured by an earlier Read is appended after all known fields.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Fills the all-star request. Each known case sets both the property and its Specified
        /// flag, so a read-then-write round trip keeps which fields were present, even when a value
        /// is zero or empty.
        /// </summary>
        private static global::AllStarProto.sGetAllStarReq Read(global::AllStarProto.sGetAllStarReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                // atom is shared by the int cases. Each case assigns it before use, so no value
                // carries over from one field to the next.
                int atom;
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        atom = source.ReadInt32();
                        value.begin = atom;
                        value.beginSpecified = true;
                        continue;
                    case 2:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        atom = source.ReadInt32();
                        value.num = atom;
                        value.numSpecified = true;
                        continue;
                    case 3:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        // atom0 is declared in case 3, but its scope is the whole switch block,
                        // which is why case 4 can assign it without declaring it. Moving this
                        // declaration into a nested block would break case 4.
                        string atom0 = source.ReadString();
                        if ((atom0 != null)) {
                            value.name = atom0;
                        }
                        value.nameSpecified = true;
                        continue;
                    case 4:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        atom0 = source.ReadString();
                        if ((atom0 != null)) {
                            value.tag = atom0;
                        }
                        value.tagSpecified = true;
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Unknown fields, for example ones a newer peer adds beyond field 4, are
                        // kept rather than dropped.
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetAllStarReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes field 1 as one length-delimited record per info, then the optional name and num,
        /// each guarded by its Specified flag.
        /// </summary>
        private static void Write(global::AllStarProto.sGetAllStarResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetAllStarResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAllStarResp), obj.GetType());
            }
            // A null list writes nothing. An empty list also writes nothing, so the reader cannot
            // tell the two apart and sees no infos field either way.
            List<global::AllStarProto.sAllStarInfo> tmp10 = obj.infos;
            if ((tmp10 != null)) {
                List<global::AllStarProto.sAllStarInfo> infos = tmp10;
                int i = 0;
                for (int l2 = infos.Count; (i < l2); i = (i + 1)) {
                    // Each element gets its own header, because message-typed fields are not
                    // packed. Two infos produce two separate field-1 records, each with its own
                    // length prefix.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    global::AllStarProto.sAllStarInfo obj0 = infos[i];
                    // StartSubItem and EndSubItem bracket the nested Write so that the element
                    // comes out as a single length-prefixed record. Each token is closed before
                    // the next element starts.
                    SubItemToken tk = ProtoWriter.StartSubItem(obj0, dest);
                    // Overload resolution sends this call to the Write that takes sAllStarInfo,
                    // not back into this method.
                    Write(obj0, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
            if (obj.nameSpecified) {
                string val = obj.name;
                if ((val != null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.numSpecified) {
                int val = obj.num;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the all-star response. Field 1 repeats as nested info messages, and fields 2 and 3
        /// set name and num together with their Specified flags.
        /// </summary>
        private static global::AllStarProto.sGetAllStarResp Read(global::AllStarProto.sGetAllStarResp value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                int atom;
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Infos are appended to a list already present on value, in wire order.
                        List<global::AllStarProto.sAllStarInfo> tmp2 = value.infos;
                        if ((tmp2 == null)) {
                            tmp2 = new List<global::AllStarProto.sAllStarInfo>();
                        }
                        int num1 = source.FieldNumber;
                        do {
                            List<global::AllStarProto.sAllStarInfo> localVal = tmp2;
                            // Each info is bounded by its own length prefix, so the nested Read
                            // sees only that info's bytes.
                            SubItemToken tk = ProtoReader.StartSubItem(source);
                            global::AllStarProto.sAllStarInfo obj0 = Read((global::AllStarProto.sAllStarInfo)null, source);
                            ProtoReader.EndSubItem(tk, source);
                            localVal.Add(obj0);
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    case 2:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        string atom0 = source.ReadString();
                        if ((atom0 != null)) {
                            value.name = atom0;
                        }
                        value.nameSpecified = true;
                        continue;
                    case 3:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // num is read as a varint into a 32-bit int and marked specified even when
                        // it is zero.
                        atom = source.ReadInt32();
                        value.num = atom;
                        value.numSpecified = true;
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetAllStarResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// The tag request has no known fields, so only extension data is written. An instance
        /// without extension data produces zero bytes.
        /// </summary>
        private static void Write(global::AllStarProto.sGetAllStarTagReq obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetAllStarTagReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAllStarTagReq), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// With no known fields, the switch has only a default case, so every incoming field is
        /// kept as extension data on the request.
        /// </summary>
        private static global::AllStarProto.sGetAllStarTagReq Read(global::AllStarProto.sGetAllStarTagReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarTagReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            // Empty input, the usual case for this request, still returns a new instance.
            if ((value == null)) {
                value = new global::AllStarProto.sGetAllStarTagReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes tags as repeated field 1 and iconUrls as repeated field 2, one string record per
        /// element in list order. For example, tags ["a", "b"] come out as 0x0A 0x01 'a' 0x0A 0x01
        /// 'b'.
        /// </summary>
        private static void Write(global::AllStarProto.sGetAllStarTagResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetAllStarTagResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAllStarTagResp), obj.GetType());
            }
            List<string> tmp20 = obj.tags;
            if ((tmp20 != null)) {
                List<string> tags = tmp20;
                int i = 0;
                for (int l2 = tags.Count; (i < l2); i = (i + 1)) {
                    string val = tags[i];
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            // The second list is written only after every tag, so on the wire all field-1 records
            // come before the field-2 records.
            List<string> tmp23 = obj.iconUrls;
            if ((tmp23 != null)) {
                List<string> iconUrls = tmp23;
                int i = 0;
                for (int l2 = iconUrls.Count; (i < l2); i = (i + 1)) {
                    string val = iconUrls[i];
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the tag response. Strings are read directly into the lists without sub-items,
        /// because each string is a single length-delimited value.
        /// </summary>
        private static global::AllStarProto.sGetAllStarTagResp Read(global::AllStarProto.sGetAllStarTagResp value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarTagResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // tmp5 and num1 are declared in case 1 and reused by case 2, because a
                        // switch block forms one scope for both cases.
                        List<string> tmp5 = value.tags;
                        if ((tmp5 == null)) {
                            tmp5 = new List<string>();
                        }
                        // The field number is kept so that back-to-back tag strings are read in
                        // one run.
                        int num1 = source.FieldNumber;
                        do {
                            tmp5.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    case 2:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarTagResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Same pattern as field 1 but targeting iconUrls. Within each list, the
                        // order of strings matches their order on the wire.
                        tmp5 = value.iconUrls;
                        if ((tmp5 == null)) {
                            tmp5 = new List<string>();
                        }
                        num1 = source.FieldNumber;
                        do {
                            tmp5.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetAllStarTagResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetAllStarTagResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Unlike the other writers here, the equips request has no Specified flags, so part and
        /// isSuit are always written. Part = 0 with isSuit = false still yields the four bytes 0x08
        /// 0x00 0x10 0x00.
        /// </summary>
        private static void Write(global::AllStarProto.sGetEquipsReq obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetEquipsReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetEquipsReq), obj.GetType());
            }
            int val = obj.part;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
            bool val0 = obj.isSuit;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // A boolean travels as a varint of 0 or 1 under a wire-type-0 header.
            ProtoWriter.WriteBoolean(val0, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Assigns part and isSuit directly, since this type has no presence flags. A field missing
        /// from the input leaves the property at its existing value, or its initial value on a new
        /// object.
        /// </summary>
        private static global::AllStarProto.sGetEquipsReq Read(global::AllStarProto.sGetEquipsReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        int atom = source.ReadInt32();
                        value.part = atom;
                        continue;
                    case 2:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Any decoded varint becomes a bool through ReadBoolean; the property has
                        // no flag to mark that the field was seen.
                        bool atom1 = source.ReadBoolean();
                        value.isSuit = atom1;
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetEquipsReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes part and isSuit only when their flags are set, then one length-delimited record
        /// per equip under field 3, with header byte 0x1A.
        /// </summary>
        private static void Write(global::AllStarProto.sGetEquipsResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetEquipsResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetEquipsResp), obj.GetType());
            }
            if (obj.partSpecified) {
                int val = obj.part;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            if (obj.isSuitSpecified) {
                bool val = obj.isSuit;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            // The equips list is written after the scalar fields, so its records follow fields 1
            // and 2 in the output.
            List<global::AllStarProto.sEquip> tmp52 = obj.equips;
            if ((tmp52 != null)) {
                List<global::AllStarProto.sEquip> equips = tmp52;
                int i = 0;
                for (int l3 = equips.Count; (i < l3); i = (i + 1)) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    global::AllStarProto.sEquip obj0 = equips[i];
                    // Each equip is written by its own Write overload inside a length-prefixed
                    // sub-item.
                    SubItemToken tk = ProtoWriter.StartSubItem(obj0, dest);
                    Write(obj0, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the equips response. The scalar fields set their values and Specified flags, and
        /// field 3 collects nested equip messages.
        /// </summary>
        private static global::AllStarProto.sGetEquipsResp Read(global::AllStarProto.sGetEquipsResp value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                int atom;
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        atom = source.ReadInt32();
                        value.part = atom;
                        value.partSpecified = true;
                        continue;
                    case 2:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        bool atom0 = source.ReadBoolean();
                        value.isSuit = atom0;
                        value.isSuitSpecified = true;
                        continue;
                    case 3:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Equips are appended after any already on value, in the order they
                        // arrive.
                        List<global::AllStarProto.sEquip> tmp68 = value.equips;
                        if ((tmp68 == null)) {
                            tmp68 = new List<global::AllStarProto.sEquip>();
                        }
                        int num1 = source.FieldNumber;
                        do {
                            List<global::AllStarProto.sEquip> localVal67 = tmp68;
                            SubItemToken tk = ProtoReader.StartSubItem(source);
                            // A fresh equip object is created for each record, because null is
                            // passed as the target.
                            global::AllStarProto.sEquip obj0 = Read((global::AllStarProto.sEquip)null, source);
                            ProtoReader.EndSubItem(tk, source);
                            localVal67.Add(obj0);
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetEquipsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetEquipsResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// The feasts request has no known fields. Only extension data is emitted, so a plain
        /// instance serializes to zero bytes.
        /// </summary>
        private static void Write(global::AllStarProto.sGetFeastsReq obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetFeastsReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetFeastsReq), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Every field of the feasts request goes to extension data, because the switch has only a
        /// default case.
        /// </summary>
        private static global::AllStarProto.sGetFeastsReq Read(global::AllStarProto.sGetFeastsReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetFeastsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetFeastsReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes each feast as a separate length-delimited field-1 record. A null or empty list
        /// produces no feast records.
        /// </summary>
        private static void Write(global::AllStarProto.sGetFeastsResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetFeastsResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetFeastsResp), obj.GetType());
            }
            List<global::AllStarProto.sFeast> tmp87 = obj.feasts;
            if ((tmp87 != null)) {
                List<global::AllStarProto.sFeast> feasts = tmp87;
                int i = 0;
                for (int l2 = feasts.Count; (i < l2); i = (i + 1)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    global::AllStarProto.sFeast obj0 = feasts[i];
                    SubItemToken tk = ProtoWriter.StartSubItem(obj0, dest);
                    // Dispatches to the Write overload for sFeast, bracketed by this element's
                    // sub-item token.
                    Write(obj0, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the feasts response. Every consecutive run of field-1 records is read as nested
        /// feast messages and added to the list on value.
        /// </summary>
        private static global::AllStarProto.sGetFeastsResp Read(global::AllStarProto.sGetFeastsResp value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetFeastsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        List<global::AllStarProto.sFeast> tmp90 = value.feasts;
                        if ((tmp90 == null)) {
                            tmp90 = new List<global::AllStarProto.sFeast>();
                        }
                        int num1 = source.FieldNumber;
                        do {
                            List<global::AllStarProto.sFeast> localVal89 = tmp90;
                            SubItemToken tk = ProtoReader.StartSubItem(source);
                            // Each feast is decoded inside its own length limit, so a malformed
                            // feast cannot read past its record.
                            global::AllStarProto.sFeast obj0 = Read((global::AllStarProto.sFeast)null, source);
                            ProtoReader.EndSubItem(tk, source);
                            localVal89.Add(obj0);
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetFeastsResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetFeastsResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// The games request has no known fields. Only stored extension data is written.
        /// </summary>
        private static void Write(global::AllStarProto.sGetGamesReq obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetGamesReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetGamesReq), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// All fields of the games request are kept as extension data, and empty input returns a
        /// new instance.
        /// </summary>
        private static global::AllStarProto.sGetGamesReq Read(global::AllStarProto.sGetGamesReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetGamesReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetGamesReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes each game as a separate length-delimited field-1 record, in list order.
        /// </summary>
        private static void Write(global::AllStarProto.sGetGamesResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetGamesResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetGamesResp), obj.GetType());
            }
            List<global::AllStarProto.sGame> tmp98 = obj.games;
            if ((tmp98 != null)) {
                List<global::AllStarProto.sGame> games = tmp98;
                int i = 0;
                for (int l2 = games.Count; (i < l2); i = (i + 1)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    global::AllStarProto.sGame obj0 = games[i];
                    SubItemToken tk = ProtoWriter.StartSubItem(obj0, dest);
                    Write(obj0, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the games response. Nested game messages under field 1 are appended to the list on
        /// value.
        /// </summary>
        private static global::AllStarProto.sGetGamesResp Read(global::AllStarProto.sGetGamesResp value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetGamesResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        List<global::AllStarProto.sGame> tmp101 = value.games;
                        if ((tmp101 == null)) {
                            tmp101 = new List<global::AllStarProto.sGame>();
                        }
                        int num1 = source.FieldNumber;
                        do {
                            List<global::AllStarProto.sGame> localVal100 = tmp101;
                            SubItemToken tk = ProtoReader.StartSubItem(source);
                            // Each game is read into a new object created by the nested Read,
                            // limited to that record's bytes.
                            global::AllStarProto.sGame obj0 = Read((global::AllStarProto.sGame)null, source);
                            ProtoReader.EndSubItem(tk, source);
                            localVal100.Add(obj0);
                        }
                        while (source.TryReadFieldHeader(num1));
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetGamesResp();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetGamesResp();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// The single optional field pay is written only when paySpecified is true. For example,
        /// pay = true gives 0x08 0x01, and an unset flag gives no bytes.
        /// </summary>
        private static void Write(global::AllStarProto.sGetHotsReq obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetHotsReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetHotsReq), obj.GetType());
            }
            if (obj.paySpecified) {
                bool val = obj.pay;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the hots request. Field 1 sets pay and marks it specified, so false received from
        /// the wire is kept as a present value.
        /// </summary>
        private static global::AllStarProto.sGetHotsReq Read(global::AllStarProto.sGetHotsReq value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetHotsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        bool atom = source.ReadBoolean();
                        value.pay = atom;
                        value.paySpecified = true;
                        continue;
                    default:
                        if ((value == null)) {
                            value = new global::AllStarProto.sGetHotsReq();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(((IExtensible)(value)));
                        continue;
                }
            }
            if ((value == null)) {
                value = new global::AllStarProto.sGetHotsReq();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        
        /// <summary>
        /// Writes three optional int fields, sing, movies and variety, as varints under field
        /// numbers 1 to 3. Each is written only if its Specified flag is set. For example, movies =
        /// 2 alone becomes 0x10 0x02.
        /// </summary>
        private static void Write(global::AllStarProto.sGetHotsResp obj, ProtoWriter dest) {
            if ((obj.GetType() != typeof(global::AllStarProto.sGetHotsResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetHotsResp), obj.GetType());
            }
            if (obj.singSpecified) {
                int val = obj.sing;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            if (obj.moviesSpecified) {
                int val = obj.movies;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            if (obj.varietySpecified) {
                int val = obj.variety;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            // Extension data goes last, after whichever of the three fields were written.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
