/*
 * Converts the sSetPayResp through sSigninUserResp message types to and from the protobuf wire
 * format with protobuf-net's ProtoReader and ProtoWriter, as static Write and Read overloads on
 * the partial serializer model. Each Write emits known fields in ascending field-number order. It
 * skips null references and any optional value whose Specified flag is false, then appends stored
 * extension data. Each Read loops over field headers, dispatches on the field number and routes
 * unrecognised numbers into the instance's extension data. Nested messages go through the overload
 * for the child type between StartSubItem and EndSubItem, so these overloads call each other
 * through overload resolution.
 */
using AllStarProto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace com.BL
{
    /// <summary>
    /// 序列化代码
    /// </summary>
    public sealed partial class AllStarProtoSerializer : TypeModel
    {
        /// <summary>
        /// Decodes sSetPayResp from two varint int32 fields: 1 into rolePay and 2 into playerPay.
        /// Reading either field also sets its Specified flag, so a received zero is marked present
        /// rather than looking absent.
        /// </summary>
        private static sSetPayResp Read(sSetPayResp instance, ProtoReader source)
        {
            // The loop ends when ReadFieldHeader returns 0, which happens at the end of the stream
            // or at the end of the enclosing length-limited sub-item.
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    // The target is created lazily, so a caller may pass an existing object to
                    // merge into. NoteObject registers a newly created object with the reader
                    // before its fields are filled, which lets protobuf-net resolve references to
                    // it.
                    if (instance == null)
                    {
                        instance = new sSetPayResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // For example, the bytes 08 05 carry header 8 (field 1, varint) and the value
                    // 5, so rolePay becomes 5. If the field repeats, the last value wins.
                    instance.rolePay = source.ReadInt32();
                    instance.rolePaySpecified = true;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSetPayResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.playerPay = source.ReadInt32();
                    instance.playerPaySpecified = true;
                    continue;
                }
                // Any field number not listed here, such as a field 3 from a sender with a larger
                // schema, lands in this case.
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSetPayResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The unknown field is stored in the instance's extension data rather than
                    // dropped, so a matching Write can emit it again through AppendExtensionData.
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          // An empty payload never enters the loop, yet this still returns a new registered
          // object. The result is never null.
          if (instance == null)
          {
            instance = new sSetPayResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSetQuotaCdResp as two optional length-delimited sub-messages, quotas as field 1
        /// and cds as field 2. A null child is omitted entirely instead of being written as an
        /// empty message.
        /// </summary>
        private static void Write(sSetQuotaCdResp instance, ProtoWriter dest)
        {
            // The comparison is on the exact runtime type, so an instance of a derived class
            // throws here instead of being written with only the base fields.
            if (instance.GetType() != typeof (sSetQuotaCdResp))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSetQuotaCdResp), instance.GetType());
            SubItemToken token;
            if (instance.quotas != null)
            {
                // Field 1 with WireType.String gives the tag byte 0x0A. StartSubItem opens a
                // length-prefixed region that the nested Write fills. Its token must be handed
                // back to the matching EndSubItem, which completes the length once the child's
                // size is known.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                token = ProtoWriter.StartSubItem((object) instance.quotas, dest);
                AllStarProtoSerializer.Write(instance.quotas, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            if (instance.cds != null)
            {
                // Field 2 uses the same sub-item pattern with tag byte 0x12, reusing the token
                // variable only after the first region has been closed.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                token = ProtoWriter.StartSubItem((object) instance.cds, dest);
                AllStarProtoSerializer.Write(instance.cds, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Extension data captured by an earlier Read is written after all known fields.
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSetQuotaCdResp, reading each length-delimited child with the matching nested
        /// Read overload.
        /// </summary>
        private static sSetQuotaCdResp Read(sSetQuotaCdResp instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSetQuotaCdResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // StartSubItem limits the reader to the child's declared length, so the nested
                    // Read's header loop stops at the child's end. EndSubItem then restores the
                    // outer limit.
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    // The current instance.quotas is passed in, so a second field-1 occurrence
                    // merges into the same object instead of starting a fresh one, as protobuf
                    // merge semantics require.
                    sQuotas sQuotas1 = AllStarProtoSerializer.Read(instance.quotas, source);
                    ProtoReader.EndSubItem(token1, source);
                    sQuotas sQuotas2 = sQuotas1;
                    // The property is only overwritten with a non-null result, which leaves an
                    // existing child in place otherwise.
                    if (sQuotas2 != null)
                    {
                        instance.quotas = sQuotas2;
                        continue;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSetQuotaCdResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                    // Field 2 follows the same merge pattern for cds, passing the existing child
                    // to the nested Read.
                    sCds sCds1 = AllStarProtoSerializer.Read(instance.cds, source);
                    ProtoReader.EndSubItem(token2, source);
                    sCds sCds2 = sCds1;
                    if (sCds2 != null)
                    {
                        instance.cds = sCds2;
                        continue;
                    }
                    continue;
                }
                default:
                {
                    // Unknown fields are preserved for re-emission, as in the other Read
                    // overloads.
                    if (instance == null)
                    {
                        instance = new sSetQuotaCdResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSetQuotaCdResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSetRole with its single optional field, role, written as a nested message under
        /// field 1 only when it is non-null.
        /// </summary>
        private static void Write(sSetRole instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSetRole))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSetRole), instance.GetType());
            if (instance.role != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The nested sRole Write runs between StartSubItem and EndSubItem so its bytes get
                // a length prefix.
                SubItemToken token = ProtoWriter.StartSubItem((object) instance.role, dest);
                AllStarProtoSerializer.Write(instance.role, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSetRole, merging field 1 into any existing role object and keeping unknown
        /// fields as extension data.
        /// </summary>
        private static sSetRole Read(sSetRole instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSetRole();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The reader is confined to the sub-item's length while the nested sRole Read
                    // runs.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    sRole sRole1 = AllStarProtoSerializer.Read(instance.role, source);
                    ProtoReader.EndSubItem(token, source);
                    sRole sRole2 = sRole1;
                    if (sRole2 != null)
                    {
                        instance.role = sRole2;
                        continue;
                    }
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSetRole();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          // A message with no fields still yields a non-null sSetRole.
          if (instance == null)
          {
            instance = new sSetRole();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSetSkillResp, which holds one optional nested message, skill, under field 1.
        /// </summary>
        private static void Write(sSetSkillResp instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSetSkillResp))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSetSkillResp), instance.GetType());
            if (instance.skill != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) instance.skill, dest);
                AllStarProtoSerializer.Write(instance.skill, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Extension data goes last, after the optional skill field.
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSetSkillResp. A repeated field 1 merges into the skill already on the instance,
        /// because that object is passed to the nested Read.
        /// </summary>
        private static sSetSkillResp Read(sSetSkillResp instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSetSkillResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The length-limited region ensures the nested loop cannot read past the skill
                    // message into the outer fields.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    sSkill sSkill1 = AllStarProtoSerializer.Read(instance.skill, source);
                    ProtoReader.EndSubItem(token, source);
                    sSkill sSkill2 = sSkill1;
                    if (sSkill2 != null)
                    {
                        instance.skill = sSkill2;
                        continue;
                    }
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSetSkillResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSetSkillResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninPlayerReq with three kinds of field. account is written when non-null,
        /// userid is always written, and channel, due and token are gated by Specified flags, with
        /// the strings also needing a non-null value.
        /// </summary>
        private static void Write(sSigninPlayerReq instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninPlayerReq))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninPlayerReq), instance.GetType());
            if (instance.account != null)
            {
                // Field 1 is length-delimited: tag 0x0A, then the string's byte length, then its
                // bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(instance.account, dest);
            }
            // userid has no presence check, so even a zero value costs two bytes on the wire: tag
            // 0x10 and value 00.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // WriteInt64 uses plain varint encoding, so a negative userid takes the full ten
            // bytes.
            ProtoWriter.WriteInt64(instance.userid, dest);
            // Both conditions must hold, so a flagged but null channel writes nothing.
            if (instance.channelSpecified && instance.channel != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(instance.channel, dest);
            }
            // due is a value type, so only its flag decides whether field 4 is emitted.
            if (instance.dueSpecified)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt64(instance.due, dest);
            }
            if (instance.tokenSpecified && instance.token != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(instance.token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninPlayerReq. Only channel, due and token carry Specified flags that are set
        /// here; account and userid are simply assigned.
        /// </summary>
        private static sSigninPlayerReq Read(sSigninPlayerReq instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The string is assigned only when non-null, so the account already on the
                    // instance survives otherwise.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.account = str;
                        continue;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // There is no presence flag for userid. If field 2 never arrives, the value
                    // the instance already held is kept.
                    instance.userid = source.ReadInt64();
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.channel = str;
                    }
                    // The flag is set whenever field 3 appears, including an empty string, so
                    // presence is recorded independently of the value.
                    instance.channelSpecified = true;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.due = source.ReadInt64();
                    // Setting dueSpecified here is what makes a later Write emit field 4 again.
                    instance.dueSpecified = true;
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.token = str;
                    }
                    // tokenSpecified is set for every field-5 occurrence, mirroring the Write
                    // condition that also checks for non-null.
                    instance.tokenSpecified = true;
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // Field numbers above 5 or otherwise unknown go into extension data.
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSigninPlayerReq();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninPlayerResp, with player as an optional nested message on field 1 and
        /// roles as a repeated nested message on field 2.
        /// </summary>
        private static void Write(sSigninPlayerResp instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninPlayerResp))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninPlayerResp), instance.GetType());
            if (instance.player != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) instance.player, dest);
                AllStarProtoSerializer.Write(instance.player, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            if (instance.roles != null)
            {
                // Each role gets its own field-2 header and its own length-prefixed sub-item, so
                // three roles produce three separate entries rather than one packed block.
                // Changing the list during this enumeration makes List's enumerator throw.
                List<sRole>.Enumerator enumerator = instance.roles.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem((object) enumerator.Current, dest);
                    AllStarProtoSerializer.Write(enumerator.Current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninPlayerResp. Field 1 merges into the existing player, and each field-2
        /// entry is decoded as a separate sRole and added to a list.
        /// </summary>
        private static sSigninPlayerResp Read(sSigninPlayerResp instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The nested sPlayer Read runs inside the sub-item limit and receives the
                    // current player for merging.
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    sPlayer sPlayer1 = AllStarProtoSerializer.Read(instance.player, source);
                    ProtoReader.EndSubItem(token1, source);
                    sPlayer sPlayer2 = sPlayer1;
                    if (sPlayer2 != null)
                    {
                        instance.player = sPlayer2;
                        continue;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // When the instance already has a roles list it is appended to, so entries
                    // from repeated occurrences accumulate rather than replace each other.
                    List<sRole> sRoleList = instance.roles ?? new List<sRole>();
                    // source.FieldNumber is the number of the header just read, here 2, and it is
                    // kept for the loop's continuation test.
                    int fieldNumber1 = source.FieldNumber;
                    // A consecutive run of role entries is drained in one pass. TryReadFieldHeader
                    // consumes the next header only if it carries the same field number, so a run
                    // of three roles takes one switch entry and three loop turns. Any other header
                    // is left for the outer loop.
                    do
                    {
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        // Passing null forces a new sRole per entry, so list elements never merge
                        // into one another.
                        sRole sRole = AllStarProtoSerializer.Read((sRole) null, source);
                        ProtoReader.EndSubItem(token2, source);
                        sRoleList.Add(sRole);
                    }
                    while (source.TryReadFieldHeader(fieldNumber1));
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninPlayerResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSigninPlayerResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninRoleReq as the single varint field roleid, which is always written, even
        /// when zero: tag 0x08 then 00.
        /// </summary>
        private static void Write(sSigninRoleReq instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninRoleReq))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninRoleReq), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(instance.roleid, dest);
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninRoleReq. roleid has no presence flag, so an absent field 1 leaves the
        /// instance's existing value unchanged.
        /// </summary>
        private static sSigninRoleReq Read(sSigninRoleReq instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninRoleReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.roleid = source.ReadInt64();
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninRoleReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // Unknown fields are kept so they survive a later Write.
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSigninRoleReq();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninRoleResp, writing role as a nested message under field 1 only when it is
        /// non-null.
        /// </summary>
        private static void Write(sSigninRoleResp instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninRoleResp))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninRoleResp), instance.GetType());
            if (instance.role != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) instance.role, dest);
                AllStarProtoSerializer.Write(instance.role, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninRoleResp, merging repeated field-1 occurrences into the same role object.
        /// </summary>
        private static sSigninRoleResp Read(sSigninRoleResp instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninRoleResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The sub-item bounds keep the nested sRole Read within the role's encoded
                    // length.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    sRole sRole1 = AllStarProtoSerializer.Read(instance.role, source);
                    ProtoReader.EndSubItem(token, source);
                    sRole sRole2 = sRole1;
                    if (sRole2 != null)
                    {
                        instance.role = sRole2;
                        continue;
                    }
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninRoleResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSigninRoleResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninUserReq. The three strings are optional by nullness, due is always
        /// emitted as field 4, and kind is emitted only when kindSpecified is set.
        /// </summary>
        private static void Write(sSigninUserReq instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninUserReq))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninUserReq), instance.GetType());
            if (instance.account != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(instance.account, dest);
            }
            if (instance.pass != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(instance.pass, dest);
            }
            if (instance.channel != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(instance.channel, dest);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            // due is unconditional, so a zero still writes tag 0x20 followed by 00. A negative
            // int32 is sign-extended to a ten-byte varint.
            ProtoWriter.WriteInt32(instance.due, dest);
            // kind is a value type whose presence is tracked only by its flag.
            if (instance.kindSpecified)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.kind, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninUserReq. Of its fields, only kind records presence through a Specified
        /// flag.
        /// </summary>
        private static sSigninUserReq Read(sSigninUserReq instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // A null string leaves the previous account untouched, and the same rule
                    // applies to pass and channel below.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.account = str;
                        continue;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.pass = str;
                        continue;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.channel = str;
                        continue;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // due is assigned without a flag, matching the Write side, which always emits
                    // it.
                    instance.due = source.ReadInt32();
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.kind = source.ReadInt32();
                    // Marking kind as present lets a decoded zero still be written back as field
                    // 5.
                    instance.kindSpecified = true;
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserReq();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          if (instance == null)
          {
            instance = new sSigninUserReq();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }

        /// <summary>
        /// Encodes sSigninUserResp. Every field is gated by its own Specified flag, and the two
        /// strings, ip and token, must also be non-null. An instance with no flags set writes only
        /// its extension data.
        /// </summary>
        private static void Write(sSigninUserResp instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof (sSigninUserResp))
            TypeModel.ThrowUnexpectedSubtype(typeof (sSigninUserResp), instance.GetType());
            if (instance.useridSpecified)
            {
                // Field 1 is the only 64-bit value in this message, with tag 0x08.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(instance.userid, dest);
            }
            if (instance.snodeSpecified)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.snode, dest);
            }
            // A set ipSpecified with a null ip writes nothing for field 3.
            if (instance.ipSpecified && instance.ip != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(instance.ip, dest);
            }
            if (instance.portSpecified)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.port, dest);
            }
            if (instance.dueSpecified)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.due, dest);
            }
            if (instance.tokenSpecified && instance.token != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(instance.token, dest);
            }
            // httpport is field 7, so its tag byte is 0x38.
            if (instance.httpportSpecified)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.httpport, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
        }

        /// <summary>
        /// Decodes sSigninUserResp. Each recognised field sets the matching Specified flag, so a
        /// Read followed by a Write reproduces the same set of fields. For example, a payload of
        /// only 20 50 sets port to 80 and portSpecified to true, and Write then emits just those
        /// two bytes.
        /// </summary>
        private static sSigninUserResp Read(sSigninUserResp instance, ProtoReader source)
        {
            int fieldNumber;
          while ((fieldNumber = source.ReadFieldHeader()) > 0)
          {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.userid = source.ReadInt64();
                    instance.useridSpecified = true;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.snode = source.ReadInt32();
                    instance.snodeSpecified = true;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // The string is stored only when non-null, but ipSpecified is set regardless,
                    // matching the reads of channel and token elsewhere.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.ip = str;
                    }
                    instance.ipSpecified = true;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.port = source.ReadInt32();
                    instance.portSpecified = true;
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // due here is read as int32, unlike the 64-bit due in sSigninPlayerReq, and
                    // the wire type stays varint in both.
                    instance.due = source.ReadInt32();
                    instance.dueSpecified = true;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.token = str;
                    }
                    instance.tokenSpecified = true;
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    instance.httpport = source.ReadInt32();
                    instance.httpportSpecified = true;
                    continue;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new sSigninUserResp();
                        ProtoReader.NoteObject((object) instance, source);
                    }
                    // Unrecognised fields, such as numbers above 7, are appended to extension data
                    // for later re-emission.
                    source.AppendExtensionData((IExtensible) instance);
                    continue;
                }
            }
          }
          // The result is always non-null, even for a zero-length message.
          if (instance == null)
          {
            instance = new sSigninUserResp();
            ProtoReader.NoteObject((object) instance, source);
          }
          return instance;
        }
    }
}
