/*
 * Encodes and decodes seven protobuf message types field by field through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write and one Read overload per type. Each Write checks
 * the runtime type, writes the known fields in ascending field-number order under their flag or
 * null rules, and then appends whatever unknown fields the object holds. Each Read loops over
 * field headers until the reader reports none. It creates and registers the instance on the first
 * field, or at the end if no field arrived, merges values into a caller-supplied object when one
 * is given, and stores unrecognised fields so a later Write can send them again. The notice inside
 * sAcceptNoticeResp is the only nested message here; it is written and read between paired
 * sub-item calls that hand off to the sNotice overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace com.BL
{
    public sealed partial class AllStarProtoSerializer : TypeModel
    {
        /// <summary>
        /// Maps each handled message type to an integer key. The table must hold an entry for a
        /// type before that type can be looked up by it.
        /// </summary>
        private static readonly Dictionary<Type, int> knownTypes;
    
        /// <summary>
        /// Writes a MsgHead as fields 1 to 3 and then any unknown fields it kept. Field 1 is always
        /// written, even when len is zero, so every encoded header carries a length. Field 2 is
        /// left out when cmdname is null. Field 3 is left out unless errcodeSpecified is set.
        /// </summary>
        private static void Write(global::AllStarProto.MsgHead obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The type check is exact, so a subclass is rejected rather than written. Its extra
            // members have no field numbers here and would be lost without notice.
            if (((object) obj).GetType() != typeof(global::AllStarProto.MsgHead))
            {
                // Calling GetType on a null obj throws NullReferenceException in the condition
                // above. Each Write here therefore needs a non-null message, and any null has to
                // be filtered out before the call.
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.MsgHead), ((object) obj).GetType());
            }
            global::System.UInt32 val = ((global::AllStarProto.MsgHead) obj).len;
            // The tag byte is (field << 3) | wire type. For field 1 as a varint that is (1 << 3) |
            // 0 = 8.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // WriteUInt32 emits a base-128 varint. A len of 300 becomes 0xAC 0x02, so with tag 8
            // the field costs three bytes, while len 0 still costs two bytes (8, 0).
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            {
                // cmdname is copied to a local once, so the null test and the write use the same
                // reference.
                global::System.String val0 = ((global::AllStarProto.MsgHead) obj).cmdname;
                // A null string has no wire form, so the field is omitted, not written empty. A
                // reader then keeps whatever cmdname it already had.
                if (!((global::System.String) (object) null == (object) val0))
                {
                    // The String wire type gives tag 18, followed by a length prefix. An empty
                    // cmdname is not null, so it is still sent, as 18, 0.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // WriteString encodes the text as UTF-8, so the length prefix counts bytes,
                    // not characters. Two characters from the CJK range take six bytes.
                    global::ProtoBuf.ProtoWriter.WriteString(val0, writer);
                }
            }
            // Only the flag decides whether errcode is written. A zero errcode with the flag set
            // is still sent, and a nonzero errcode with the flag clear is dropped.
            if (((global::AllStarProto.MsgHead) obj).errcodeSpecified)
            {
                // errcode is read only inside the flag check, so its value has no effect on the
                // output while errcodeSpecified is false.
                global::System.UInt32 val1 = ((global::AllStarProto.MsgHead) obj).errcode;
                // The tag here is 24. An errcode of 7 with the flag set adds the bytes 24, 7 after
                // any cmdname.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val1, writer);
            }
            // Unknown fields captured by Read are written back after the known ones. This lets a
            // message from a newer peer pass through this client without losing fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads a MsgHead until the reader reports no further field header. If obj is passed in,
        /// fields are merged into it, and fields absent from the input keep their old values. The
        /// instance is created only when the first field arrives, or at the end for an empty
        /// message, so the result is never null.
        /// </summary>
        private static global::AllStarProto.MsgHead Read(global::AllStarProto.MsgHead obj, global::ProtoBuf.ProtoReader reader)
        {
            // fieldNumber holds only the field number. The wire type from the same header stays
            // with the reader, and the typed read call in each case decodes the value according to
            // it.
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
            // sub-item. That ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    // Protobuf allows fields in any order, so every case, default included,
                    // carries the same creation block. Whichever field arrives first creates the
                    // object.
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        // A fresh MsgHead starts from its own defaults, so any field missing from
                        // the input keeps that default.
                        global::AllStarProto.MsgHead newobj = new global::AllStarProto.MsgHead();
                        // The new instance is registered with the reader before any field is set.
                        // Reference tracking can then point at it while it is still being filled.
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        // From here on obj is non-null, so the creation blocks in later iterations
                        // of the loop are skipped.
                        obj = newobj;
                    } obj.len = reader.ReadUInt32();
                        // If field 1 appears twice, the second value overwrites the first. len is
                        // replaced, never accumulated.
                        break;
                    // Field 2 uses the same lazy creation as field 1, so input that holds only
                    // cmdname still yields a MsgHead.
                    case 2: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.MsgHead newobj = new global::AllStarProto.MsgHead();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        // ReadString consumes the length prefix and that many bytes, which leaves
                        // the reader at the next field header.
                        string val0 = reader.ReadString();
                        // A null read leaves the current cmdname in place instead of clearing it.
                        if (!((global::System.String) (object) null == (object) val0)) obj.cmdname = val0;
                        // A second field 2 replaces cmdname with the later string; the two strings
                        // are not concatenated.
                        break;
                    case 3: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.MsgHead newobj = new global::AllStarProto.MsgHead();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.errcode = reader.ReadUInt32();
                        // Setting the flag makes a received errcode of 0 count as present, so a
                        // later Write sends it again.
                        obj.errcodeSpecified = true;
                        break;
                    default:
                        // Any field number other than 1, 2 or 3 arrives here. The object is
                        // created first because the unknown bytes must be attached to an instance.
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.MsgHead newobj = new global::AllStarProto.MsgHead();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        // Unknown field numbers are stored on the object, not skipped, so Write
                        // can emit them again.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // An input with no fields still yields a new, registered instance instead of null.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                // This block is reached with obj null only when the loop ended at the very first
                // header and the caller passed no object.
                global::AllStarProto.MsgHead newobj = new global::AllStarProto.MsgHead();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // When the caller supplied a MsgHead, obj is never reassigned, so that same reference
            // comes back and a merging caller may ignore the return value.
            return obj;
        }
    
        /// <summary>
        /// Writes an sAcceptNoticeReq. Field 1 (cid) is always written, even when it is zero, and
        /// unknown fields follow it.
        /// </summary>
        private static void Write(global::AllStarProto.sAcceptNoticeReq obj, global::ProtoBuf.ProtoWriter writer)
        {
            // As in the other Write methods, a null obj throws NullReferenceException at GetType
            // before anything is written.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAcceptNoticeReq))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAcceptNoticeReq), ((object) obj).GetType());
            }
            // cid has no Specified flag, so field 1 is sent every time. A cid of 0 produces the
            // two bytes 8, 0.
            global::System.Int32 val = ((global::AllStarProto.sAcceptNoticeReq) obj).cid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // A negative cid is encoded as a 10-byte varint, as protobuf does for int32. For
            // example, -1 takes 10 bytes while 1 takes one byte.
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            // Extension data goes after field 1. The cid field alone takes two to eleven bytes,
            // tag plus a varint of one to ten bytes, and any kept unknown fields add to that.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAcceptNoticeReq, merging into obj when one is given. The result is never null.
        /// </summary>
        private static global::AllStarProto.sAcceptNoticeReq Read(global::AllStarProto.sAcceptNoticeReq obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    // Field 1 is the only known field. Every other number goes to the default case
                    // and is kept as extension data.
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAcceptNoticeReq newobj = new global::AllStarProto.sAcceptNoticeReq();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.cid = reader.ReadInt32();
                        // Repeated field 1 values overwrite one another, so the last cid in the
                        // stream is the one kept.
                        break;
                    default:
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAcceptNoticeReq newobj = new global::AllStarProto.sAcceptNoticeReq();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // With no fields in the input and no caller object, a new instance with its default
            // cid is created here.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAcceptNoticeReq newobj = new global::AllStarProto.sAcceptNoticeReq();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // A caller-supplied instance is returned as the same reference.
            return obj;
        }
    
        /// <summary>
        /// Writes an sAcceptNoticeResp. The notice is nested as a length-delimited sub-message and
        /// is omitted when it is null.
        /// </summary>
        private static void Write(global::AllStarProto.sAcceptNoticeResp obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The notice is the only known field. With notice null and no extension data, the
            // encoded message is empty.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAcceptNoticeResp))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAcceptNoticeResp), ((object) obj).GetType());
            }
            {
                // Reading notice once keeps the same reference for StartSubItem and for the nested
                // Write.
                global::AllStarProto.sNotice val0 = ((global::AllStarProto.sAcceptNoticeResp) obj).notice;
                if (!((global::AllStarProto.sNotice) (object) null == (object) val0))
                {
                    // The tag is 10, field 1 with the length-delimited wire type, which is how
                    // protobuf marks an embedded message.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem must stay paired around the nested write. The
                    // pair produces the length prefix that lets a reader find where the notice
                    // ends.
                    global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem((object) (val0), writer);
                    // Overload resolution on the static type sNotice picks the notice's own Write.
                    // Its field numbers start again at 1 inside the sub-item.
                    AllStarProtoSerializer.Write(val0, writer);
                    // EndSubItem must receive the token from the matching StartSubItem, because
                    // that token identifies which length prefix to complete.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
                }
            }
            // Unknown fields are appended after the sub-item is closed, so they belong to the
            // outer response rather than to the notice.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAcceptNoticeResp. A nested notice is merged into the existing notice, if there
        /// is one.
        /// </summary>
        private static global::AllStarProto.sAcceptNoticeResp Read(global::AllStarProto.sAcceptNoticeResp obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        // The outer object is created and registered with the reader before the
                        // nested sNotice is read, so it is noted ahead of the notice.
                        global::AllStarProto.sAcceptNoticeResp newobj = new global::AllStarProto.sAcceptNoticeResp();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        {
                            // The current notice is passed to the nested Read. Repeated field-1
                            // entries therefore merge into one notice rather than replacing it.
                            global::AllStarProto.sNotice val0 = obj.notice;
                            // The sub-item token limits the nested Read to the notice's own bytes.
                            // That is where its field loop sees a header of 0.
                            global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // On the first notice of a fresh object val0 is null. On a repeated
                            // field 1 it is the notice stored by the previous pass, and the nested
                            // Read receives that notice to merge into.
                            global::AllStarProto.sNotice val1 = AllStarProtoSerializer.Read((global::AllStarProto.sNotice) val0, reader);
                            // EndSubItem restores the outer message's limit, so the loop above
                            // resumes with sAcceptNoticeResp fields after the notice bytes.
                            global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                            global::AllStarProto.sNotice val2 = val1;
                            // A null result would leave the existing notice unchanged. The nested
                            // Read never returns null, so in practice the notice is always
                            // assigned.
                            if ((global::AllStarProto.sNotice) (object) null != (object) val2) obj.notice = val2;
                        }
                        break;
                    default:
                        // Unknown fields of the response itself arrive here. Unknown fields inside
                        // the notice are handled within the nested Read.
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAcceptNoticeResp newobj = new global::AllStarProto.sAcceptNoticeResp();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // Reached with obj null only for input with no fields and no caller object.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAcceptNoticeResp newobj = new global::AllStarProto.sAcceptNoticeResp();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            return obj;
        }
    
        /// <summary>
        /// Writes an sAddQuota. Each of fields 1 and 2 is written only when its Specified flag is
        /// set, so a message can carry either one, both or neither.
        /// </summary>
        private static void Write(global::AllStarProto.sAddQuota obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Neither field is required. With both flags clear and no extension data, nothing at
            // all is written for this message.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAddQuota))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAddQuota), ((object) obj).GetType());
            }
            // PaynoticeSpecified alone controls field 1, so a Paynotice of 0 with the flag set is
            // still sent, as 8, 0.
            if (((global::AllStarProto.sAddQuota) obj).PaynoticeSpecified)
            {
                global::System.Int32 val0 = ((global::AllStarProto.sAddQuota) obj).Paynotice;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // A negative Paynotice is encoded as 10 bytes. A value from 0 to 127 takes one
                // byte.
                global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
            }
            if (((global::AllStarProto.sAddQuota) obj).PayhotSpecified)
            {
                // A Payhot of 3 with only its flag set yields the two bytes 16, 3 and no field 1.
                global::System.Int32 val1 = ((global::AllStarProto.sAddQuota) obj).Payhot;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
            }
            // Extension data follows the optional fields regardless of which flags are set.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAddQuota. Each field read also sets its Specified flag, so a round trip sends
        /// back exactly the fields that were received.
        /// </summary>
        private static global::AllStarProto.sAddQuota Read(global::AllStarProto.sAddQuota obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    // Reading a field is the only place in Read that sets a flag, and no flag is
                    // ever cleared here. On a merged object, a flag set earlier stays set even
                    // when that field is absent this time.
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAddQuota newobj = new global::AllStarProto.sAddQuota();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.Paynotice = reader.ReadInt32();
                        // The value and its flag are set in the same case, so a flagged field
                        // holds the value just read.
                        obj.PaynoticeSpecified = true;
                        break;
                    case 2: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAddQuota newobj = new global::AllStarProto.sAddQuota();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.Payhot = reader.ReadInt32();
                        // Payhot's flag works like Paynotice's: presence on the wire sets it, and
                        // absence leaves it as it was.
                        obj.PayhotSpecified = true;
                        break;
                    // An unknown field also creates the object when it arrives first, so a message
                    // holding only fields this code does not know still yields an instance that
                    // carries them.
                    default:
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAddQuota newobj = new global::AllStarProto.sAddQuota();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // Reached with obj null only when no field of any number was present.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAddQuota newobj = new global::AllStarProto.sAddQuota();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // A supplied sAddQuota comes back as the same reference.
            return obj;
        }
    
        /// <summary>
        /// Writes an sAlbum. Each of fields 1 to 5 is written only when its Specified flag is set.
        /// </summary>
        private static void Write(global::AllStarProto.sAlbum obj, global::ProtoBuf.ProtoWriter writer)
        {
            // There are five optional fields, each gated only by its own flag. No field is checked
            // against a default value before it is written.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAlbum))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAlbum), ((object) obj).GetType());
            }
            if (((global::AllStarProto.sAlbum) obj).idSpecified)
            {
                global::System.Int64 val0 = ((global::AllStarProto.sAlbum) obj).id;
                // The tag is 8. An id of 300 encodes as 0xAC 0x02, so the field takes three bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // The int64 id is a plain varint. Large positive ids take up to 9 bytes, and
                // negative ones take 10.
                global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
            }
            // cid is field 2, tag 16, an int32 varint.
            if (((global::AllStarProto.sAlbum) obj).cidSpecified)
            {
                global::System.Int32 val1 = ((global::AllStarProto.sAlbum) obj).cid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
            }
            // pieces1 is field 3, with tag 24.
            if (((global::AllStarProto.sAlbum) obj).pieces1Specified)
            {
                global::System.Int32 val2 = ((global::AllStarProto.sAlbum) obj).pieces1;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            }
            if (((global::AllStarProto.sAlbum) obj).awardedSpecified)
            {
                global::System.Boolean val3 = ((global::AllStarProto.sAlbum) obj).awarded;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                // A boolean is written as a varint of 0 or 1, so awarded = false with its flag set
                // is still sent.
                global::ProtoBuf.ProtoWriter.WriteBoolean(val3, writer);
            }
            // repaired uses tag 40. With every flag set and all values from 0 to 127, the message
            // is ten bytes before extension data: five one-byte tags, each followed by a one-byte
            // value.
            if (((global::AllStarProto.sAlbum) obj).repairedSpecified)
            {
                global::System.Boolean val4 = ((global::AllStarProto.sAlbum) obj).repaired;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val4, writer);
            }
            // Kept unknown fields come after field 5.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAlbum, merging into obj when one is given. Each field that arrives sets its
        /// Specified flag.
        /// </summary>
        private static global::AllStarProto.sAlbum Read(global::AllStarProto.sAlbum obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.id = reader.ReadInt64();
                        // idSpecified becomes true on any field 1, including an id of 0, so a
                        // received zero is sent back on the next Write.
                        obj.idSpecified = true;
                        break;
                    case 2: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.cid = reader.ReadInt32();
                        obj.cidSpecified = true;
                        break;
                    case 3: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.pieces1 = reader.ReadInt32();
                        obj.pieces1Specified = true;
                        break;
                    case 4: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.awarded = reader.ReadBoolean();
                        // ReadBoolean turns the varint into a bool. The awarded flag is set
                        // whether the value is true or false.
                        obj.awardedSpecified = true;
                        break;
                    case 5: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.repaired = reader.ReadBoolean();
                        // repaired follows the same rule, so a false read from the wire is kept as
                        // present.
                        obj.repairedSpecified = true;
                        break;
                    // Field numbers above 5 are stored as extension data instead of being dropped.
                    default:
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAlbum newobj = new global::AllStarProto.sAlbum();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // A supplied sAlbum is returned as the same reference after merging.
            return obj;
        }
    
        /// <summary>
        /// Writes an sAllStarArZip. A string field needs both its Specified flag set and a non-null
        /// value to be written. Scalar fields need only their flag.
        /// </summary>
        private static void Write(global::AllStarProto.sAllStarArZip obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Fields go out in order 1 to 11. The strings are the length-delimited fields 3, 4, 5,
            // 7, 8, 9 and 11; the others are varints.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAllStarArZip))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAllStarArZip), ((object) obj).GetType());
            }
            // id and starid are both int64 varints, with tags 8 and 16.
            if (((global::AllStarProto.sAllStarArZip) obj).idSpecified)
            {
                global::System.Int64 val0 = ((global::AllStarProto.sAllStarArZip) obj).id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
            }
            if (((global::AllStarProto.sAllStarArZip) obj).staridSpecified)
            {
                global::System.Int64 val1 = ((global::AllStarProto.sAllStarArZip) obj).starid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val1, writer);
            }
            if (((global::AllStarProto.sAllStarArZip) obj).nameSpecified)
            {
                global::System.String val2 = ((global::AllStarProto.sAllStarArZip) obj).name;
                // If nameSpecified is set but name is null, nothing is written, so a reader sees
                // the field as absent.
                if (!((global::System.String) (object) null == (object) val2))
                {
                    // The tag is 26. A name of five ASCII letters is sent as 26, 5, followed by
                    // the five bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
            // desc follows the same rule as name: it needs both its flag and a non-null value, and
            // uses tag 34.
            if (((global::AllStarProto.sAllStarArZip) obj).descSpecified)
            {
                global::System.String val3 = ((global::AllStarProto.sAllStarArZip) obj).desc;
                if (!((global::System.String) (object) null == (object) val3))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
                }
            }
            // url is field 5, with tag 42.
            if (((global::AllStarProto.sAllStarArZip) obj).urlSpecified)
            {
                global::System.String val4 = ((global::AllStarProto.sAllStarArZip) obj).url;
                if (!((global::System.String) (object) null == (object) val4))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val4, writer);
                }
            }
            // size has no null case, so its flag alone decides. A size of 0 with the flag set is
            // sent as 48, 0.
            if (((global::AllStarProto.sAllStarArZip) obj).sizeSpecified)
            {
                global::System.Int32 val5 = ((global::AllStarProto.sAllStarArZip) obj).size;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            }
            // md5 is sent as text under tag 58, not as raw bytes, so its length prefix counts the
            // UTF-8 bytes of the string.
            if (((global::AllStarProto.sAllStarArZip) obj).md5Specified)
            {
                global::System.String val6 = ((global::AllStarProto.sAllStarArZip) obj).md5;
                if (!((global::System.String) (object) null == (object) val6))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val6, writer);
                }
            }
            // path uses tag 66. It is left out when null even if flagged.
            if (((global::AllStarProto.sAllStarArZip) obj).pathSpecified)
            {
                global::System.String val7 = ((global::AllStarProto.sAllStarArZip) obj).path;
                if (!((global::System.String) (object) null == (object) val7))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
                }
            }
            // fileName uses tag 74, under the same flag-and-non-null rule.
            if (((global::AllStarProto.sAllStarArZip) obj).fileNameSpecified)
            {
                global::System.String val8 = ((global::AllStarProto.sAllStarArZip) obj).fileName;
                if (!((global::System.String) (object) null == (object) val8))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val8, writer);
                }
            }
            if (((global::AllStarProto.sAllStarArZip) obj).isStarSpecified)
            {
                global::System.Boolean val9 = ((global::AllStarProto.sAllStarArZip) obj).isStar;
                // Field 10 still fits a one-byte tag, (10 << 3) | 0 = 80. Field numbers up to 15
                // all fit in one byte.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val9, writer);
            }
            // zipIcon is the last known field. A flagged null zipIcon leaves field 11 out
            // entirely.
            if (((global::AllStarProto.sAllStarArZip) obj).zipIconSpecified)
            {
                global::System.String val10 = ((global::AllStarProto.sAllStarArZip) obj).zipIcon;
                if (!((global::System.String) (object) null == (object) val10))
                {
                    // The tag here is (11 << 3) | 2 = 90.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val10, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAllStarArZip, merging into obj when one is given. Fields absent from the input
        /// keep their previous values and flags.
        /// </summary>
        private static global::AllStarProto.sAllStarArZip Read(global::AllStarProto.sAllStarArZip obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    // Each case creates the object on demand, then stores the value and raises
                    // that field's flag.
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.id = reader.ReadInt64();
                        obj.idSpecified = true;
                        break;
                    case 2: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.starid = reader.ReadInt64();
                        obj.staridSpecified = true;
                        break;
                    // For the string fields the object is created before ReadString, so it exists
                    // even when the value read is not assigned.
                    case 3: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val0 = reader.ReadString();
                        // The flag on the next line is set whether or not a value was assigned, so
                        // it marks that field 3 was present in the input.
                        if (!((global::System.String) (object) null == (object) val0)) obj.name = val0;
                        obj.nameSpecified = true;
                        break;
                    case 4: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val1 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val1)) obj.desc = val1;
                        obj.descSpecified = true;
                        break;
                    case 5: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val2 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val2)) obj.url = val2;
                        obj.urlSpecified = true;
                        break;
                    case 6: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.size = reader.ReadInt32();
                        // size is read as a signed int32 varint, matching WriteInt32 on the
                        // writing side.
                        obj.sizeSpecified = true;
                        break;
                    case 7: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val3 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val3)) obj.md5 = val3;
                        obj.md5Specified = true;
                        break;
                    case 8: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        // path behaves like name: a null read keeps the old string but still sets
                        // the flag.
                        string val4 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val4)) obj.path = val4;
                        obj.pathSpecified = true;
                        break;
                    case 9: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val5 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val5)) obj.fileName = val5;
                        obj.fileNameSpecified = true;
                        break;
                    case 10: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.isStar = reader.ReadBoolean();
                        // An isStar of false from the wire still sets isStarSpecified, so Write
                        // sends the false back.
                        obj.isStarSpecified = true;
                        break;
                    case 11: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        // zipIcon, field 11, is the highest known number. Field 12 and above go to
                        // the default case.
                        string val6 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val6)) obj.zipIcon = val6;
                        obj.zipIconSpecified = true;
                        break;
                    default:
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        // Unknown field numbers are kept so that Write emits them again after
                        // field 11.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // Reached with obj null only when the input had no fields at all.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAllStarArZip newobj = new global::AllStarProto.sAllStarArZip();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // A supplied sAllStarArZip is returned as the same reference.
            return obj;
        }
    
        /// <summary>
        /// Writes an sAllStarInfo. Strings are written only when flagged and non-null, and the ints
        /// hot and order are written only when flagged.
        /// </summary>
        private static void Write(global::AllStarProto.sAllStarInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The pattern matches sAllStarArZip. The five strings need both flag and value, while
            // the int64 id and the two int32 fields need only the flag.
            if (((object) obj).GetType() != typeof(global::AllStarProto.sAllStarInfo))
            {
                ThrowUnexpectedSubtype(typeof (global::AllStarProto.sAllStarInfo), ((object) obj).GetType());
            }
            // id uses tag 8. A negative id takes ten bytes after the tag.
            if (((global::AllStarProto.sAllStarInfo) obj).idSpecified)
            {
                global::System.Int64 val0 = ((global::AllStarProto.sAllStarInfo) obj).id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
            }
            // name uses tag 18.
            if (((global::AllStarProto.sAllStarInfo) obj).nameSpecified)
            {
                global::System.String val1 = ((global::AllStarProto.sAllStarInfo) obj).name;
                if (!((global::System.String) (object) null == (object) val1))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val1, writer);
                }
            }
            // desc uses tag 26.
            if (((global::AllStarProto.sAllStarInfo) obj).descSpecified)
            {
                global::System.String val2 = ((global::AllStarProto.sAllStarInfo) obj).desc;
                if (!((global::System.String) (object) null == (object) val2))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
            // icon uses tag 34.
            if (((global::AllStarProto.sAllStarInfo) obj).iconSpecified)
            {
                global::System.String val3 = ((global::AllStarProto.sAllStarInfo) obj).icon;
                if (!((global::System.String) (object) null == (object) val3))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
                }
            }
            // folder uses tag 42.
            if (((global::AllStarProto.sAllStarInfo) obj).folderSpecified)
            {
                global::System.String val4 = ((global::AllStarProto.sAllStarInfo) obj).folder;
                if (!((global::System.String) (object) null == (object) val4))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val4, writer);
                }
            }
            // hot uses tag 48. A hot of 200 becomes 0xC8 0x01.
            if (((global::AllStarProto.sAllStarInfo) obj).hotSpecified)
            {
                global::System.Int32 val5 = ((global::AllStarProto.sAllStarInfo) obj).hot;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                // A negative hot or order is encoded as 10 bytes, as for any int32 varint.
                global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            }
            // order uses tag 56 and, like hot, is sent even when zero if its flag is set.
            if (((global::AllStarProto.sAllStarInfo) obj).orderSpecified)
            {
                global::System.Int32 val6 = ((global::AllStarProto.sAllStarInfo) obj).order;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            }
            // tag is the last known field, with tag byte 66. An unflagged or null tag string is
            // left out.
            if (((global::AllStarProto.sAllStarInfo) obj).tagSpecified)
            {
                global::System.String val7 = ((global::AllStarProto.sAllStarInfo) obj).tag;
                if (!((global::System.String) (object) null == (object) val7))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
                }
            }
            // Extension data follows the tag string.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (obj), writer);
        }
        /// <summary>
        /// Reads an sAllStarInfo, merging into obj when one is given. The result is never null,
        /// even for empty input.
        /// </summary>
        private static global::AllStarProto.sAllStarInfo Read(global::AllStarProto.sAllStarInfo obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    // Field 1 arrives as an int64 varint and sets idSpecified even when the id is
                    // 0.
                    case 1: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.id = reader.ReadInt64();
                        obj.idSpecified = true;
                        break;
                    case 2: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        // A null read keeps an existing name, but the flag is still raised.
                        string val0 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val0)) obj.name = val0;
                        obj.nameSpecified = true;
                        break;
                    case 3: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val1 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val1)) obj.desc = val1;
                        obj.descSpecified = true;
                        break;
                    case 4: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val2 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val2)) obj.icon = val2;
                        obj.iconSpecified = true;
                        break;
                    case 5: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val3 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val3)) obj.folder = val3;
                        obj.folderSpecified = true;
                        break;
                    case 6: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.hot = reader.ReadInt32();
                        // hot is read as a signed int32, so a ten-byte varint written from a
                        // negative value decodes back to that negative number.
                        obj.hotSpecified = true;
                        break;
                    case 7: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    } obj.order = reader.ReadInt32();
                        // order merges like hot: the last value in the stream wins.
                        obj.orderSpecified = true;
                        break;
                    case 8: if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                    {
                        global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                        global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                        obj = newobj;
                    }
                        string val4 = reader.ReadString();
                        if (!((global::System.String) (object) null == (object) val4)) obj.tag = val4;
                        // tag is field 8, the highest known here. Field 9 and above are kept as
                        // extension data.
                        obj.tagSpecified = true;
                        break;
                    default:
                        if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
                        {
                            global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                            global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                            obj = newobj;
                        }
                        // The unknown field's bytes are appended to obj's extension store, and
                        // Write emits them after field 8.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
                        break;
                }
            // An input with no fields still gets a new, registered instance, so callers never
            // receive null.
            if ((global::System.Object) (object) obj == (global::System.Object) (object) null)
            {
                global::AllStarProto.sAllStarInfo newobj = new global::AllStarProto.sAllStarInfo();
                global::ProtoBuf.ProtoReader.NoteObject((object) (newobj), reader);
                obj = newobj;
            }
            // A supplied instance is returned as the same reference, so a merging caller may
            // discard the return value.
            return obj;
        }
    }
}
