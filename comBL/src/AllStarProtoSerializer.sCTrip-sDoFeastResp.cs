/*
 * Converts a set of AllStarProto message types (sCTrip, sCTrips, sCVip, sCVips, sDeleteNoticeResp,
 * sDoFeastReq, and the write side of sDoFeastResp) to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload emits known fields in ascending
 * field-number order. It nests message-typed members as length-prefixed sub-items through the
 * overload for that member's type, then re-emits unknown fields kept on the object. Each Read
 * overload loops over field headers until the reader returns zero, creates its object on the first
 * field, and stores unrecognized fields as extension data. Every StartSubItem call must be matched
 * by its EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace com.BL
{
    public sealed partial class AllStarProtoSerializer : TypeModel
    {
        /// <summary>
        /// Encodes one sCTrip as fields 1 to 11; the caller has already written this message's own
        /// field header and opened its sub-item, so only the body is produced here.
        /// </summary>
        private static void Write(global::AllStarProto.sCTrip obj, ProtoWriter writer)
        {
            // The check is on the exact runtime type, so a subclass instance throws instead of
            // being written with this type's layout and silently losing its extra members.
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sCTrip)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCTrip), ((object)(obj)).GetType());
            // id goes out on every call, even when it is zero, so a reader always sees field 1.
            // For example, id = 5 writes the tag byte 0x08 ((1 << 3) | varint wire type 0)
            // followed by 0x05. A negative value still encodes as a varint and takes the full ten
            // bytes.
            global::System.Int32 schemaobj_id = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_id, writer);
            global::System.String schemaobj_name = obj.name;
            // A null string writes nothing at all, not even a header, so on reading the property
            // keeps whatever value the new object starts with. An empty string, by contrast, is
            // written with a zero length.
            if(schemaobj_name!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_name, writer);
            }
            // lv is also unconditional. For example, lv = 300 becomes tag 0x18 ((3 << 3) | 0) and
            // then the varint bytes 0xAC 0x02.
            global::System.Int32 schemaobj_lv = obj.lv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_lv, writer);
            global::System.String schemaobj_awardstr = obj.awardstr;
            if(schemaobj_awardstr!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_awardstr, writer);
            }
            // weight9 is emitted only when its Specified flag is true, so a value of zero can
            // still be sent deliberately. Leaving the flag false omits field 5 whatever weight9
            // holds.
            if (obj.weight9Specified)
            {
                global::System.Int32 schemaobj_weight9 = obj.weight9;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_weight9, writer);
            }
            global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs> schemaobj_awards = obj.awards;
            if(schemaobj_awards!=null)
            {
                // The repeated field is written unpacked: each element gets its own field-6 header
                // (tag byte 0x32, that is (6 << 3) | 2), so three elements produce three separate
                // length-prefixed entries in list order. A null list and an empty list both
                // produce no bytes.
                foreach(global::AllStarProto.sProbStuffs schemaobj__obj in schemaobj_awards)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                    // nested body is complete. Dropping or reordering either call leaves the
                    // length wrong and corrupts everything that follows in the stream.
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj__obj, writer);
                    // AllStarProto.sProbStuffs
                    Write(schemaobj__obj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            global::System.String schemaobj_background = obj.background;
            if(schemaobj_background!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_background, writer);
            }
            global::System.String schemaobj_stuffstr1 = obj.stuffstr1;
            if(schemaobj_stuffstr1!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_stuffstr1, writer);
            }
            // Nested messages are skipped entirely when null; when present they are written under
            // field 9 with tag byte 0x4A ((9 << 3) | 2).
            global::AllStarProto.sStuff schemaobj_stuff1 = obj.stuff1;
            if(schemaobj_stuff1!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj_stuff1, writer);
                // AllStarProto.sStuff
                Write(schemaobj_stuff1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            global::System.String schemaobj_stuffstr10 = obj.stuffstr10;
            if(schemaobj_stuffstr10!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_stuffstr10, writer);
            }
            global::AllStarProto.sStuff schemaobj_stuff10 = obj.stuff10;
            if(schemaobj_stuff10!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj_stuff10, writer);
                // AllStarProto.sStuff
                Write(schemaobj_stuff10, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Unknown fields captured by an earlier Read are written back after the known ones, so
            // a message passing through this code keeps data from fields this layout does not
            // list.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sCTrip body, filling the object passed in or creating one when obj is null.
        /// Fields may arrive in any order, and a field that repeats overwrites the earlier scalar
        /// value.
        /// </summary>
        private static global::AllStarProto.sCTrip Read(global::AllStarProto.sCTrip obj, ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the current sub-item or stream, which is
            // what ends the loop. Positive numbers select a case below, and unlisted numbers fall
            // to default.
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it with the reader right away, before any field is set. Each case
                    // repeats this check so that whichever field comes first does the creation.
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_id = reader.ReadInt32();
                    obj.id = schemaobj_id;
                    break;
            case 2:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_name = reader.ReadString();
                    // The null check keeps an existing name in place if the reader yields null, so
                    // the property is only ever replaced by a real string.
                    if(schemaobj_name!=null)
                    obj.name = schemaobj_name;
                    break;
            case 3:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_lv = reader.ReadInt32();
                    obj.lv = schemaobj_lv;
                    break;
            case 4:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_awardstr = reader.ReadString();
                    if(schemaobj_awardstr!=null)
                    obj.awardstr = schemaobj_awardstr;
                    break;
            case 5:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_weight9 = reader.ReadInt32();
                    obj.weight9 = schemaobj_weight9;
                    // Setting the flag alongside the value means a later Write emits field 5
                    // again, even when the value read was zero.
                    obj.weight9Specified = true;
                    break;
            case 6:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs> schemaobj_awards = obj.awards;
                    // A fresh list is made when the object has none, so the loop below always has
                    // somewhere to add elements.
                    if(schemaobj_awards==null) schemaobj_awards = new global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs>();
                    // The current field number is kept so the loop can keep consuming headers for
                    // the same field.
                    int index = reader.FieldNumber;

                    // Each pass reads one length-prefixed element. TryReadFieldHeader then
                    // consumes the next header only if it carries the same field number, so
                    // consecutive entries are read in one go. A header for a different field is
                    // left for the outer loop. Entries that arrive non-consecutively re-enter this
                    // case.
                    do {
                    global::System.Collections.Generic.List<global::AllStarProto.sProbStuffs> schemaobj__tmp = schemaobj_awards;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AllStarProto.sProbStuffs readobj__obj = null;
                    // AllStarProto.sProbStuffs
                    readobj__obj = Read((global::AllStarProto.sProbStuffs)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    // Elements are appended in wire order, matching the order Write emits them.
                    schemaobj__tmp.Add(readobj__obj);
                    } while (reader.TryReadFieldHeader(index));
                    break;
            case 7:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_background = reader.ReadString();
                    if(schemaobj_background!=null)
                    obj.background = schemaobj_background;
                    break;
            case 8:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_stuffstr1 = reader.ReadString();
                    if(schemaobj_stuffstr1!=null)
                    obj.stuffstr1 = schemaobj_stuffstr1;
                    break;
            case 9:
                {
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // The current stuff1 is handed to the nested Read, so the incoming fields
                    // merge into an existing instance instead of replacing it wholesale, which is
                    // how protobuf merges repeated occurrences of a message field.
                    global::AllStarProto.sStuff prop_obj = obj.stuff1;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // AllStarProto.sStuff
                    prop_obj = Read(prop_obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    // The result is stored only when non-null, so a null return from the nested
                    // Read leaves the previous stuff1 untouched.
                    if (prop_obj != null) obj.stuff1 = prop_obj;
                    break;
                }
            case 10:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_stuffstr10 = reader.ReadString();
                    if(schemaobj_stuffstr10!=null)
                    obj.stuffstr10 = schemaobj_stuffstr10;
                    break;
            case 11:
                {
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // Same merge rule as field 9, applied to stuff10 under field 11.
                    global::AllStarProto.sStuff prop_obj = obj.stuff10;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // AllStarProto.sStuff
                    prop_obj = Read(prop_obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if (prop_obj != null) obj.stuff10 = prop_obj;
                    break;
                }
                default:
                    if(obj==null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // Any unrecognized field number is preserved on the object as extension data;
                    // that data is what AppendExtensionData writes back at the end of Write.
                    reader.AppendExtensionData(obj);
                    break;
            }
            // An empty body never enters the switch, so the object is created here. Callers
            // therefore get a non-null sCTrip even from a zero-length message.
            if (obj == null) {global::AllStarProto.sCTrip newobj_obj = new global::AllStarProto.sCTrip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes the sCTrips container: a version number in field 1, then each sCTrip as a nested
        /// message under field 2.
        /// </summary>
        private static void Write(global::AllStarProto.sCTrips obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sCTrips)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCTrips), ((object)(obj)).GetType());
            global::System.Int32 schemaobj_version = obj.version;
            // version is written every time, including zero, so the receiver always gets field 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_version, writer);
            global::System.Collections.Generic.List<global::AllStarProto.sCTrip> schemaobj_datas = obj.datas;
            if(schemaobj_datas!=null)
            {
                // Each list entry is framed as its own field-2 sub-item and encoded by the sCTrip
                // overload above. A null or empty list writes no entries.
                foreach(global::AllStarProto.sCTrip schemaobj__obj in schemaobj_datas)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj__obj, writer);
                    // AllStarProto.sCTrip
                    Write(schemaobj__obj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            // Unknown fields previously read into this container are written after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sCTrips body, merging into obj when given or creating a new container when
        /// the first field arrives.
        /// </summary>
        private static global::AllStarProto.sCTrips Read(global::AllStarProto.sCTrips obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    if(obj==null) {global::AllStarProto.sCTrips newobj_obj = new global::AllStarProto.sCTrips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_version = reader.ReadInt32();
                    obj.version = schemaobj_version;
                    break;
            case 2:
                    if(obj==null) {global::AllStarProto.sCTrips newobj_obj = new global::AllStarProto.sCTrips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // A fresh list is made when the container has none, so the loop below always
                    // has somewhere to add entries.
                    global::System.Collections.Generic.List<global::AllStarProto.sCTrip> schemaobj_datas = obj.datas;
                    if(schemaobj_datas==null) schemaobj_datas = new global::System.Collections.Generic.List<global::AllStarProto.sCTrip>();
                    // The do/while loop below reads back-to-back field-2 entries in one pass,
                    // stopping at the first header with a different number. Each entry is read
                    // with a null target, so each becomes a new sCTrip.
                    int index = reader.FieldNumber;

                    do {
                    global::System.Collections.Generic.List<global::AllStarProto.sCTrip> schemaobj__tmp = schemaobj_datas;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AllStarProto.sCTrip readobj__obj = null;
                    // AllStarProto.sCTrip
                    readobj__obj = Read((global::AllStarProto.sCTrip)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    schemaobj__tmp.Add(readobj__obj);
                    } while (reader.TryReadFieldHeader(index));
                    break;
                default:
                    if(obj==null) {global::AllStarProto.sCTrips newobj_obj = new global::AllStarProto.sCTrips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    reader.AppendExtensionData(obj);
                    break;
            }
            // An empty body still yields a new, registered sCTrips instead of null.
            if (obj == null) {global::AllStarProto.sCTrips newobj_obj = new global::AllStarProto.sCTrips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes an sCVip. lv, day and pay are always written. The name, icon and desc strings
        /// and the two nested messages are skipped when null. The remaining members are gated by
        /// their Specified flags.
        /// </summary>
        private static void Write(global::AllStarProto.sCVip obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sCVip)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCVip), ((object)(obj)).GetType());
            // For example, lv = 2 writes 0x08 0x02, and pay = 0 still writes 0x28 0x00 ((5 << 3) |
            // 0, then zero).
            global::System.Int32 schemaobj_lv = obj.lv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_lv, writer);
            global::System.String schemaobj_name = obj.name;
            if(schemaobj_name!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_name, writer);
            }
            global::System.String schemaobj_icon = obj.icon;
            if(schemaobj_icon!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_icon, writer);
            }
            global::System.Int32 schemaobj_day = obj.day;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_day, writer);
            global::System.Int32 schemaobj_pay = obj.pay;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_pay, writer);
            global::System.String schemaobj_desc = obj.desc;
            if(schemaobj_desc!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(schemaobj_desc, writer);
            }
            // quotastr needs both its Specified flag and a non-null value; a Specified but null
            // string writes nothing, so the flag alone does not guarantee field 7 appears.
            if (obj.quotastrSpecified)
            {
                global::System.String schemaobj_quotastr = obj.quotastr;
                if(schemaobj_quotastr!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(schemaobj_quotastr, writer);
                }
            }
            // addquota is nested through the sAddQuota overload as a length-prefixed field 8 when
            // present.
            global::AllStarProto.sAddQuota schemaobj_addquota = obj.addquota;
            if(schemaobj_addquota!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj_addquota, writer);
                // AllStarProto.sAddQuota
                Write(schemaobj_addquota, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // addexp and addgold are sent only when flagged, which lets a zero bonus be
            // transmitted explicitly and an unset one be omitted.
            if (obj.addexpSpecified)
            {
                global::System.Int32 schemaobj_addexp = obj.addexp;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_addexp, writer);
            }
            if (obj.addgoldSpecified)
            {
                global::System.Int32 schemaobj_addgold = obj.addgold;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_addgold, writer);
            }
            // Same double condition as quotastr: flag set and value non-null.
            if (obj.addattrstrSpecified)
            {
                global::System.String schemaobj_addattrstr = obj.addattrstr;
                if(schemaobj_addattrstr!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(schemaobj_addattrstr, writer);
                }
            }
            // addattr is nested through the sAttr overload under field 12 when present.
            global::AllStarProto.sAttr schemaobj_addattr = obj.addattr;
            if(schemaobj_addattr!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj_addattr, writer);
                // AllStarProto.sAttr
                Write(schemaobj_addattr, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Booleans are written as varints (one byte, 0 or 1) and, like the other optional
            // scalars, only when their Specified flag is set, so false can still be sent
            // explicitly.
            if (obj.skill2Specified)
            {
                global::System.Boolean schemaobj_skill2 = obj.skill2;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(schemaobj_skill2, writer);
            }
            if (obj.skill3Specified)
            {
                global::System.Boolean schemaobj_skill3 = obj.skill3;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(schemaobj_skill3, writer);
            }
            // Unknown fields kept on the sCVip are written after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sCVip body. Fields may arrive in any order, and the object is created on the
        /// first field.
        /// </summary>
        private static global::AllStarProto.sCVip Read(global::AllStarProto.sCVip obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_lv = reader.ReadInt32();
                    obj.lv = schemaobj_lv;
                    break;
            case 2:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_name = reader.ReadString();
                    if(schemaobj_name!=null)
                    obj.name = schemaobj_name;
                    break;
            case 3:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_icon = reader.ReadString();
                    if(schemaobj_icon!=null)
                    obj.icon = schemaobj_icon;
                    break;
            case 4:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_day = reader.ReadInt32();
                    obj.day = schemaobj_day;
                    break;
            case 5:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_pay = reader.ReadInt32();
                    obj.pay = schemaobj_pay;
                    break;
            case 6:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_desc = reader.ReadString();
                    if(schemaobj_desc!=null)
                    obj.desc = schemaobj_desc;
                    break;
            case 7:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_quotastr = reader.ReadString();
                    if(schemaobj_quotastr!=null)
                    obj.quotastr = schemaobj_quotastr;
                    // The flag is set once field 7 has been read, whatever value ReadString
                    // returned, so the presence of the field is what marks it specified.
                    obj.quotastrSpecified = true;
                    break;
            case 8:
                {
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // The existing addquota, if any, is passed to the nested Read so new fields
                    // merge into it; the result replaces it only when non-null.
                    global::AllStarProto.sAddQuota prop_obj = obj.addquota;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // AllStarProto.sAddQuota
                    prop_obj = Read(prop_obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if (prop_obj != null) obj.addquota = prop_obj;
                    break;
                }
            case 9:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_addexp = reader.ReadInt32();
                    obj.addexp = schemaobj_addexp;
                    // Marking addexp specified after reading makes a later Write emit field 9
                    // again, even for a value of zero.
                    obj.addexpSpecified = true;
                    break;
            case 10:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_addgold = reader.ReadInt32();
                    obj.addgold = schemaobj_addgold;
                    obj.addgoldSpecified = true;
                    break;
            case 11:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.String schemaobj_addattrstr = reader.ReadString();
                    if(schemaobj_addattrstr!=null)
                    obj.addattrstr = schemaobj_addattrstr;
                    // As with quotastr, arrival of field 11 sets the flag regardless of the value
                    // read.
                    obj.addattrstrSpecified = true;
                    break;
            case 12:
                {
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // addattr merges in the same way as addquota, through the sAttr overload.
                    global::AllStarProto.sAttr prop_obj = obj.addattr;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // AllStarProto.sAttr
                    prop_obj = Read(prop_obj, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if (prop_obj != null) obj.addattr = prop_obj;
                    break;
                }
            case 13:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // ReadBoolean decodes the varint into a bool; the flag records that field 13
                    // was present, so false survives a read/write round trip.
                    global::System.Boolean schemaobj_skill2 = reader.ReadBoolean();
                    obj.skill2 = schemaobj_skill2;
                    obj.skill2Specified = true;
                    break;
            case 14:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Boolean schemaobj_skill3 = reader.ReadBoolean();
                    obj.skill3 = schemaobj_skill3;
                    obj.skill3Specified = true;
                    break;
                default:
                    if(obj==null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // Unlisted field numbers are stored as extension data, which Write re-emits.
                    reader.AppendExtensionData(obj);
                    break;
            }
            // A zero-length body still yields a new, registered sCVip.
            if (obj == null) {global::AllStarProto.sCVip newobj_obj = new global::AllStarProto.sCVip(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes the sCVips container: version in field 1, then each sCVip as its own nested
        /// field-2 message in list order.
        /// </summary>
        private static void Write(global::AllStarProto.sCVips obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sCVips)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCVips), ((object)(obj)).GetType());
            global::System.Int32 schemaobj_version = obj.version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_version, writer);
            global::System.Collections.Generic.List<global::AllStarProto.sCVip> schemaobj_datas = obj.datas;
            if(schemaobj_datas!=null)
            {
                // Each list entry is framed as its own field-2 sub-item, as in the sCTrips
                // container. A null or empty list writes no entries.
                foreach(global::AllStarProto.sCVip schemaobj__obj in schemaobj_datas)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj__obj, writer);
                    // AllStarProto.sCVip
                    Write(schemaobj__obj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sCVips body, creating the container when the first field arrives.
        /// </summary>
        private static global::AllStarProto.sCVips Read(global::AllStarProto.sCVips obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    if(obj==null) {global::AllStarProto.sCVips newobj_obj = new global::AllStarProto.sCVips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_version = reader.ReadInt32();
                    obj.version = schemaobj_version;
                    break;
            case 2:
                    if(obj==null) {global::AllStarProto.sCVips newobj_obj = new global::AllStarProto.sCVips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Collections.Generic.List<global::AllStarProto.sCVip> schemaobj_datas = obj.datas;
                    if(schemaobj_datas==null) schemaobj_datas = new global::System.Collections.Generic.List<global::AllStarProto.sCVip>();
                    // Consecutive field-2 entries are consumed by the do/while loop below; each is
                    // read with a null target, so each becomes a new sCVip.
                    int index = reader.FieldNumber;

                    do {
                    global::System.Collections.Generic.List<global::AllStarProto.sCVip> schemaobj__tmp = schemaobj_datas;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AllStarProto.sCVip readobj__obj = null;
                    // AllStarProto.sCVip
                    readobj__obj = Read((global::AllStarProto.sCVip)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    schemaobj__tmp.Add(readobj__obj);
                    } while (reader.TryReadFieldHeader(index));
                    break;
                default:
                    if(obj==null) {global::AllStarProto.sCVips newobj_obj = new global::AllStarProto.sCVips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    reader.AppendExtensionData(obj);
                    break;
            }
            // An empty body still returns a registered instance rather than null.
            if (obj == null) {global::AllStarProto.sCVips newobj_obj = new global::AllStarProto.sCVips(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes an sDeleteNoticeResp: field 1 is written as a 64-bit varint only when
        /// idSpecified is true, so a message with the flag unset carries no known fields.
        /// </summary>
        private static void Write(global::AllStarProto.sDeleteNoticeResp obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sDeleteNoticeResp)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sDeleteNoticeResp), ((object)(obj)).GetType());
            if (obj.idSpecified)
            {
                global::System.Int64 schemaobj_id = obj.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(schemaobj_id, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sDeleteNoticeResp. Reading field 1 sets both id and idSpecified, so
        /// re-serializing keeps the field even when the id is zero.
        /// </summary>
        private static global::AllStarProto.sDeleteNoticeResp Read(global::AllStarProto.sDeleteNoticeResp obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    if(obj==null) {global::AllStarProto.sDeleteNoticeResp newobj_obj = new global::AllStarProto.sDeleteNoticeResp(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    // ReadInt64 accepts the full 64-bit range written by WriteInt64 on the other
                    // side.
                    global::System.Int64 schemaobj_id = reader.ReadInt64();
                    obj.id = schemaobj_id;
                    obj.idSpecified = true;
                    break;
                default:
                    if(obj==null) {global::AllStarProto.sDeleteNoticeResp newobj_obj = new global::AllStarProto.sDeleteNoticeResp(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    reader.AppendExtensionData(obj);
                    break;
            }
            // Without field 1 the result is a fresh instance with idSpecified left as the
            // constructor sets it.
            if (obj == null) {global::AllStarProto.sDeleteNoticeResp newobj_obj = new global::AllStarProto.sDeleteNoticeResp(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes an sDoFeastReq whose only known field, kind, is written on every call. For
        /// example, kind = 1 gives the bytes 0x08 0x01.
        /// </summary>
        private static void Write(global::AllStarProto.sDoFeastReq obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sDoFeastReq)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sDoFeastReq), ((object)(obj)).GetType());
            global::System.Int32 schemaobj_kind = obj.kind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaobj_kind, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes an sDoFeastReq; a repeated field 1 overwrites kind, and other fields are kept as
        /// extension data.
        /// </summary>
        private static global::AllStarProto.sDoFeastReq Read(global::AllStarProto.sDoFeastReq obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
            case 1:
                    if(obj==null) {global::AllStarProto.sDoFeastReq newobj_obj = new global::AllStarProto.sDoFeastReq(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    global::System.Int32 schemaobj_kind = reader.ReadInt32();
                    obj.kind = schemaobj_kind;
                    break;
                default:
                    if(obj==null) {global::AllStarProto.sDoFeastReq newobj_obj = new global::AllStarProto.sDoFeastReq(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
                    reader.AppendExtensionData(obj);
                    break;
            }
            // An empty body yields a new instance with kind at its default.
            if (obj == null) {global::AllStarProto.sDoFeastReq newobj_obj = new global::AllStarProto.sDoFeastReq(); global::ProtoBuf.ProtoReader.NoteObject(newobj_obj, reader); obj = newobj_obj;}
            return obj;
        }
        /// <summary>
        /// Encodes an sDoFeastResp. Its feast member is nested through the sFeast overload as a
        /// length-prefixed field 1 (tag byte 0x0A) and omitted entirely when null.
        /// </summary>
        private static void Write(global::AllStarProto.sDoFeastResp obj, ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::AllStarProto.sDoFeastResp)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sDoFeastResp), ((object)(obj)).GetType());
            global::AllStarProto.sFeast schemaobj_feast = obj.feast;
            if(schemaobj_feast!=null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The sub-item token must be passed to EndSubItem after the nested Write so the
                // length prefix for the feast body is filled in correctly.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(schemaobj_feast, writer);
                // AllStarProto.sFeast
                Write(schemaobj_feast, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Unknown fields carried on the response are appended after feast, so they are kept
            // when the message is written again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
