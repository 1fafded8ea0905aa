/*
 * Reads and writes protobuf messages for a group of message types, one static Read and one static
 * Write method per type. Each Read method loops over field headers until the reader reports the
 * end of the current message or sub-message. It dispatches on the field number, creates the target
 * object only when it is first needed, and hands unknown fields to extension data. Each Write
 * method first rejects any subclass of its type, then emits the known fields in ascending field
 * order and appends any stored extension data last. Nested messages are written and read between
 * StartSubItem and EndSubItem calls, and these calls must stay paired.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

using AllStarProto;

namespace com.BL
{
  public sealed partial class AllStarProtoSerializer : TypeModel
  {
    /// <summary>
    /// Merges the wire data into value when a caller passes an existing instance, so fields absent
    /// from the stream keep their earlier values. When value is null, the method builds a new
    /// sRole, and it returns a non-null object in every case.
    /// </summary>
    static sRole Read(sRole value, ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns the field number of the next field and 0 at the end of the message
      // or the current sub-item, which ends the loop.
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            // The object is created lazily on the first field of any number, and NoteObject
            // registers it with the reader right away so that reference tracking can find it.
            // Every case repeats this guard because the first field to arrive can have any number.
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            // Fields 1, 3, 6 and 22 are read as 64-bit integers and the rest of the numeric fields
            // as 32-bit. Changing a width here without changing the writer would break
            // round-tripping of large values.
            long __tmp1 = source.ReadInt64();
            value.id = __tmp1;
            // The Specified flag records presence, not value. A field sent with value 0 still sets
            // idSpecified to true, so a writer that checks the flag will emit it again.
            value.idSpecified = true;
            break;
          }
          case 2:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp2 = source.ReadInt32();
            value.cid = __tmp2;
            value.cidSpecified = true;
            break;
          }
          case 3:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            long __tmp3 = source.ReadInt64();
            value.exp = __tmp3;
            value.expSpecified = true;
            break;
          }
          case 4:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp4 = source.ReadInt32();
            value.lv = __tmp4;
            value.lvSpecified = true;
            break;
          }
          case 5:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp5 = source.ReadInt32();
            value.worth = __tmp5;
            value.worthSpecified = true;
            break;
          }
          case 6:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            long __tmp6 = source.ReadInt64();
            value.gold = __tmp6;
            value.goldSpecified = true;
            break;
          }
          case 7:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp7 = source.ReadInt32();
            value.pay = __tmp7;
            value.paySpecified = true;
            break;
          }
          case 8:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp8 = source.ReadInt32();
            value.energy = __tmp8;
            value.energySpecified = true;
            break;
          }
          case 9:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp9 = source.ReadInt32();
            value.mood = __tmp9;
            value.moodSpecified = true;
            break;
          }
          case 10:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp10 = source.ReadInt32();
            value.piecesPower = __tmp10;
            value.piecesPowerSpecified = true;
            break;
          }
          case 11:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp11 = source.ReadInt32();
            value.talent = __tmp11;
            value.talentSpecified = true;
            break;
          }
          case 12:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp12 = source.ReadInt32();
            value.music = __tmp12;
            value.musicSpecified = true;
            break;
          }
          case 13:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp13 = source.ReadInt32();
            value.acting = __tmp13;
            value.actingSpecified = true;
            break;
          }
          case 14:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp14 = source.ReadInt32();
            value.physique = __tmp14;
            value.physiqueSpecified = true;
            break;
          }
          case 15:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp15 = source.ReadInt32();
            value.look = __tmp15;
            value.lookSpecified = true;
            break;
          }
          case 16:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp16 = source.ReadInt32();
            value.rap = __tmp16;
            value.rapSpecified = true;
            break;
          }
          case 17:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp17 = source.ReadInt32();
            value.wit = __tmp17;
            value.witSpecified = true;
            break;
          }
          case 18:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp18 = source.ReadInt32();
            value.vit = __tmp18;
            value.vitSpecified = true;
            break;
          }
          case 19:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp19 = source.ReadInt32();
            value.luck = __tmp19;
            value.luckSpecified = true;
            break;
          }
          case 20:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp20 = source.ReadInt32();
            value.repute = __tmp20;
            value.reputeSpecified = true;
            break;
          }
          case 21:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp21 = source.ReadInt32();
            value.vip = __tmp21;
            value.vipSpecified = true;
            break;
          }
          case 22:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            long __tmp22 = source.ReadInt64();
            value.vipt = __tmp22;
            value.viptSpecified = true;
            break;
          }
          case 23:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            // Only a non-null string replaces name, so an earlier name stays in place if
            // ReadString yields null. nameSpecified is set to true in both cases.
            string __tmp23 = source.ReadString();
            if (__tmp23 != null)
              value.name = __tmp23;
            value.nameSpecified = true;
            break;
          }
          case 24:
          {
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            int __tmp24 = source.ReadInt32();
            value.guid = __tmp24;
            value.guidSpecified = true;
            break;
          }
          default:
          {
            // Field numbers with no case of their own, for example a field 25 from a newer schema,
            // are consumed and kept as extension data, so a later Write can emit them again rather
            // than drop them.
            if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      // A message with no fields, such as a zero-length sub-item, makes ReadFieldHeader return 0
      // at once. This guard then still yields a fresh, registered sRole instead of null.
      if (value == null) { value = new sRole(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// The exact-type check throws for any subclass of sRoleArInfo, because this writer knows only
    /// the four base fields and would silently lose a subclass's extra data.
    /// </summary>
    static void Write(sRoleArInfo value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sRoleArInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(sRoleArInfo), value.GetType());
      // Each optional field is written only when its Specified flag is set. For field 1 with order
      // 5, the output is tag byte 0x08 ((1<<3)|Variant) followed by varint 0x05.
      if (value.orderSpecified)
      {
        int __tmpval1 = value.order;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(__tmpval1, dest);
      }

      if (value.templateidSpecified)
      {
        int __tmpval2 = value.templateid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(__tmpval2, dest);
      }

      if (value.passSpecified)
      {
        // pass is a long and is written with WriteInt64 to match the ReadInt64 in the reader for
        // field 3.
        long __tmpval3 = value.pass;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(__tmpval3, dest);
      }

      if (value.nameSpecified)
      {
        string __tmpval4 = value.name;
        // If nameSpecified is true but name is null, nothing is written for field 4. A reader
        // therefore sees no name, and nameSpecified stays false on the receiving side.
        if (__tmpval4 != null)
        {
          // The String wire type makes the field length-delimited. Field 4 gives tag byte (4<<3)|2
          // = 0x22, followed by the UTF-8 byte length and the bytes.
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          ProtoWriter.WriteString(__tmpval4, dest);
        }
      }
      // Extension data is appended after all known fields, so unknown fields captured by Read are
      // passed on unchanged.
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Follows the same merge-and-lazy-create pattern as the sRole reader, over four fields. Absent
    /// fields keep their earlier values and their Specified flags stay untouched.
    /// </summary>
    static sRoleArInfo Read(sRoleArInfo value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
            int __tmp1 = source.ReadInt32();
            value.order = __tmp1;
            value.orderSpecified = true;
            break;
          }
          case 2:
          {
            if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
            int __tmp2 = source.ReadInt32();
            value.templateid = __tmp2;
            value.templateidSpecified = true;
            break;
          }
          case 3:
          {
            if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
            long __tmp3 = source.ReadInt64();
            value.pass = __tmp3;
            value.passSpecified = true;
            break;
          }
          case 4:
          {
            if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
            // As with sRole's name, a null string leaves the earlier name in place, yet
            // nameSpecified becomes true.
            string __tmp4 = source.ReadString();
            if (__tmp4 != null)
              value.name = __tmp4;
            value.nameSpecified = true;
            break;
          }
          default:
          {
            if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      // An empty payload still produces a new, registered sRoleArInfo, so callers never receive
      // null.
      if (value == null) { value = new sRoleArInfo(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// The three fields of this type have no Specified flags and are written unconditionally. A
    /// zero online count still emits header 2 and a single 0x00 varint byte, and a false merged
    /// value emits header 3 and 0x00.
    /// </summary>
    static void Write(sServerStateReq value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sServerStateReq))
        TypeModel.ThrowUnexpectedSubtype(typeof(sServerStateReq), value.GetType());
      int __tmpval1 = value.snode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__tmpval1, dest);


      int __tmpval2 = value.online;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__tmpval2, dest);


      bool __tmpval3 = value.merged;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      // The boolean travels as a varint, 1 for true and 0 for false, and the reader decodes it
      // with ReadBoolean.
      ProtoWriter.WriteBoolean(__tmpval3, dest);

      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// No presence is tracked for this type. A field missing from the stream simply keeps whatever
    /// value the object already had, or the type's default on a new instance.
    /// </summary>
    static sServerStateReq Read(sServerStateReq value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sServerStateReq(); ProtoReader.NoteObject(value, source); }
            int __tmp1 = source.ReadInt32();
            value.snode = __tmp1;
            break;
          }
          case 2:
          {
            if (value == null) { value = new sServerStateReq(); ProtoReader.NoteObject(value, source); }
            int __tmp2 = source.ReadInt32();
            value.online = __tmp2;
            break;
          }
          case 3:
          {
            if (value == null) { value = new sServerStateReq(); ProtoReader.NoteObject(value, source); }
            bool __tmp3 = source.ReadBoolean();
            value.merged = __tmp3;
            break;
          }
          default:
          {
            if (value == null) { value = new sServerStateReq(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sServerStateReq(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// album is written as a length-delimited sub-message, and a null album produces no field at
    /// all. The call to Write resolves by overload to the sAlbum writer, while StartSubItem and
    /// EndSubItem bracket it so the writer can record the nested length.
    /// </summary>
    static void Write(sSetAlbumResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetAlbumResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetAlbumResp), value.GetType());
      sAlbum __tmpval1 = value.album;
      if (__tmpval1 != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __tmpst1 = ProtoWriter.StartSubItem(__tmpval1, dest);
        Write(__tmpval1, dest);
        ProtoWriter.EndSubItem(__tmpst1, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads the single album field and merges into any album already held by value, instead of
    /// always building a new one.
    /// </summary>
    static sSetAlbumResp Read(sSetAlbumResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetAlbumResp(); ProtoReader.NoteObject(value, source); }
            // The current album is passed into the nested Read, so a second occurrence of field 1
            // in the stream merges into the same object and does not replace it.
            sAlbum __tmpvr1 = value.album;
            // StartSubItem limits the reader to the sub-message's length, so the nested Read loop
            // stops at its end and not at the end of the outer message. EndSubItem must follow to
            // restore the outer limit before the next outer field is read.
            SubItemToken __tmpst1 = ProtoReader.StartSubItem(source);

            sAlbum __tmpval1 = Read(__tmpvr1, source);


            ProtoReader.EndSubItem(__tmpst1, source);
            sAlbum __tmpval1_assigned = __tmpval1;
            // Only a non-null result replaces the album field, so an existing album is never
            // cleared by this case.
            if (__tmpval1_assigned != null)
              value.album = __tmpval1_assigned;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetAlbumResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      // If field 1 never appears, value is still created here, and album remains at its default.
      if (value == null) { value = new sSetAlbumResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// Uses the same nested-message scheme as the album response: field 1 holds an sFeast, which is
    /// skipped entirely when null.
    /// </summary>
    static void Write(sSetFeastResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetFeastResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetFeastResp), value.GetType());
      sFeast __tmpval1 = value.feast;
      if (__tmpval1 != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __tmpst1 = ProtoWriter.StartSubItem(__tmpval1, dest);
        Write(__tmpval1, dest);
        ProtoWriter.EndSubItem(__tmpst1, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads an sFeast sub-message into the existing feast if there is one, bounded by the sub-item
    /// token.
    /// </summary>
    static sSetFeastResp Read(sSetFeastResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetFeastResp(); ProtoReader.NoteObject(value, source); }
            sFeast __tmpvr1 = value.feast;
            SubItemToken __tmpst1 = ProtoReader.StartSubItem(source);

            // The overload taking sFeast is chosen by the argument's static type, so this call
            // decodes the feast's own fields inside the sub-item limits.
            sFeast __tmpval1 = Read(__tmpvr1, source);


            ProtoReader.EndSubItem(__tmpst1, source);
            sFeast __tmpval1_assigned = __tmpval1;
            if (__tmpval1_assigned != null)
              value.feast = __tmpval1_assigned;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetFeastResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetFeastResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// gold is written only when goldSpecified is set. A received gold of 0 was marked specified by
    /// Read, so it is emitted again as header 0x08 and varint 0x00.
    /// </summary>
    static void Write(sSetGoldResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetGoldResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetGoldResp), value.GetType());
      if (value.goldSpecified)
      {
        long __tmpval1 = value.gold;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(__tmpval1, dest);
      }

      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Field 1 is read as a 64-bit value to match WriteInt64 in the writer. Any other field number
    /// goes to extension data.
    /// </summary>
    static sSetGoldResp Read(sSetGoldResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetGoldResp(); ProtoReader.NoteObject(value, source); }
            long __tmp1 = source.ReadInt64();
            value.gold = __tmp1;
            value.goldSpecified = true;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetGoldResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetGoldResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// guid is always written, even when it is 0, because this type has no presence flag. A
    /// negative int32 is sign-extended and takes ten varint bytes.
    /// </summary>
    static void Write(sSetGuildReq value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetGuildReq))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetGuildReq), value.GetType());
      int __tmpval1 = value.guid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__tmpval1, dest);

      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Without a Specified flag, a missing field 1 cannot be told apart from an explicit zero once
    /// decoding is done.
    /// </summary>
    static sSetGuildReq Read(sSetGuildReq value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetGuildReq(); ProtoReader.NoteObject(value, source); }
            int __tmp1 = source.ReadInt32();
            value.guid = __tmp1;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetGuildReq(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetGuildReq(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// Unlike the request type above, this response writes guid only when guidSpecified is set, so
    /// an unset guid produces an empty message apart from any extension data.
    /// </summary>
    static void Write(sSetGuildResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetGuildResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetGuildResp), value.GetType());
      if (value.guidSpecified)
      {
        int __tmpval1 = value.guid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(__tmpval1, dest);
      }

      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reading field 1 sets guidSpecified, so the decoded object will write guid again if it is
    /// passed back through the writer.
    /// </summary>
    static sSetGuildResp Read(sSetGuildResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetGuildResp(); ProtoReader.NoteObject(value, source); }
            int __tmp1 = source.ReadInt32();
            value.guid = __tmp1;
            value.guidSpecified = true;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetGuildResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetGuildResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// mail is written as a nested sub-message under field 1 with the String wire type. When mail
    /// is null, no header is written.
    /// </summary>
    static void Write(sSetMailResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetMailResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetMailResp), value.GetType());
      sMail __tmpval1 = value.mail;
      if (__tmpval1 != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __tmpst1 = ProtoWriter.StartSubItem(__tmpval1, dest);
        Write(__tmpval1, dest);
        ProtoWriter.EndSubItem(__tmpst1, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges an incoming sMail into the existing mail object, if one is present, using the same
    /// token pairing as the other nested readers.
    /// </summary>
    static sSetMailResp Read(sSetMailResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetMailResp(); ProtoReader.NoteObject(value, source); }
            sMail __tmpvr1 = value.mail;
            SubItemToken __tmpst1 = ProtoReader.StartSubItem(source);

            sMail __tmpval1 = Read(__tmpvr1, source);


            // The token from StartSubItem must be passed back here. Skipping this call would leave
            // the reader confined to the sub-message and end the outer loop early.
            ProtoReader.EndSubItem(__tmpst1, source);
            sMail __tmpval1_assigned = __tmpval1;
            if (__tmpval1_assigned != null)
              value.mail = __tmpval1_assigned;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetMailResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetMailResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// opus is emitted as a length-delimited sub-message under field 1, and only when it is
    /// non-null.
    /// </summary>
    static void Write(sSetOpusResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetOpusResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetOpusResp), value.GetType());
      sOpus __tmpval1 = value.opus;
      if (__tmpval1 != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __tmpst1 = ProtoWriter.StartSubItem(__tmpval1, dest);
        Write(__tmpval1, dest);
        ProtoWriter.EndSubItem(__tmpst1, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes field 1 through the sOpus reader and keeps the existing opus when the nested read
    /// returns null.
    /// </summary>
    static sSetOpusResp Read(sSetOpusResp value, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
          {
            if (value == null) { value = new sSetOpusResp(); ProtoReader.NoteObject(value, source); }
            sOpus __tmpvr1 = value.opus;
            SubItemToken __tmpst1 = ProtoReader.StartSubItem(source);

            sOpus __tmpval1 = Read(__tmpvr1, source);


            ProtoReader.EndSubItem(__tmpst1, source);
            sOpus __tmpval1_assigned = __tmpval1;
            if (__tmpval1_assigned != null)
              value.opus = __tmpval1_assigned;
            break;
          }
          default:
          {
            if (value == null) { value = new sSetOpusResp(); ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
          }
        }
      if (value == null) { value = new sSetOpusResp(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// The two optional 32-bit fields are written independently, each guarded by its own flag. If
    /// rolePaySpecified is true with rolePay 3 and playerPaySpecified is false, the output is 0x08
    /// 0x03 followed only by any extension data.
    /// </summary>
    static void Write(sSetPayResp value, ProtoWriter dest)
    {
      if (value.GetType() != typeof(sSetPayResp))
        TypeModel.ThrowUnexpectedSubtype(typeof(sSetPayResp), value.GetType());
      if (value.rolePaySpecified)
      {
        int __tmpval1 = value.rolePay;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(__tmpval1, dest);
      }

      // Field 2 follows field 1 so the output stays in ascending field order, although protobuf
      // readers accept fields in any order.
      if (value.playerPaySpecified)
      {
        int __tmpval2 = value.playerPay;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(__tmpval2, dest);
      }

      // Extension data is appended last here as well, so unknown fields read into this object are
      // passed on after the known pay fields.
      ProtoWriter.AppendExtensionData(value, dest);
    }
  }
}
