/*
 * Converts a set of message classes to and from the protocol buffer wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter, through static Read and Write overloads
 * keyed by message type. Each Read walks field headers until the reader reports the end. It
 * creates the target object only when first needed, and it stores unknown field numbers in the
 * object's extension data. Each Write emits the known fields by number and then replays that
 * extension data, so unknown fields survive a round trip. Optional scalars travel only when their
 * matching Specified flag is true, and reading such a field sets the flag. Nested messages are
 * framed as length-delimited sub-items, with the overload for the inner type called between
 * StartSubItem and EndSubItem.
 */
namespace com.BL {
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using t = AllStarProto;

    /// <summary>Has methods for serializing and deserializing types</summary>
    public sealed partial class AllStarProtoSerializer:TypeModel {
        /// <summary>
        /// Rebuilds an sReChangeRoleReq from the reader. When obj is passed in, the fields are
        /// merged into it; otherwise a new instance is created. Field 1 is read as a 64-bit varint
        /// into roleid, and every other field number is kept as extension data.
        /// </summary>
        private static t.sReChangeRoleReq Read(t.sReChangeRoleReq obj, ProtoReader reader) {
            int num;
            // ReadFieldHeader yields the next field number, and a result of zero or less ends the
            // loop; that is how the reader marks the end of the current message or sub-item.
            // Fields may arrive in any order, and a scalar field seen twice keeps the later value.
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    // The instance is created lazily inside each branch, so a caller-supplied obj
                    // is filled in place and never replaced.
                    if (((object)obj) == null) {
                        t.sReChangeRoleReq created = new t.sReChangeRoleReq();
// NoteObject registers the fresh instance with the reader before any field is assigned, as
// protobuf-net does for each object it constructs during a read.
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    long value = reader.ReadInt64();
                    obj.roleid = value;
                } else {
                    if (((object)obj) == null) {
                        t.sReChangeRoleReq created = new t.sReChangeRoleReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unrecognised field numbers are not dropped. The raw field is stored on obj
                    // so that a later write can emit it again through
                    // ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty message yields no field headers, so without this step a null obj would be
            // returned. This step guarantees a non-null result even for zero-length input.
            if (((object)obj) == null) {
                t.sReChangeRoleReq result = new t.sReChangeRoleReq();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sReChangeRoleResp, whose only known field is the nested role, written as
        /// field 1.
        /// </summary>
        private static void Write(t.sReChangeRoleResp obj, ProtoWriter writer) {
            // Only the exact type is accepted: ThrowUnexpectedSubtype raises an error for a
            // subclass rather than writing it as the base message. GetType is called on obj, so
            // obj must not be null.
            if (((object)obj).GetType() != typeof(t.sReChangeRoleResp)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sReChangeRoleResp), ((object)obj).GetType());
            }
            t.sRole role = obj.role;
            // A null role is simply omitted. A reader then sees field 1 as absent and leaves its
            // own role untouched.
            if (((object)role) != null) {
// WireType.String here means length-delimited. StartSubItem opens the nested message, the sRole
// overload of Write produces its body, and EndSubItem closes it with its length. The three calls
// must stay in this order and stay balanced.
ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(role, writer);
Write(role, writer);
ProtoWriter.EndSubItem(token, writer);
            }
// Extension data captured by an earlier read goes out after the known fields.
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sReChangeRoleResp, in which field 1 holds an sRole sub-message.
        /// </summary>
        private static t.sReChangeRoleResp Read(t.sReChangeRoleResp obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sReChangeRoleResp created = new t.sReChangeRoleResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The existing role, if any, is handed to the sRole overload of Read as the
                    // object to fill, so a second occurrence of field 1 is read against the same
                    // instance.
                    t.sRole current = obj.role;
                    // StartSubItem limits the reader to the length-prefixed role bytes, so the
                    // inner loop ends at the role's end. EndSubItem then returns the reader to the
                    // outer message.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    t.sRole read = Read(current, reader);
ProtoReader.EndSubItem(token, reader);
                    t.sRole value = read;
                    // role is assigned only when the inner read returned an object, so a null
                    // result never clears an existing role.
                    if (((object)value) != null) {
                        obj.role = value;
                    }
                } else {
                    if (((object)obj) == null) {
                        t.sReChangeRoleResp created = new t.sReChangeRoleResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sReChangeRoleResp result = new t.sReChangeRoleResp();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRegisterUserReq: account, pass and channel as strings in fields 1 to 3,
        /// due as field 4, and kind as optional field 5.
        /// </summary>
        private static void Write(t.sRegisterUserReq obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRegisterUserReq)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRegisterUserReq), ((object)obj).GetType());
            }
            string account = obj.account;
            // A null string is left off the wire entirely, while an empty string is still written
            // as a zero-length field.
            if (account != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
ProtoWriter.WriteString(account, writer);
            }
            string pass = obj.pass;
            if (pass != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
ProtoWriter.WriteString(pass, writer);
            }
            string channel = obj.channel;
            if (channel != null) {
ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
ProtoWriter.WriteString(channel, writer);
            }
            // due has no Specified flag, so it is always written, even when zero. For due 0 the
            // output is header byte 32 followed by byte 0, since (4 << 3) | 0 is 32.
            int due = obj.due;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(due, writer);
            // kind goes out only when kindSpecified is true. A kind of 0 with the flag false
            // produces no bytes, while the same 0 with the flag true produces field 5 holding 0.
            if (obj.kindSpecified) {
                int kind = obj.kind;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(kind, writer);
            }
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sRegisterUserReq, where fields 1 to 5 map to account, pass, channel, due and
        /// kind. Any other number goes to extension data.
        /// </summary>
        private static t.sRegisterUserReq Read(t.sRegisterUserReq obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    // A null string from the reader keeps whatever account value the object
                    // already had.
                    if (value != null) {
                        obj.account = value;
                    }
                } else if (num == 2) {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null) {
                        obj.pass = value;
                    }
                } else if (num == 3) {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null) {
                        obj.channel = value;
                    }
                } else if (num == 4) {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.due = value;
                } else if (num == 5) {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Reading kind also sets kindSpecified, so a message that carried field 5
                    // writes it back out. One that did not leaves the flag at its existing value.
                    int value = reader.ReadInt32();
                    obj.kind = value;
                    obj.kindSpecified = true;
                } else {
                    if (((object)obj) == null) {
                        t.sRegisterUserReq created = new t.sRegisterUserReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRegisterUserReq result = new t.sRegisterUserReq();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRegisterUserResp in which every field is optional and guarded by its own
        /// Specified flag. A response whose flags are all false writes nothing but its extension
        /// data.
        /// </summary>
        private static void Write(t.sRegisterUserResp obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRegisterUserResp)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRegisterUserResp), ((object)obj).GetType());
            }
            if (obj.useridSpecified) {
                long userid = obj.userid;
// userid goes out as a 64-bit varint. For example, userid 300 with the flag set encodes as header
// byte 8, then bytes 0xAC 0x02 (low seven bits 0x2C plus the continuation bit, then 300 >> 7 = 2).
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(userid, writer);
            }
            if (obj.snodeSpecified) {
                int snode = obj.snode;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(snode, writer);
            }
            // For ip the flag alone is not enough: with ipSpecified true but ip null, the field is
            // still skipped.
            if (obj.ipSpecified) {
                string ip = obj.ip;
                if (ip != null) {
ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
ProtoWriter.WriteString(ip, writer);
                }
            }
            if (obj.portSpecified) {
                int port = obj.port;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(port, writer);
            }
            if (obj.dueSpecified) {
                int due = obj.due;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(due, writer);
            }
            // token follows the same double check as ip, so both the flag and a non-null value are
            // required.
            if (obj.tokenSpecified) {
                string token = obj.token;
                if (token != null) {
ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
ProtoWriter.WriteString(token, writer);
                }
            }
            if (obj.httpportSpecified) {
                int httpport = obj.httpport;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
ProtoWriter.WriteInt32(httpport, writer);
            }
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sRegisterUserResp, setting each field's Specified flag as the field is met. A
        /// following Write then sends back the fields that were received.
        /// </summary>
        private static t.sRegisterUserResp Read(t.sRegisterUserResp obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    long value = reader.ReadInt64();
                    obj.userid = value;
                    obj.useridSpecified = true;
                } else if (num == 2) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.snode = value;
                    obj.snodeSpecified = true;
                } else if (num == 3) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null) {
                        obj.ip = value;
                    }
                    // ipSpecified becomes true whether or not the string was assigned, so the flag
                    // records that field 3 was present on the wire.
                    obj.ipSpecified = true;
                } else if (num == 4) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.port = value;
                    obj.portSpecified = true;
                } else if (num == 5) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.due = value;
                    obj.dueSpecified = true;
                } else if (num == 6) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null) {
                        obj.token = value;
                    }
                    // As with ip, tokenSpecified records the presence of field 6 independently of
                    // the null check above.
                    obj.tokenSpecified = true;
                } else if (num == 7) {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.httpport = value;
                    obj.httpportSpecified = true;
                } else {
                    if (((object)obj) == null) {
                        t.sRegisterUserResp created = new t.sRegisterUserResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unknown numbers, for example a field numbered 8, are stored as extension
                    // data and written again by AppendExtensionData in the Write overload.
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRegisterUserResp result = new t.sRegisterUserResp();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRemoveTitleReq, whose one known field is the optional order in field 1.
        /// </summary>
        private static void Write(t.sRemoveTitleReq obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRemoveTitleReq)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRemoveTitleReq), ((object)obj).GetType());
            }
            // With orderSpecified false, the body holds only extension data and may be empty. The
            // Read overload turns an empty body back into a fresh instance.
            if (obj.orderSpecified) {
                int order = obj.order;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(order, writer);
            }
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sRemoveTitleReq, where field 1 sets order and marks orderSpecified.
        /// </summary>
        private static t.sRemoveTitleReq Read(t.sRemoveTitleReq obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRemoveTitleReq created = new t.sRemoveTitleReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.order = value;
                    obj.orderSpecified = true;
                } else {
                    if (((object)obj) == null) {
                        t.sRemoveTitleReq created = new t.sRemoveTitleReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRemoveTitleReq result = new t.sRemoveTitleReq();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Uses the same layout as sRemoveTitleReq: optional order in field 1 followed by extension
        /// data.
        /// </summary>
        private static void Write(t.sRemoveTitleResp obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRemoveTitleResp)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRemoveTitleResp), ((object)obj).GetType());
            }
            if (obj.orderSpecified) {
                int order = obj.order;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(order, writer);
            }
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the sRemoveTitleReq reader but produces an sRemoveTitleResp, with the same lazy
        /// creation and non-null result on empty input.
        /// </summary>
        private static t.sRemoveTitleResp Read(t.sRemoveTitleResp obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRemoveTitleResp created = new t.sRemoveTitleResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.order = value;
                    obj.orderSpecified = true;
                } else {
                    if (((object)obj) == null) {
                        t.sRemoveTitleResp created = new t.sRemoveTitleResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRemoveTitleResp result = new t.sRemoveTitleResp();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRepairAlbumReq whose two fields have no Specified flags, so both are
        /// always written.
        /// </summary>
        private static void Write(t.sRepairAlbumReq obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRepairAlbumReq)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRepairAlbumReq), ((object)obj).GetType());
            }
            // id is written even when zero, as header byte 8 followed by byte 0.
            long id = obj.id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(id, writer);
            // ok is a varint boolean behind header byte 16, since (2 << 3) | 0 is 16. false is
            // written as 0 and true as 1.
            bool ok = obj.ok;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteBoolean(ok, writer);
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sRepairAlbumReq, where field 1 fills id and field 2 fills ok.
        /// </summary>
        private static t.sRepairAlbumReq Read(t.sRepairAlbumReq obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRepairAlbumReq created = new t.sRepairAlbumReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    long value = reader.ReadInt64();
                    obj.id = value;
                } else if (num == 2) {
                    if (((object)obj) == null) {
                        t.sRepairAlbumReq created = new t.sRepairAlbumReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    bool value = reader.ReadBoolean();
                    obj.ok = value;
                } else {
                    if (((object)obj) == null) {
                        t.sRepairAlbumReq created = new t.sRepairAlbumReq();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRepairAlbumReq result = new t.sRepairAlbumReq();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRepairAlbumResp, whose only known field is a nested sAlbum in field 1.
        /// </summary>
        private static void Write(t.sRepairAlbumResp obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRepairAlbumResp)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRepairAlbumResp), ((object)obj).GetType());
            }
            t.sAlbum album = obj.album;
            if (((object)album) != null) {
// The album is framed as a length-delimited sub-item, and the sAlbum overload of Write produces
// its body. A null album writes nothing.
ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(album, writer);
Write(album, writer);
ProtoWriter.EndSubItem(token, writer);
            }
ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an sRepairAlbumResp, passing the body of field 1 to the sAlbum overload of Read.
        /// </summary>
        private static t.sRepairAlbumResp Read(t.sRepairAlbumResp obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if (num == 1) {
                    if (((object)obj) == null) {
                        t.sRepairAlbumResp created = new t.sRepairAlbumResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current album is passed in as the object to fill. StartSubItem and
                    // EndSubItem confine that inner read to the album's own length-prefixed bytes.
                    t.sAlbum current = obj.album;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    t.sAlbum read = Read(current, reader);
ProtoReader.EndSubItem(token, reader);
                    t.sAlbum value = read;
                    // As with role, a null result from the inner read never clears an existing
                    // album.
                    if (((object)value) != null) {
                        obj.album = value;
                    }
                } else {
                    if (((object)obj) == null) {
                        t.sRepairAlbumResp created = new t.sRepairAlbumResp();
ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (((object)obj) == null) {
                t.sRepairAlbumResp result = new t.sRepairAlbumResp();
ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }
        /// <summary>
        /// Serializes an sRole as up to 24 numbered fields, each written only when its Specified
        /// flag is set, and then appends any extension data.
        /// </summary>
        private static void Write(t.sRole obj, ProtoWriter writer) {
            if (((object)obj).GetType() != typeof(t.sRole)) {
TypeModel.ThrowUnexpectedSubtype(typeof(t.sRole), ((object)obj).GetType());
            }
            // Field numbers run from 1 to 24 in the order written here. id, exp, gold and vipt use
            // 64-bit varints, name is a string, and the rest are 32-bit varints. The numbers
            // identify fields on the wire, so changing one makes existing encoded data map to the
            // wrong member.
            if (obj.idSpecified) {
                long id = obj.id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(id, writer);
            }
            if (obj.cidSpecified) {
                int cid = obj.cid;
// Under the protobuf varint encoding, a negative int32 such as cid -1 is sign-extended and takes
// ten bytes, while a small positive such as 5 takes one.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(cid, writer);
            }
            if (obj.expSpecified) {
                long exp = obj.exp;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt64(exp, writer);
            }
            if (obj.lvSpecified) {
                int lv = obj.lv;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(lv, writer);
            }
            if (obj.worthSpecified) {
                int worth = obj.worth;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(worth, writer);
            }
            if (obj.goldSpecified) {
                long gold = obj.gold;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
ProtoWriter.WriteInt64(gold, writer);
            }
            if (obj.paySpecified) {
                int pay = obj.pay;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
ProtoWriter.WriteInt32(pay, writer);
            }
            if (obj.energySpecified) {
                int energy = obj.energy;
ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
ProtoWriter.WriteInt32(energy, writer);
            }
            if (obj.moodSpecified) {
                int mood = obj.mood;
ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
ProtoWriter.WriteInt32(mood, writer);
            }
            if (obj.piecesPowerSpecified) {
                int piecesPower = obj.piecesPower;
ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
ProtoWriter.WriteInt32(piecesPower, writer);
            }
            if (obj.talentSpecified) {
                int talent = obj.talent;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
ProtoWriter.WriteInt32(talent, writer);
            }
            if (obj.musicSpecified) {
                int music = obj.music;
ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
ProtoWriter.WriteInt32(music, writer);
            }
            if (obj.actingSpecified) {
                int acting = obj.acting;
ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
ProtoWriter.WriteInt32(acting, writer);
            }
            if (obj.physiqueSpecified) {
                int physique = obj.physique;
ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
ProtoWriter.WriteInt32(physique, writer);
            }
            if (obj.lookSpecified) {
                int look = obj.look;
ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
ProtoWriter.WriteInt32(look, writer);
            }
            if (obj.rapSpecified) {
                int rap = obj.rap;
// Field 16 is the first whose header needs two bytes: (16 << 3) | 0 is 128, written as 0x80 0x01.
ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
ProtoWriter.WriteInt32(rap, writer);
            }
            if (obj.witSpecified) {
                int wit = obj.wit;
ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
ProtoWriter.WriteInt32(wit, writer);
            }
            if (obj.vitSpecified) {
                int vit = obj.vit;
ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
ProtoWriter.WriteInt32(vit, writer);
            }
            if (obj.luckSpecified) {
                int luck = obj.luck;
ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
ProtoWriter.WriteInt32(luck, writer);
            }
            if (obj.reputeSpecified) {
                int repute = obj.repute;
ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
ProtoWriter.WriteInt32(repute, writer);
            }
            if (obj.vipSpecified) {
                int vip = obj.vip;
ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
ProtoWriter.WriteInt32(vip, writer);
            }
            if (obj.viptSpecified) {
                long vipt = obj.vipt;
ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
ProtoWriter.WriteInt64(vipt, writer);
            }
            if (obj.nameSpecified) {
                string name = obj.name;
                // name, like the other optional strings in this file, needs both nameSpecified and
                // a non-null value. Its header is (23 << 3) | 2 = 186, written as bytes 0xBA 0x01.
                if (name != null) {
ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
ProtoWriter.WriteString(name, writer);
                }
            }
            if (obj.guidSpecified) {
                int guid = obj.guid;
ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
ProtoWriter.WriteInt32(guid, writer);
            }
// Extension data follows field 24, so unknown fields held by an sRole appear last in its output.
ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
