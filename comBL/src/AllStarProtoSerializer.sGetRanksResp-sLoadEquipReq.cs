/*
 * Pairs of static Write and Read routines encode and decode a run of protocol-buffer messages
 * through protobuf-net's ProtoWriter and ProtoReader, one field at a time, with fixed field
 * numbers and wire types. Write emits the known fields in ascending field number. For list fields
 * it calls the Write overload of each element type, and it ends with any extension data the object
 * carries. Read loops over field headers until the message ends, creates the target object at the
 * first field it meets (or at the end if there are none), registers it with the reader, and sends
 * unknown field numbers into extension data so they are kept for a later Write. Optional scalars
 * come with a paired Specified flag: the flag decides whether the scalar is written, and Read sets
 * it when the scalar is read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AllStarProto;
namespace com.BL
{
    public sealed partial class AllStarProtoSerializer : TypeModel
    {
        #region sGetRanksResp
        /// <summary>
        /// Encodes an sGetRanksResp. Each rank becomes its own length-delimited field 1 entry,
        /// gamecid follows as field 2 only when gamecidSpecified is set, and any extension data
        /// comes last.
        /// </summary>
        private static void Write(sGetRanksResp obj, ProtoWriter dest)
        {
            // The exact-type check throws for derived classes, because this routine encodes only
            // the declared members of sGetRanksResp and a subtype's extra members would not reach
            // the wire.
            if(obj.GetType() != typeof(sGetRanksResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetRanksResp), obj.GetType());
            var ranks = obj.ranks;
            // A null list writes nothing, so a null list and an empty list both encode as no field
            // 1 at all and look the same on the wire.
            if(ranks != null) {
                var list = ranks;
                foreach(var val in list) {
                    // Each element gets its own header, so the list is not packed; three ranks
                    // produce three field 1 entries. Each starts with the header byte (1 << 3) | 2
                    // = 10 for a length-delimited field 1.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem opens a length-prefixed nested message, and EndSubItem closes
                    // it after the element's own Write has run. The three calls must stay paired
                    // and in this order, or the length prefix no longer matches the nested bytes.
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    // The token returned by StartSubItem is handed back here so the writer closes
                    // the same nested message it opened.
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // gamecid is optional: with the flag false nothing is written, even for a nonzero
            // value. With the flag true and gamecid 5, the bytes are the header (2 << 3) | 0 = 16
            // followed by the varint 5.
            if(obj.gamecidSpecified) {
                int val = obj.gamecid;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            // Extension data holds fields this type does not know, gathered by Read's default
            // branch. Writing them last keeps them in the message for the next reader.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes fields into obj, or into a new sGetRanksResp when obj is null, until
        /// ReadFieldHeader returns zero at the end of the message or sub-message. The order of
        /// fields on the wire does not matter.
        /// </summary>
        private static sGetRanksResp Read(sGetRanksResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        // The object is created lazily at the first field and passed to NoteObject
                        // so the reader tracks it as the instance being built. Every case repeats
                        // this step because any case may be the first one met.
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRanksResp(), source);
                        List<sRank> ranks = obj.ranks;
                        if(ranks == null) ranks = new List<AllStarProto.sRank>();
                        // The loop has already consumed the header of the first element, so the
                        // do-while reads that element before checking for more. TryReadFieldHeader
                        // consumes the next header only when it has this same field number, so a
                        // run of consecutive field 1 entries is read here in one pass and any
                        // other field goes back to the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sRank> target = ranks;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the sRank reader allocate a new element for every
                            // entry.
                            var item = Read((sRank)null, source);
                            ProtoReader.EndSubItem(token, source);
                            // Elements are appended in wire order, so the order of ranks is kept
                            // across a round trip.
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 2: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRanksResp(), source);
                        // Reading field 2 sets gamecidSpecified, so a value read as 0 is still
                        // written back on the next Write.
                        obj.gamecid = source.ReadInt32();
                        obj.gamecidSpecified = true;
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRanksResp(), source);
                        // Unknown field numbers are stored as extension data rather than dropped,
                        // and Write later appends them as they were.
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            // A message with no fields still yields a new object, so this routine does not return
            // null.
            if(obj == null) ProtoReader.NoteObject(obj = new sGetRanksResp(), source);
            return obj;
        }
        #endregion
        #region sGetRoleEquipReq
        /// <summary>
        /// roleid is a required scalar and is written without condition: a roleid of 0 still costs
        /// the header byte 8 and the value byte 0.
        /// </summary>
        private static void Write(sGetRoleEquipReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetRoleEquipReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetRoleEquipReq), obj.GetType());
            long val = obj.roleid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reading field 1 assigns roleid. If the field is absent, roleid keeps the value obj or
        /// the new instance already had, and if field 1 appears twice the last value wins.
        /// </summary>
        private static sGetRoleEquipReq Read(sGetRoleEquipReq obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipReq(), source);
                        obj.roleid = source.ReadInt64();
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipReq(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipReq(), source);
            return obj;
        }
        #endregion
        #region sGetRoleEquipResp
        /// <summary>
        /// Writes roleid first as field 1, always, then each equipment entry as a separate
        /// length-delimited field 2 entry, then the extension data.
        /// </summary>
        private static void Write(sGetRoleEquipResp obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetRoleEquipResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetRoleEquipResp), obj.GetType());
            long val1 = obj.roleid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val1, dest);
            var equips = obj.equips;
            if(equips != null) {
                var list = equips;
                foreach(var val2 in list) {
                    // The header byte for a length-delimited field 2 is (2 << 3) | 2 = 18, and one
                    // is written before each element.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val2, dest);
                    Write(val2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fields 1 and 2 may arrive in either order or interleaved. Each separate run of field 2
        /// entries enters case 2 again and adds to the same list.
        /// </summary>
        private static sGetRoleEquipResp Read(sGetRoleEquipResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipResp(), source);
                        obj.roleid = source.ReadInt64();
                        break;
                    }
                    case 2: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipResp(), source);
                        List<sEquip> equips = obj.equips;
                        if(equips == null) equips = new List<AllStarProto.sEquip>();
                        // The field number is captured before the loop so that TryReadFieldHeader
                        // compares the next header against this run's number, here 2.
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sEquip> target = equips;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each entry goes through the sEquip reader with null, so every
                            // equipment item is a separate new object.
                            var item = Read((sEquip)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipResp(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetRoleEquipResp(), source);
            return obj;
        }
        #endregion
        #region sGetSearchReq
        /// <summary>
        /// kind is required and is always written as a 32-bit varint. Under the protocol-buffer
        /// int32 rule, a negative kind such as -1 is sign-extended to ten bytes on the wire.
        /// </summary>
        private static void Write(sGetSearchReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetSearchReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetSearchReq), obj.GetType());
            int val = obj.kind;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static sGetSearchReq Read(sGetSearchReq obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchReq(), source);
                        // kind has no Specified flag, so after decoding a 0 and an absent field
                        // look the same.
                        obj.kind = source.ReadInt32();
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchReq(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchReq(), source);
            return obj;
        }
        #endregion
        #region sGetSearchResp
        /// <summary>
        /// Encodes the notice list as repeated length-delimited field 1 entries. With no scalars, a
        /// null notice list and no extension data give an empty message body.
        /// </summary>
        private static void Write(sGetSearchResp obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetSearchResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetSearchResp), obj.GetType());
            var notice = obj.notice;
            if(notice != null) {
                var list = notice;
                foreach(var val in list) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static sGetSearchResp Read(sGetSearchResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchResp(), source);
                        List<sNotice> notice = obj.notice;
                        if(notice == null) notice = new List<AllStarProto.sNotice>();
                        // As in the other list readers, consecutive notice entries are taken in
                        // one do-while pass, each decoded by the sNotice reader.
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sNotice> target = notice;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            var item = Read((sNotice)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchResp(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetSearchResp(), source);
            return obj;
        }
        #endregion
        #region sGetSkillReq
        /// <summary>
        /// The type has no known fields, so its output is only the extension data captured when it
        /// was read. An instance with no captured extension data encodes to zero bytes.
        /// </summary>
        private static void Write(sGetSkillReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetSkillReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetSkillReq), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// With no known field numbers, the default branch takes every field and keeps it as
        /// extension data.
        /// </summary>
        private static sGetSkillReq Read(sGetSkillReq obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSkillReq(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetSkillReq(), source);
            return obj;
        }
        #endregion
        #region sGetSkillResp
        /// <summary>
        /// Encodes each skill as a separate length-delimited field 1 entry through the sSkill
        /// writer, then the extension data.
        /// </summary>
        private static void Write(sGetSkillResp obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetSkillResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetSkillResp), obj.GetType());
            var skills = obj.skills;
            if(skills != null) {
                var list = skills;
                foreach(var val in list) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes repeated field 1 entries with the sSkill reader; any other field number goes to
        /// extension data.
        /// </summary>
        private static sGetSkillResp Read(sGetSkillResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSkillResp(), source);
                        List<sSkill> skills = obj.skills;
                        if(skills == null) skills = new List<AllStarProto.sSkill>();
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sSkill> target = skills;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            var item = Read((sSkill)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetSkillResp(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetSkillResp(), source);
            return obj;
        }
        #endregion
        #region sGetStarTitleReq
        /// <summary>
        /// All four fields are optional, each guarded by its Specified flag, and they are written
        /// in the order id, name, isStar, pass as fields 1 to 4.
        /// </summary>
        private static void Write(sGetStarTitleReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetStarTitleReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetStarTitleReq), obj.GetType());
            if(obj.idSpecified) {
                long val = obj.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
            // name needs both its flag and a non-null value; if the flag is set but name is null,
            // nothing is written for field 2.
            if(obj.nameSpecified) {
                var val = obj.name;
                if(val != null) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            // A bool is written as a varint, so isStar true becomes the header 24 followed by the
            // byte 1.
            if(obj.isStarSpecified) {
                bool val = obj.isStar;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            // pass is a 64-bit varint on field 4; in this request type field 4 is a plain scalar,
            // not a sub-message.
            if(obj.passSpecified) {
                long val = obj.pass;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Each branch sets its Specified flag after the assignment, which makes the field appear
        /// again on the next Write.
        /// </summary>
        private static sGetStarTitleReq Read(sGetStarTitleReq obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
                        obj.id = source.ReadInt64();
                        obj.idSpecified = true;
                        break;
                    }
                    case 2: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
                        string name = source.ReadString();
                        // The null check keeps any existing name if the reader returns null, but
                        // nameSpecified is set either way.
                        if(name != null) obj.name = name;
                        obj.nameSpecified = true;
                        break;
                    }
                    case 3: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
                        obj.isStar = source.ReadBoolean();
                        obj.isStarSpecified = true;
                        break;
                    }
                    case 4: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
                        obj.pass = source.ReadInt64();
                        obj.passSpecified = true;
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleReq(), source);
            return obj;
        }
        #endregion
        #region sGetStarTitleResp
        /// <summary>
        /// Shares fields 1 to 3 and their rules with sGetStarTitleReq, but here field 4 is a
        /// repeated list of sAllStarArZip sub-messages rather than an int64. The same field number
        /// carries a different wire type in the two types, so their bytes cannot be read as each
        /// other.
        /// </summary>
        private static void Write(sGetStarTitleResp obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetStarTitleResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetStarTitleResp), obj.GetType());
            if(obj.idSpecified) {
                long val = obj.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
            if(obj.nameSpecified) {
                var val = obj.name;
                if(val != null) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            if(obj.isStarSpecified) {
                bool val = obj.isStar;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            // zips has no Specified flag; it is present on the wire only when the list is non-null
            // and has elements.
            var zips = obj.zips;
            if(zips != null) {
                var list = zips;
                foreach(var val in list) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static sGetStarTitleResp Read(sGetStarTitleResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
                        obj.id = source.ReadInt64();
                        obj.idSpecified = true;
                        break;
                    }
                    case 2: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
                        string name = source.ReadString();
                        if(name != null) obj.name = name;
                        obj.nameSpecified = true;
                        break;
                    }
                    case 3: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
                        obj.isStar = source.ReadBoolean();
                        obj.isStarSpecified = true;
                        break;
                    }
                    case 4: {
                        // Field 4 entries here are length-delimited, and each is decoded by the
                        // sAllStarArZip reader.
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
                        List<sAllStarArZip> zips = obj.zips;
                        if(zips == null) zips = new List<AllStarProto.sAllStarArZip>();
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sAllStarArZip> target = zips;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            var item = Read((sAllStarArZip)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetStarTitleResp(), source);
            return obj;
        }
        #endregion
        #region sGetTitleReq
        /// <summary>
        /// Like sGetSkillReq, this type declares no fields, so only captured extension data is
        /// written.
        /// </summary>
        private static void Write(sGetTitleReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetTitleReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetTitleReq), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Every field number falls to the default branch and is kept as extension data, so a later
        /// Write sends it out again.
        /// </summary>
        private static sGetTitleReq Read(sGetTitleReq obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetTitleReq(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetTitleReq(), source);
            return obj;
        }
        #endregion
        #region sGetTitleResp
        /// <summary>
        /// Encodes each info entry as a separate length-delimited field 1 entry through the
        /// sRoleArInfo writer, then the extension data.
        /// </summary>
        private static void Write(sGetTitleResp obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sGetTitleResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sGetTitleResp), obj.GetType());
            var infos = obj.infos;
            if(infos != null) {
                var list = infos;
                foreach(var val in list) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes repeated field 1 entries with the sRoleArInfo reader, one object per entry, in
        /// wire order.
        /// </summary>
        private static sGetTitleResp Read(sGetTitleResp obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetTitleResp(), source);
                        List<sRoleArInfo> infos = obj.infos;
                        if(infos == null) infos = new List<AllStarProto.sRoleArInfo>();
                        int fieldNumber = source.FieldNumber;
                        do{
                            List<sRoleArInfo> target = infos;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            var item = Read((sRoleArInfo)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default: {
                        if(obj == null) ProtoReader.NoteObject(obj = new sGetTitleResp(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new sGetTitleResp(), source);
            return obj;
        }
        #endregion
        #region sLoadEquipReq
        /// <summary>
        /// cid is always written as field 1, and isSuit follows as field 2 only when
        /// isSuitSpecified is set. For cid 3 and isSuit true the body is the bytes 8, 3, 16, 1
        /// before any extension data.
        /// </summary>
        private static void Write(sLoadEquipReq obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(sLoadEquipReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sLoadEquipReq), obj.GetType());
            int val = obj.cid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
            if(obj.isSuitSpecified) {
                bool isSuit = obj.isSuit;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(isSuit, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        #endregion
    }
}
