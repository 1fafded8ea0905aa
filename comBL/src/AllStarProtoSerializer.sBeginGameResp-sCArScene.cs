/*
 * Converts AllStarProto message objects to and from the protocol buffer wire format, with one
 * static Write and one Read overload per message type inside a protobuf-net TypeModel. Each Write
 * emits its fields in ascending field-number order. It skips optional fields whose Specified flag
 * is false and reference fields that are null, then appends any extension data the object holds.
 * Each Read loops over field headers until none remain, creates and registers the target object on
 * the first field it meets, stores known fields, and moves unknown field numbers into extension
 * data so a later Write sends them back out. Nested messages recurse into the matching overload
 * between StartSubItem and EndSubItem calls, which frame the nested bytes.
 */
namespace com.BL
{
  public sealed partial class AllStarProtoSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Emits the single optional field of sBeginGameResp. When cidSpecified is false, only
    /// extension data is written, so an object with no flag set and no extensions serialises to
    /// zero bytes.
    /// </summary>
    private static void Write(global::AllStarProto.sBeginGameResp obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A subclass instance throws here, because this overload
      // would silently drop any fields the subclass adds.
      if (obj.GetType() != typeof(global::AllStarProto.sBeginGameResp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBeginGameResp), obj.GetType());
      // The Specified flag, not the value, decides whether field 1 exists on the wire. A cid of 0
      // with the flag set is still written, and a cid of 42 with the flag cleared is not.
      if (obj.cidSpecified)
      {
        int num = obj.cid;
        // Field 1 with varint wire type gives the tag byte (1 << 3) | 0 = 8. A cid of 5 then adds
        // one byte, 0x05, for two bytes in all. A negative int32 is sign-extended and takes ten
        // value bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
      // Writes back any unknown fields that Read stored on the object earlier, so they survive a
      // read-modify-write cycle unchanged.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null. The instance is
    /// returned even if the stream holds no fields. Passing an existing object merges the incoming
    /// fields into it instead of replacing it.
    /// </summary>
    private static global::AllStarProto.sBeginGameResp Read(global::AllStarProto.sBeginGameResp obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
      // is exhausted, which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        // Any field number other than 1 is not part of this message's known layout and is kept as
        // extension data rather than discarded.
        if (num != 1)
        {
          // The object is created lazily inside each branch, so a caller that supplied obj keeps
          // its own instance and no spare object is allocated.
          if (obj == null)
          {
            global::AllStarProto.sBeginGameResp beginGameResp = new global::AllStarProto.sBeginGameResp();
            // Registers the new instance with the reader before any field is applied to it, so the
            // reader can track it as the object under construction.
            global::ProtoBuf.ProtoReader.NoteObject((object) beginGameResp, reader);
            obj = beginGameResp;
          }
          // Consumes the current field's value, whatever its wire type, and stores the raw bytes
          // on the object so that Write can emit them again.
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
        }
        else
        {
          if (obj == null)
          {
            global::AllStarProto.sBeginGameResp beginGameResp = new global::AllStarProto.sBeginGameResp();
            global::ProtoBuf.ProtoReader.NoteObject((object) beginGameResp, reader);
            obj = beginGameResp;
          }
          obj.cid = reader.ReadInt32();
          // Marks the field as present, so re-serialising writes it back even when the received
          // value is 0.
          obj.cidSpecified = true;
        }
      }
      // An empty message reaches this point with obj still null. Creating the instance here means
      // callers never receive null.
      if (obj == null)
      {
        global::AllStarProto.sBeginGameResp beginGameResp = new global::AllStarProto.sBeginGameResp();
        global::ProtoBuf.ProtoReader.NoteObject((object) beginGameResp, reader);
        obj = beginGameResp;
      }
      return obj;
    }

    /// <summary>
    /// Writes up to three optional string fields. Each one appears only when its Specified flag is
    /// true and its value is non-null.
    /// </summary>
    private static void Write(global::AllStarProto.sBindAccountReq obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBindAccountReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBindAccountReq), obj.GetType());
      if (obj.uuidSpecified)
      {
        string uuid = obj.uuid;
        // Both checks must pass: a flagged field holding null is skipped rather than written as an
        // empty string, because WriteString cannot encode a missing value.
        if (uuid != null)
        {
          // Field 1 with the length-delimited wire type gives tag (1 << 3) | 2 = 10, followed by a
          // varint byte length and the UTF-8 bytes. For example, "ab" becomes 10, 2, 97, 98.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(uuid, writer);
        }
      }
      if (obj.accountSpecified)
      {
        string account = obj.account;
        if (account != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(account, writer);
        }
      }
      if (obj.passSpecified)
      {
        string pass = obj.pass;
        if (pass != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(pass, writer);
        }
      }
      // Unknown fields captured by an earlier Read are appended after the three known ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads uuid, account and pass by field number, in whatever order they arrive. A repeated
    /// occurrence of the same number overwrites the earlier value, so the last one wins.
    /// </summary>
    private static global::AllStarProto.sBindAccountReq Read(global::AllStarProto.sBindAccountReq obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::AllStarProto.sBindAccountReq bindAccountReq = new global::AllStarProto.sBindAccountReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountReq, reader);
              obj = bindAccountReq;
            }
            // A null result leaves any existing uuid untouched, yet the Specified flag is still
            // set, so a later Write then depends on whatever value the field already held.
            string str1 = reader.ReadString();
            if (str1 != null)
              obj.uuid = str1;
            obj.uuidSpecified = true;
            // continue goes straight back to the header loop. The switch has no fall-through, and
            // every case ends the same way.
            continue;
          case 2:
            if (obj == null)
            {
              global::AllStarProto.sBindAccountReq bindAccountReq = new global::AllStarProto.sBindAccountReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountReq, reader);
              obj = bindAccountReq;
            }
            string str2 = reader.ReadString();
            if (str2 != null)
              obj.account = str2;
            obj.accountSpecified = true;
            continue;
          case 3:
            if (obj == null)
            {
              global::AllStarProto.sBindAccountReq bindAccountReq = new global::AllStarProto.sBindAccountReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountReq, reader);
              obj = bindAccountReq;
            }
            string str3 = reader.ReadString();
            if (str3 != null)
              obj.pass = str3;
            obj.passSpecified = true;
            continue;
          // Field numbers outside 1 to 3, including ones added by a newer schema, are preserved as
          // extension data.
          default:
            if (obj == null)
            {
              global::AllStarProto.sBindAccountReq bindAccountReq = new global::AllStarProto.sBindAccountReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountReq, reader);
              obj = bindAccountReq;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sBindAccountReq bindAccountReq = new global::AllStarProto.sBindAccountReq();
        global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountReq, reader);
        obj = bindAccountReq;
      }
      return obj;
    }

    /// <summary>
    /// sBindAccountResp has no known fields, so the only bytes it produces come from its extension
    /// data.
    /// </summary>
    private static void Write(global::AllStarProto.sBindAccountResp obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBindAccountResp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBindAccountResp), obj.GetType());
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Every field that arrives is stored as extension data, since no field number is mapped to a
    /// member. An empty stream still yields a fresh, registered instance.
    /// </summary>
    private static global::AllStarProto.sBindAccountResp Read(global::AllStarProto.sBindAccountResp obj, global::ProtoBuf.ProtoReader reader)
    {
      int fieldHeader;
      while ((fieldHeader = reader.ReadFieldHeader()) > 0)
      {
        // Creation happens on the first field only. Later iterations find obj already set and go
        // straight to storing the extension data.
        if (obj == null)
        {
          global::AllStarProto.sBindAccountResp bindAccountResp = new global::AllStarProto.sBindAccountResp();
          global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountResp, reader);
          obj = bindAccountResp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
      }
      if (obj == null)
      {
        global::AllStarProto.sBindAccountResp bindAccountResp = new global::AllStarProto.sBindAccountResp();
        global::ProtoBuf.ProtoReader.NoteObject((object) bindAccountResp, reader);
        obj = bindAccountResp;
      }
      return obj;
    }

    /// <summary>
    /// Writes cid unconditionally and isSuit only when flagged. A receiver therefore sees field 1
    /// even when cid is 0.
    /// </summary>
    private static void Write(global::AllStarProto.sBuyEquipReq obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBuyEquipReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBuyEquipReq), obj.GetType());
      // No Specified check applies to cid: a value of 0 is written as tag 8 plus a single 0 byte,
      // two bytes in total.
      int cid = obj.cid;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
      // isSuit is optional, so false with the flag set is sent explicitly, while false with the
      // flag cleared is not sent at all.
      if (obj.isSuitSpecified)
      {
        bool isSuit = obj.isSuit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // A boolean is encoded as a one-byte varint, 0 or 1, after tag (2 << 3) | 0 = 16.
        global::ProtoBuf.ProtoWriter.WriteBoolean(isSuit, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads cid and the optional isSuit. An input containing only field 2 still leaves cid at its
    /// default.
    /// </summary>
    private static global::AllStarProto.sBuyEquipReq Read(global::AllStarProto.sBuyEquipReq obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::AllStarProto.sBuyEquipReq sBuyEquipReq = new global::AllStarProto.sBuyEquipReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipReq, reader);
              obj = sBuyEquipReq;
            }
            // cid has no Specified flag to update, so the read value is stored directly.
            obj.cid = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              global::AllStarProto.sBuyEquipReq sBuyEquipReq = new global::AllStarProto.sBuyEquipReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipReq, reader);
              obj = sBuyEquipReq;
            }
            obj.isSuit = reader.ReadBoolean();
            // The flag is set so that a false value read here is written back on the next
            // serialisation.
            obj.isSuitSpecified = true;
            continue;
          default:
            if (obj == null)
            {
              global::AllStarProto.sBuyEquipReq sBuyEquipReq = new global::AllStarProto.sBuyEquipReq();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipReq, reader);
              obj = sBuyEquipReq;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sBuyEquipReq sBuyEquipReq = new global::AllStarProto.sBuyEquipReq();
        global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipReq, reader);
        obj = sBuyEquipReq;
      }
      return obj;
    }

    /// <summary>
    /// Writes equip as a nested length-delimited message under field 1, or writes nothing for it
    /// when equip is null.
    /// </summary>
    private static void Write(global::AllStarProto.sBuyEquipResp obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBuyEquipResp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBuyEquipResp), obj.GetType());
      global::AllStarProto.sEquip equip = obj.equip;
      if (equip != null)
      {
        // Sub-messages use the String wire type, tag (1 << 3) | 2 = 10, because their bytes are
        // framed by a length prefix.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens the length-prefixed region, and the token must be passed to
        // EndSubItem once the nested fields are written so the length can be settled. A mismatched
        // or skipped EndSubItem leaves the output malformed.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) equip, writer);
        // Overload resolution picks the Write for sEquip, so nested serialisation follows the same
        // field rules as a top-level message.
        AllStarProtoSerializer.Write(equip, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads the nested equip message from field 1 and preserves every other field number as
    /// extension data.
    /// </summary>
    private static global::AllStarProto.sBuyEquipResp Read(global::AllStarProto.sBuyEquipResp obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (obj == null)
          {
            global::AllStarProto.sBuyEquipResp sBuyEquipResp = new global::AllStarProto.sBuyEquipResp();
            global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipResp, reader);
            obj = sBuyEquipResp;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
        }
        else
        {
          if (obj == null)
          {
            global::AllStarProto.sBuyEquipResp sBuyEquipResp = new global::AllStarProto.sBuyEquipResp();
            global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipResp, reader);
            obj = sBuyEquipResp;
          }
          // The current equip, possibly null, is passed in as the target, so a second field-1
          // occurrence updates the existing object rather than starting a new one.
          global::AllStarProto.sEquip instance = obj.equip;
          // StartSubItem limits the reader to the nested message's declared length. The inner
          // Read's header loop therefore stops at the sub-item's end instead of running into the
          // outer fields.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::AllStarProto.sEquip sequip = AllStarProtoSerializer.Read(instance, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::AllStarProto.sEquip allStarProtoSEquip = sequip;
          // Only a non-null result is assigned, so equip keeps its previous value if the nested
          // Read returns null.
          if (allStarProtoSEquip != null)
            obj.equip = allStarProtoSEquip;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sBuyEquipResp sBuyEquipResp = new global::AllStarProto.sBuyEquipResp();
        global::ProtoBuf.ProtoReader.NoteObject((object) sBuyEquipResp, reader);
        obj = sBuyEquipResp;
      }
      return obj;
    }

    /// <summary>
    /// vip is written on every call with no presence flag. Even 0 produces tag 8 followed by a 0
    /// byte.
    /// </summary>
    private static void Write(global::AllStarProto.sBuyVipReq obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBuyVipReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBuyVipReq), obj.GetType());
      int vip = obj.vip;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads vip from field 1. Anything else becomes extension data, and a missing field 1 leaves
    /// vip at its default.
    /// </summary>
    private static global::AllStarProto.sBuyVipReq Read(global::AllStarProto.sBuyVipReq obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (obj == null)
          {
            global::AllStarProto.sBuyVipReq sBuyVipReq = new global::AllStarProto.sBuyVipReq();
            global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipReq, reader);
            obj = sBuyVipReq;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
        }
        else
        {
          if (obj == null)
          {
            global::AllStarProto.sBuyVipReq sBuyVipReq = new global::AllStarProto.sBuyVipReq();
            global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipReq, reader);
            obj = sBuyVipReq;
          }
          obj.vip = reader.ReadInt32();
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sBuyVipReq sBuyVipReq = new global::AllStarProto.sBuyVipReq();
        global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipReq, reader);
        obj = sBuyVipReq;
      }
      return obj;
    }

    /// <summary>
    /// Both fields are optional and gated by their Specified flags. An object with neither flag set
    /// emits only its extension data.
    /// </summary>
    private static void Write(global::AllStarProto.sBuyVipResp obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sBuyVipResp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sBuyVipResp), obj.GetType());
      if (obj.vipSpecified)
      {
        int vip = obj.vip;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
      }
      if (obj.viptSpecified)
      {
        // vipt is a 64-bit value written as an int64 varint. For example, 1000 encodes as two
        // bytes, 0xE8 0x07, after tag (2 << 3) | 0 = 16.
        long vipt = obj.vipt;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(vipt, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads vip and vipt and sets each one's Specified flag as it is found, so only the fields
    /// actually present are marked.
    /// </summary>
    private static global::AllStarProto.sBuyVipResp Read(global::AllStarProto.sBuyVipResp obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::AllStarProto.sBuyVipResp sBuyVipResp = new global::AllStarProto.sBuyVipResp();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipResp, reader);
              obj = sBuyVipResp;
            }
            obj.vip = reader.ReadInt32();
            obj.vipSpecified = true;
            continue;
          case 2:
            if (obj == null)
            {
              global::AllStarProto.sBuyVipResp sBuyVipResp = new global::AllStarProto.sBuyVipResp();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipResp, reader);
              obj = sBuyVipResp;
            }
            // ReadInt64 matches the int64 encoding used by Write, so large values survive a round
            // trip.
            obj.vipt = reader.ReadInt64();
            obj.viptSpecified = true;
            continue;
          default:
            if (obj == null)
            {
              global::AllStarProto.sBuyVipResp sBuyVipResp = new global::AllStarProto.sBuyVipResp();
              global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipResp, reader);
              obj = sBuyVipResp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sBuyVipResp sBuyVipResp = new global::AllStarProto.sBuyVipResp();
        global::ProtoBuf.ProtoReader.NoteObject((object) sBuyVipResp, reader);
        obj = sBuyVipResp;
      }
      return obj;
    }

    /// <summary>
    /// Writes fourteen known fields in field-number order. Members with no Specified flag, such as
    /// id, kind and needPieces, are written on every call, while string and sub-message members are
    /// skipped only when null.
    /// </summary>
    private static void Write(global::AllStarProto.sCAlbum obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sCAlbum))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCAlbum), obj.GetType());
      // id has no presence flag, so it is written even when 0.
      int id = obj.id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      // name, icon and desc have no Specified flag. Null alone decides whether they are omitted,
      // and an empty string is still written as tag plus a zero length.
      string name = obj.name;
      if (name != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      string icon = obj.icon;
      if (icon != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(icon, writer);
      }
      string desc = obj.desc;
      if (desc != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
      }
      int kind = obj.kind;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
      // stuffstr, awardstr and trystr need both their flag and a non-null value to be written,
      // unlike the unflagged strings above.
      if (obj.stuffstrSpecified)
      {
        string stuffstr = obj.stuffstr;
        if (stuffstr != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(stuffstr, writer);
        }
      }
      // stuff, award and try are each nested inside their own length-prefixed sub-item under
      // fields 7, 9 and 11. The type of each one selects the matching Write overload.
      global::AllStarProto.sStuff stuff = obj.stuff;
      if (stuff != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) stuff, writer);
        AllStarProtoSerializer.Write(stuff, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (obj.awardstrSpecified)
      {
        string awardstr = obj.awardstr;
        if (awardstr != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(awardstr, writer);
        }
      }
      global::AllStarProto.sStuff award = obj.award;
      if (award != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) award, writer);
        AllStarProtoSerializer.Write(award, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (obj.trystrSpecified)
      {
        string trystr = obj.trystr;
        if (trystr != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(trystr, writer);
        }
      }
      // The @ prefix lets the C# keyword try serve as the member name. On the wire it is simply
      // field 11.
      global::AllStarProto.sTry t = obj.@try;
      if (t != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) t, writer);
        AllStarProtoSerializer.Write(t, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // piecestr is omitted only when null, since it has no Specified flag.
      string piecestr = obj.piecestr;
      if (piecestr != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(piecestr, writer);
      }
      // pieces is written unpacked, with one header-and-value pair per element. A list [3, 7]
      // becomes tag 104, 3, tag 104, 7, since (13 << 3) | 0 = 104. An empty or null list writes
      // nothing for field 13.
      global::System.Collections.Generic.List<int> pieces = obj.pieces;
      if (pieces != null)
      {
        foreach (int num in pieces)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
      }
      // needPieces is written unconditionally, closing the known fields before the extension data.
      int needPieces = obj.needPieces;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(needPieces, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads every known sCAlbum field by number. Strings and sub-messages are assigned only when
    /// non-null, and the repeated pieces field is accepted in both packed and unpacked form.
    /// </summary>
    private static global::AllStarProto.sCAlbum Read(global::AllStarProto.sCAlbum obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // Fields without a Specified flag, such as id and kind, are stored directly. A later
            // occurrence replaces an earlier one.
            obj.id = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // A null string leaves name unchanged. The inner and outer continue statements both
            // return to the header loop.
            string str1 = reader.ReadString();
            if (str1 != null)
            {
              obj.name = str1;
              continue;
            }
            continue;
          case 3:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            string str2 = reader.ReadString();
            if (str2 != null)
            {
              obj.icon = str2;
              continue;
            }
            continue;
          case 4:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            string str3 = reader.ReadString();
            if (str3 != null)
            {
              obj.desc = str3;
              continue;
            }
            continue;
          case 5:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            obj.kind = reader.ReadInt32();
            continue;
          case 6:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // stuffstr is marked as specified even if the string read is null, matching the
            // handling of the other flagged strings.
            string str4 = reader.ReadString();
            if (str4 != null)
              obj.stuffstr = str4;
            obj.stuffstrSpecified = true;
            continue;
          case 7:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // The existing stuff object is handed to the nested Read as the target, so its fields
            // are merged rather than replaced by a new instance.
            global::AllStarProto.sStuff instance1 = obj.stuff;
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // The nested Read for sStuff runs until the sub-item limit set by StartSubItem, then
            // EndSubItem moves the reader past the nested bytes.
            global::AllStarProto.sStuff sstuff1 = AllStarProtoSerializer.Read(instance1, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
            global::AllStarProto.sStuff allStarProtoSStuff1 = sstuff1;
            if (allStarProtoSStuff1 != null)
            {
              obj.stuff = allStarProtoSStuff1;
              continue;
            }
            continue;
          case 8:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            string str5 = reader.ReadString();
            if (str5 != null)
              obj.awardstr = str5;
            obj.awardstrSpecified = true;
            continue;
          case 9:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // award is read the same way as stuff, with the same sStuff overload and the same
            // merge-into-existing behaviour.
            global::AllStarProto.sStuff instance2 = obj.award;
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllStarProto.sStuff sstuff2 = AllStarProtoSerializer.Read(instance2, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
            global::AllStarProto.sStuff allStarProtoSStuff2 = sstuff2;
            if (allStarProtoSStuff2 != null)
            {
              obj.award = allStarProtoSStuff2;
              continue;
            }
            continue;
          case 10:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            string str6 = reader.ReadString();
            if (str6 != null)
              obj.trystr = str6;
            obj.trystrSpecified = true;
            continue;
          case 11:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // Field 11 fills the try member through the sTry overload, reusing the current
            // instance when one exists.
            global::AllStarProto.sTry instance3 = obj.@try;
            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllStarProto.sTry sTry = AllStarProtoSerializer.Read(instance3, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
            global::AllStarProto.sTry allStarProtoSTry = sTry;
            if (allStarProtoSTry != null)
            {
              obj.@try = allStarProtoSTry;
              continue;
            }
            continue;
          case 12:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            string str7 = reader.ReadString();
            if (str7 != null)
            {
              obj.piecestr = str7;
              continue;
            }
            continue;
          case 13:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // An absent pieces list is replaced here by an empty local list, which then collects
            // the values read below.
            global::System.Collections.Generic.List<int> pieces = obj.pieces;
            if (pieces == null)
              pieces = new global::System.Collections.Generic.List<int>();
            // A length-delimited wire type means the sender packed all values into one block. Any
            // other wire type means unpacked entries, each carrying its own header.
            if (reader.WireType != global::ProtoBuf.WireType.String)
            {
              // The current field number is remembered so that TryReadFieldHeader keeps consuming
              // consecutive field-13 entries. For example, three unpacked entries in a row are all
              // added in one pass of this case.
              int fieldNumber = reader.FieldNumber;
              do
              {
                pieces.Add(reader.ReadInt32());
              }
              while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
              // For the packed form, the whole block is one sub-item. HasSubValue reports whether
              // another varint remains before the block's end, so a block holding 3 and 7 adds
              // exactly two values.
              global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                pieces.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
              continue;
            }
            continue;
          case 14:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // needPieces is stored directly, with no flag.
            obj.needPieces = reader.ReadInt32();
            continue;
          default:
            if (obj == null)
            {
              global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
              obj = sCalbum;
            }
            // Unrecognised field numbers, including any added later to the schema, are kept as
            // extension data.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sCAlbum sCalbum = new global::AllStarProto.sCAlbum();
        global::ProtoBuf.ProtoReader.NoteObject((object) sCalbum, reader);
        obj = sCalbum;
      }
      return obj;
    }

    /// <summary>
    /// Writes version, then each album in datas as its own field-2 sub-message, then extension
    /// data.
    /// </summary>
    private static void Write(global::AllStarProto.sCAlbums obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sCAlbums))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCAlbums), obj.GetType());
      // version has no Specified flag, so it appears on every write, even as 0.
      int version = obj.version;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
      global::System.Collections.Generic.List<global::AllStarProto.sCAlbum> datas = obj.datas;
      if (datas != null)
      {
        // Each list element gets its own header and length prefix. A list of two albums therefore
        // produces two separate field-2 entries, in list order.
        foreach (global::AllStarProto.sCAlbum instance in datas)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
          AllStarProtoSerializer.Write(instance, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads version and the repeated list of albums. Unknown fields are preserved as extension
    /// data.
    /// </summary>
    private static global::AllStarProto.sCAlbums Read(global::AllStarProto.sCAlbums obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::AllStarProto.sCAlbums sCalbums = new global::AllStarProto.sCAlbums();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbums, reader);
              obj = sCalbums;
            }
            obj.version = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              global::AllStarProto.sCAlbums sCalbums = new global::AllStarProto.sCAlbums();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbums, reader);
              obj = sCalbums;
            }
            // A missing datas list is replaced by an empty local list before elements are
            // appended.
            global::System.Collections.Generic.List<global::AllStarProto.sCAlbum> datas = obj.datas;
            if (datas == null)
              datas = new global::System.Collections.Generic.List<global::AllStarProto.sCAlbum>();
            // The loop keeps reading albums while the next header is also field 2, so consecutive
            // entries are collected without returning to the outer switch.
            int fieldNumber = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<global::AllStarProto.sCAlbum> sCalbumList = datas;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passing null makes the nested Read create a fresh sCAlbum for each entry, so
              // separate list elements never merge into one object.
              global::AllStarProto.sCAlbum sCalbum1 = AllStarProtoSerializer.Read((global::AllStarProto.sCAlbum) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              // Elements are appended in wire order, so the list order matches the order Write
              // emitted them.
              sCalbumList.Add(sCalbum1);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (obj == null)
            {
              global::AllStarProto.sCAlbums sCalbums = new global::AllStarProto.sCAlbums();
              global::ProtoBuf.ProtoReader.NoteObject((object) sCalbums, reader);
              obj = sCalbums;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::AllStarProto.sCAlbums sCalbums = new global::AllStarProto.sCAlbums();
        global::ProtoBuf.ProtoReader.NoteObject((object) sCalbums, reader);
        obj = sCalbums;
      }
      return obj;
    }

    /// <summary>
    /// Writes up to four optional fields of sCArScene. Each field is gated by its Specified flag,
    /// and the strings must also be non-null.
    /// </summary>
    private static void Write(global::AllStarProto.sCArScene obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::AllStarProto.sCArScene))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCArScene), obj.GetType());
      // id is written only when flagged, so a scene with idSpecified false carries no field 1 at
      // all.
      if (obj.idSpecified)
      {
        int id = obj.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
      // name, desc and icon each need their flag set and a non-null value. A flagged null is
      // skipped rather than sent as empty.
      if (obj.nameSpecified)
      {
        string name = obj.name;
        if (name != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
      }
      if (obj.descSpecified)
      {
        string desc = obj.desc;
        if (desc != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
        }
      }
      if (obj.iconSpecified)
      {
        string icon = obj.icon;
        if (icon != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(icon, writer);
        }
      }
      // Any unknown fields stored on the object by an earlier Read are appended after the known
      // ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
  }
}
