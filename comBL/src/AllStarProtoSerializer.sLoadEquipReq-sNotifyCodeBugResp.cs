/*
 * Serializes a group of protobuf message types with protobuf-net. Each Write overload writes an
 * object's known members as numbered protobuf fields, and each Read overload consumes field
 * headers until the current message ends. Nested messages go through StartSubItem/EndSubItem pairs
 * wrapped around a call to the matching Write or Read overload, so these overloads call one
 * another by static type. Members that have a ...Specified flag are written only when the flag is
 * set, and reading such a field sets the flag, so presence survives a round trip. Field numbers a
 * Read does not know are stored as extension data, and Write appends that data after the known
 * fields.
 */
namespace com.BL {
    using AllStarProto;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;
    
    public sealed partial class AllStarProtoSerializer : TypeModel {
        
        /// <summary>
        /// Decodes field 1 into cid as a 32-bit integer and field 2 into isSuit as a boolean. The
        /// result object is created lazily on the first field, or at the end if there were none, so
        /// the caller may pass null and still always get an instance back.
        /// </summary>
        private static sLoadEquipReq Read(sLoadEquipReq obj, ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. For example, the bytes 08 05 10 01 yield field 1 = 5 and then field 2 =
            // true, followed by 0.
            while (((field = reader.ReadFieldHeader()) > 0)) {
                // The nested inequality tests work as a switch on the field number. The innermost
                // branch is the fallback for any number not handled here.
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((obj == null)) {
                            // NoteObject registers the new instance with the reader's object
                            // tracking before any member is filled. The same create-and-note step
                            // is repeated in every branch because the object may still be null at
                            // that point.
                            sLoadEquipReq created = new sLoadEquipReq();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The raw bytes of the unrecognised field are kept on the object rather
                        // than dropped. This lets a later AppendExtensionData in a Write put them
                        // back on the wire.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                    if ((obj == null)) {
                        sLoadEquipReq created = new sLoadEquipReq();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    bool isSuit;
                    isSuit = reader.ReadBoolean();
                    obj.isSuit = isSuit;
                    // The flag is set even when the decoded value is false. This lets callers tell
                    // an explicit false apart from a field that never arrived.
                    obj.isSuitSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sLoadEquipReq created = new sLoadEquipReq();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int cid;
                cid = reader.ReadInt32();
                // cid has no presence flag. A message that omits field 1 leaves whatever value the
                // object already had, or the constructor default for a new object.
                obj.cid = cid;
                continue;
            }
            // This branch is reached only for an empty message. It still returns a fresh, noted
            // instance instead of null.
            if ((obj == null)) {
                sLoadEquipReq created = new sLoadEquipReq();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes each element of equips as its own field-1 embedded message, which is the unpacked
        /// form of a repeated field. A null list writes no equipment fields at all.
        /// </summary>
        private static void Write(sLoadEquipResp obj, ProtoWriter writer) {
            // The exact-type check rejects subclasses. Only the members declared for this type are
            // written, so a derived instance would lose data silently; instead, protobuf-net's
            // unexpected-subtype error is raised.
            if ((obj.GetType() != typeof(sLoadEquipResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sLoadEquipResp), obj.GetType());
            }
            List<sEquip> equips;
            equips = obj.equips;
            if ((equips != null)) {
                foreach (sEquip equip in equips) {
                    // WireType.String is protobuf's length-delimited wire type. It is used for
                    // embedded messages as well as for text.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token;
                    // StartSubItem and EndSubItem must be paired around the nested Write so the
                    // writer can produce the length prefix for the embedded message. Skipping
                    // EndSubItem would leave the stream in an invalid state.
                    token = ProtoWriter.StartSubItem(equip, writer);
                    Write(equip, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data is appended after the known fields, so unknown fields come back in
            // the output after the ones this method writes.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Collects every field-1 entry into sEquip items. All other fields go to extension data.
        /// </summary>
        private static sLoadEquipResp Read(sLoadEquipResp obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((obj == null)) {
                        sLoadEquipResp created = new sLoadEquipResp();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
                if ((obj == null)) {
                    sLoadEquipResp created = new sLoadEquipResp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When obj.equips already holds a list, the decoded items are appended to it.
                // Reading into an existing object therefore adds to its equipment rather than
                // replacing it.
                List<sEquip> list;
                list = obj.equips;
                if ((list == null)) {
                    list = new List<sEquip>();
                }
                int fieldNumber;
                // The field number is captured so the inner loop can take consecutive repeats in
                // one pass. TryReadFieldHeader consumes the next header only if it matches; for
                // example, three adjacent field-1 entries are read here, and a following field 2
                // is left for the outer loop.
                fieldNumber = reader.FieldNumber;
                do  {
                    List<sEquip> target = list;
                    SubItemToken token;
                    // Each element is bracketed as a sub-item, so the nested Read stops at the
                    // element's length boundary rather than at the end of the outer message.
                    token = ProtoReader.StartSubItem(reader);
                    sEquip item;
                    // Passing null makes the sEquip Read build a new object for every element, so
                    // list entries never share an instance.
                    item = Read((global::AllStarProto.sEquip)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if ((obj == null)) {
                sLoadEquipResp created = new sLoadEquipResp();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes field 1 name, field 2 title and field 3 body as strings, field 4 award as an
        /// embedded sStuff, and field 5 time as an int64. The strings require both their flag and a
        /// non-null value; award needs only to be non-null.
        /// </summary>
        private static void Write(sMail obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sMail))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sMail), obj.GetType());
            }
            // A string whose flag is set but whose value is null is skipped. Setting the flag is
            // therefore not enough to force the field onto the wire.
            if (obj.nameSpecified) {
                string name;
                name = obj.name;
                if ((name != null)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            if (obj.titleSpecified) {
                string title;
                title = obj.title;
                if ((title != null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(title, writer);
                }
            }
            if (obj.bodySpecified) {
                string body;
                body = obj.body;
                if ((body != null)) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(body, writer);
                }
            }
            // award has no presence flag, so null is the only way to leave it out.
            sStuff award;
            award = obj.award;
            if ((award != null)) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token;
                token = ProtoWriter.StartSubItem(award, writer);
                Write(award, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // time is written whenever its flag is set, even for zero. An explicit zero therefore
            // still reaches the reader and sets timeSpecified there.
            if (obj.timeSpecified) {
                long time;
                time = obj.time;
                // Variant is varint encoding. A negative int64 always takes ten bytes, while small
                // positive values such as 300 take two.
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt64(time, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Mirrors the sMail Write: fields 1 to 3 are strings, field 4 is a nested sStuff and field
        /// 5 is an int64. Each handled field also sets its matching ...Specified flag where one
        /// exists.
        /// </summary>
        private static sMail Read(sMail obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((field != 3)) {
                            if ((field != 4)) {
                                if ((field != 5)) {
                                    if ((obj == null)) {
                                        sMail created = new sMail();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    reader.AppendExtensionData(obj);
                                    continue;
                                }
                                if ((obj == null)) {
                                    sMail created = new sMail();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                long time;
                                time = reader.ReadInt64();
                                obj.time = time;
                                obj.timeSpecified = true;
                                continue;
                            }
                            if ((obj == null)) {
                                sMail created = new sMail();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // The award already on the object is handed to the nested Read rather
                            // than null.
                            sStuff current;
                            current = obj.award;
                            SubItemToken token;
                            token = ProtoReader.StartSubItem(reader);
                            sStuff read;
                            read = Read(current, reader);
                            // EndSubItem checks that the nested Read stopped exactly at the
                            // embedded message's end before this loop reads the next header of the
                            // outer message.
                            ProtoReader.EndSubItem(token, reader);
                            sStuff award;
                            award = read;
                            // The result replaces award only when it is non-null, so a null result
                            // leaves the current award in place.
                            if ((award != null)) {
                                obj.award = award;
                            }
                            continue;
                        }
                        if ((obj == null)) {
                            sMail created = new sMail();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string body;
                        body = reader.ReadString();
                        // The string is assigned only when non-null, but bodySpecified is set in
                        // either case. The flag records that field 3 was seen, not that body holds
                        // a value.
                        if ((body != null)) {
                            obj.body = body;
                        }
                        obj.bodySpecified = true;
                        continue;
                    }
                    if ((obj == null)) {
                        sMail created = new sMail();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string title;
                    title = reader.ReadString();
                    if ((title != null)) {
                        obj.title = title;
                    }
                    obj.titleSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sMail created = new sMail();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string name;
                name = reader.ReadString();
                if ((name != null)) {
                    obj.name = name;
                }
                obj.nameSpecified = true;
                continue;
            }
            if ((obj == null)) {
                sMail created = new sMail();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes cid unconditionally as field 1 and name as field 2 when it is non-null. Because
        /// cid has no flag, a zero cid is still sent.
        /// </summary>
        private static void Write(sNewRoleReq obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNewRoleReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNewRoleReq), obj.GetType());
            }
            int cid;
            cid = obj.cid;
            // A negative cid, such as -1, is sign-extended to a ten-byte varint by the int32
            // varint encoding.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cid, writer);
            string name;
            name = obj.name;
            if ((name != null)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads cid from field 1 and name from field 2 without any presence flags. Fields that are
        /// absent leave the object's existing values unchanged.
        /// </summary>
        private static sNewRoleReq Read(sNewRoleReq obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((obj == null)) {
                            sNewRoleReq created = new sNewRoleReq();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                    if ((obj == null)) {
                        sNewRoleReq created = new sNewRoleReq();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string name;
                    name = reader.ReadString();
                    // A null string from the reader does not clear a name the object already had.
                    if ((name != null)) {
                        obj.name = name;
                    }
                    continue;
                }
                if ((obj == null)) {
                    sNewRoleReq created = new sNewRoleReq();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int cid;
                cid = reader.ReadInt32();
                obj.cid = cid;
                continue;
            }
            if ((obj == null)) {
                sNewRoleReq created = new sNewRoleReq();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Sends the role as a field-1 embedded message when it is non-null. Otherwise only
        /// extension data is written.
        /// </summary>
        private static void Write(sNewRoleResp obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNewRoleResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNewRoleResp), obj.GetType());
            }
            sRole role;
            role = obj.role;
            if ((role != null)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token;
                token = ProtoWriter.StartSubItem(role, writer);
                Write(role, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes field 1 into role through the nested sRole Read and treats any other number as
        /// extension data.
        /// </summary>
        private static sNewRoleResp Read(sNewRoleResp obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((obj == null)) {
                        sNewRoleResp created = new sNewRoleResp();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
                if ((obj == null)) {
                    sNewRoleResp created = new sNewRoleResp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                sRole current;
                // The current role is passed in so the nested Read receives the object's existing
                // sRole instead of null.
                current = obj.role;
                SubItemToken token;
                token = ProtoReader.StartSubItem(reader);
                sRole read;
                read = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                sRole role;
                role = read;
                // A null result leaves the existing role untouched rather than clearing it.
                if ((role != null)) {
                    obj.role = role;
                }
                continue;
            }
            if ((obj == null)) {
                sNewRoleResp created = new sNewRoleResp();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes four optional varint fields, each gated only by its flag: id (int64, field 1),
        /// cid (int32, field 2), finishTime (int64, field 3) and accepted (boolean, field 4). A
        /// flagged zero or false is still written.
        /// </summary>
        private static void Write(sNotice obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotice))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotice), obj.GetType());
            }
            if (obj.idSpecified) {
                long id;
                id = obj.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(id, writer);
            }
            if (obj.cidSpecified) {
                int cid;
                cid = obj.cid;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(cid, writer);
            }
            if (obj.finishTimeSpecified) {
                long finishTime;
                finishTime = obj.finishTime;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(finishTime, writer);
            }
            if (obj.acceptedSpecified) {
                bool accepted;
                accepted = obj.accepted;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                // Booleans travel as a one-byte varint, 0 or 1, under the Variant wire type.
                ProtoWriter.WriteBoolean(accepted, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Fills id, cid, finishTime and accepted from fields 1 to 4 and sets each matching flag.
        /// Any other field goes to extension data.
        /// </summary>
        private static sNotice Read(sNotice obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((field != 3)) {
                            if ((field != 4)) {
                                if ((obj == null)) {
                                    sNotice created = new sNotice();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                reader.AppendExtensionData(obj);
                                continue;
                            }
                            if ((obj == null)) {
                                sNotice created = new sNotice();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            bool accepted;
                            accepted = reader.ReadBoolean();
                            obj.accepted = accepted;
                            // Setting acceptedSpecified alongside the value makes a later Write
                            // send field 4 again, even when it is false.
                            obj.acceptedSpecified = true;
                            continue;
                        }
                        if ((obj == null)) {
                            sNotice created = new sNotice();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        long finishTime;
                        finishTime = reader.ReadInt64();
                        obj.finishTime = finishTime;
                        // The flag marks finishTime as present. A re-serialized object then sends
                        // it back even if the value is zero.
                        obj.finishTimeSpecified = true;
                        continue;
                    }
                    if ((obj == null)) {
                        sNotice created = new sNotice();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int cid;
                    cid = reader.ReadInt32();
                    obj.cid = cid;
                    // cid is read as a 32-bit integer here, while id and finishTime are read as
                    // 64-bit integers, matching the widths used by the sNotice Write.
                    obj.cidSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sNotice created = new sNotice();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                long id;
                id = reader.ReadInt64();
                obj.id = id;
                obj.idSpecified = true;
                continue;
            }
            if ((obj == null)) {
                sNotice created = new sNotice();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes name, title and image as string fields 1, 2 and 3. Each is written only when its
        /// flag is set and its value is non-null.
        /// </summary>
        private static void Write(sNotifyArShowImageReq obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotifyArShowImageReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotifyArShowImageReq), obj.GetType());
            }
            if (obj.nameSpecified) {
                string name;
                name = obj.name;
                if ((name != null)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            if (obj.titleSpecified) {
                string title;
                title = obj.title;
                if ((title != null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(title, writer);
                }
            }
            if (obj.imageSpecified) {
                string image;
                image = obj.image;
                if ((image != null)) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(image, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads the three string fields of this request and sets each ...Specified flag as the
        /// field is seen, even if the string comes back null.
        /// </summary>
        private static sNotifyArShowImageReq Read(sNotifyArShowImageReq obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((field != 3)) {
                            if ((obj == null)) {
                                sNotifyArShowImageReq created = new sNotifyArShowImageReq();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                        if ((obj == null)) {
                            sNotifyArShowImageReq created = new sNotifyArShowImageReq();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string image;
                        image = reader.ReadString();
                        // A null image does not overwrite an existing one, but imageSpecified
                        // still becomes true.
                        if ((image != null)) {
                            obj.image = image;
                        }
                        obj.imageSpecified = true;
                        continue;
                    }
                    if ((obj == null)) {
                        sNotifyArShowImageReq created = new sNotifyArShowImageReq();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string title;
                    title = reader.ReadString();
                    if ((title != null)) {
                        obj.title = title;
                    }
                    obj.titleSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sNotifyArShowImageReq created = new sNotifyArShowImageReq();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string name;
                name = reader.ReadString();
                if ((name != null)) {
                    obj.name = name;
                }
                obj.nameSpecified = true;
                continue;
            }
            if ((obj == null)) {
                sNotifyArShowImageReq created = new sNotifyArShowImageReq();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes bugs (field 1), contact (field 2) and os (field 3) as strings, and version as an
        /// int64 varint (field 4). Each field is gated by its ...Specified flag, and the strings
        /// are also skipped when null.
        /// </summary>
        private static void Write(sNotifyBugReq obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotifyBugReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotifyBugReq), obj.GetType());
            }
            
            if (obj.bugsSpecified) {
                string bugs;
                bugs = obj.bugs;
                if ((bugs != null)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(bugs, writer);
                }
            }
            if (obj.contactSpecified) {
                string contact;
                contact = obj.contact;
                if ((contact != null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(contact, writer);
                }
            }
            if (obj.osSpecified) {
                string os;
                os = obj.os;
                if ((os != null)) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(os, writer);
                }
            }
            // version is written whenever its flag is set, regardless of its value.
            if (obj.versionSpecified) {
                long version;
                version = obj.version;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt64(version, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes fields 1 to 4 into bugs, contact, os and version, setting the matching flag for
        /// each one. Unknown numbers are kept as extension data.
        /// </summary>
        private static sNotifyBugReq Read(sNotifyBugReq obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((field != 3)) {
                            if ((field != 4)) {
                                if ((obj == null)) {
                                    sNotifyBugReq created = new sNotifyBugReq();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                reader.AppendExtensionData(obj);
                                continue;
                            }
                            if ((obj == null)) {
                                sNotifyBugReq created = new sNotifyBugReq();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            long version;
                            version = reader.ReadInt64();
                            obj.version = version;
                            obj.versionSpecified = true;
                            continue;
                        }
                        if ((obj == null)) {
                            sNotifyBugReq created = new sNotifyBugReq();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string os;
                        os = reader.ReadString();
                        // The os flag is set even when the decoded string is null, mirroring the
                        // other string fields in this type.
                        if ((os != null)) {
                            obj.os = os;
                        }
                        obj.osSpecified = true;
                        continue;
                    }
                    if ((obj == null)) {
                        sNotifyBugReq created = new sNotifyBugReq();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string contact;
                    contact = reader.ReadString();
                    if ((contact != null)) {
                        obj.contact = contact;
                    }
                    obj.contactSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sNotifyBugReq created = new sNotifyBugReq();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string bugs;
                bugs = reader.ReadString();
                if ((bugs != null)) {
                    obj.bugs = bugs;
                }
                obj.bugsSpecified = true;
                continue;
            }
            if ((obj == null)) {
                sNotifyBugReq created = new sNotifyBugReq();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// This type has no known fields. The output holds only the extension data, and is empty
        /// when there is none.
        /// </summary>
        private static void Write(sNotifyBugResp obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotifyBugResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotifyBugResp), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Every incoming field is unknown to this type, so each one is stored as extension data. A
        /// message with no fields still yields a new instance.
        /// </summary>
        private static sNotifyBugResp Read(sNotifyBugResp obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                // The object is created on the first field because AppendExtensionData needs a
                // target instance to hold the raw bytes.
                if ((obj == null)) {
                    sNotifyBugResp created = new sNotifyBugResp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                sNotifyBugResp created = new sNotifyBugResp();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Uses the same member names as sNotifyBugReq but without contact, so the numbering
        /// shifts: os is field 2 and version is field 3. Messages of the two types are therefore
        /// not interchangeable on the wire.
        /// </summary>
        private static void Write(sNotifyCodeBugReq obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotifyCodeBugReq))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotifyCodeBugReq), obj.GetType());
            }
            if (obj.bugsSpecified) {
                string bugs;
                bugs = obj.bugs;
                if ((bugs != null)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(bugs, writer);
                }
            }
            if (obj.osSpecified) {
                string os;
                os = obj.os;
                if ((os != null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(os, writer);
                }
            }
            // version travels as a varint under field 3, while the same member uses field 4 in
            // sNotifyBugReq.
            if (obj.versionSpecified) {
                long version;
                version = obj.version;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(version, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads bugs from field 1, os from field 2 and version from field 3, setting each matching
        /// flag. Field 4 and above go to extension data.
        /// </summary>
        private static sNotifyCodeBugReq Read(sNotifyCodeBugReq obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((field != 1)) {
                    if ((field != 2)) {
                        if ((field != 3)) {
                            if ((obj == null)) {
                                sNotifyCodeBugReq created = new sNotifyCodeBugReq();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                        if ((obj == null)) {
                            sNotifyCodeBugReq created = new sNotifyCodeBugReq();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        long version;
                        version = reader.ReadInt64();
                        obj.version = version;
                        // versionSpecified is set even for a zero version, so a later Write sends
                        // it back.
                        obj.versionSpecified = true;
                        continue;
                    }
                    if ((obj == null)) {
                        sNotifyCodeBugReq created = new sNotifyCodeBugReq();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string os;
                    os = reader.ReadString();
                    if ((os != null)) {
                        obj.os = os;
                    }
                    obj.osSpecified = true;
                    continue;
                }
                if ((obj == null)) {
                    sNotifyCodeBugReq created = new sNotifyCodeBugReq();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string bugs;
                bugs = reader.ReadString();
                // A null string leaves any existing bugs value in place, while the flag is still
                // set.
                if ((bugs != null)) {
                    obj.bugs = bugs;
                }
                obj.bugsSpecified = true;
                continue;
            }
            if ((obj == null)) {
                sNotifyCodeBugReq created = new sNotifyCodeBugReq();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Like sNotifyBugResp, this response declares no fields and writes only its stored
        /// extension data.
        /// </summary>
        private static void Write(sNotifyCodeBugResp obj, ProtoWriter writer) {
            if ((obj.GetType() != typeof(sNotifyCodeBugResp))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(sNotifyCodeBugResp), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Stores every field as extension data. Because each loop pass already ends after that
        /// step, no field-number test or continue is needed.
        /// </summary>
        private static sNotifyCodeBugResp Read(sNotifyCodeBugResp obj, ProtoReader reader) {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0)) {
                if ((obj == null)) {
                    sNotifyCodeBugResp created = new sNotifyCodeBugResp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            // An empty message reaches here with obj still null. Creating the instance at this
            // point guarantees the caller never receives null.
            if ((obj == null)) {
                sNotifyCodeBugResp created = new sNotifyCodeBugResp();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
