/*
 * Serializes and deserializes a set of AllStarProto message types for protobuf-net, with one
 * static Write and one static Read per type, picked by overload on the static argument type. Each
 * Write first rejects subclasses, then emits fields in ascending field-number order, and ends by
 * appending any unknown fields that were kept from an earlier read. Each Read loops over field
 * headers until the reader reports none left, creating the target object on first use and
 * registering it with NoteObject. Nested messages and repeated items are framed by
 * StartSubItem/EndSubItem pairs, and the nested type's own Read or Write is called between the
 * two.
 */
namespace com.BL {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;

  public sealed partial class AllStarProtoSerializer : TypeModel {
    /// <summary>
    /// Reads an sDoFeastResp whose only known field is 1, a nested sFeast. An existing instance
    /// passed in is updated in place rather than replaced, so the method can merge a message into
    /// an object that already holds data.
    /// </summary>
    private static global::AllStarProto.sDoFeastResp Read(global::AllStarProto.sDoFeastResp instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 or less once the current message or sub-item is exhausted, which
      // ends the loop. For a nested call this is the end of the length-prefixed sub-item, not the
      // end of the whole stream.
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // The object is created lazily, on the first field that needs it. NoteObject registers
            // the new object with the reader before any of its fields are filled, in the same
            // order used in every branch of this file.
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoFeastResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The current feast, which may be null, is passed into the nested Read. If it is not
            // null, the incoming fields are merged into it; if it is null, the nested Read
            // allocates a fresh sFeast.
            global::AllStarProto.sFeast value3 = instance.feast;
            // StartSubItem consumes the length prefix and bounds the reader to the nested message.
            // The token it returns must be handed to EndSubItem after the nested Read, so the
            // outer loop resumes exactly after the sub-message.
            var tok4 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::AllStarProto.sFeast feast = Read(value3, source);
            ProtoBuf.ProtoReader.EndSubItem(tok4, source);
            global::AllStarProto.sFeast value4 = feast;
            // The sFeast Read shown below always returns an object, so this assignment takes
            // effect whenever field 1 appears. If field 1 is absent, an existing feast value is
            // left untouched.
            if (value4 != null)
            {
              instance.feast = value4;
            }
            continue;
        }
        // Any field number not matched by the switch falls through to this point, because the
        // switch has no default. Such fields are stored as extension data on the instance, so a
        // later Write can emit them again through AppendExtensionData.
        if(instance == null)
        {
          instance = new global::AllStarProto.sDoFeastResp();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      // A message with no fields at all still yields a new, empty sDoFeastResp, so callers never
      // receive null from this method.
      if(instance == null)
      {
        instance = new global::AllStarProto.sDoFeastResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sDoNoticeReq. cid is written unconditionally, even when it is 0, while begin and
    /// fast are written only when their Specified flags are set. Example: cid=5, begin=true with
    /// beginSpecified, and fastSpecified=false produce tag 0x08 with value 0x05, then tag 0x10 with
    /// value 0x01.
    /// </summary>
    private static void Write(global::AllStarProto.sDoNoticeReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted, and a subclass makes ThrowUnexpectedSubtype throw before
      // any bytes are written. Because GetType is called on the argument, instance must be
      // non-null.
      if(((object)instance).GetType() != typeof(global::AllStarProto.sDoNoticeReq))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sDoNoticeReq), ((object)instance).GetType());
      }
      int value = instance.cid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      if (instance.beginSpecified)
      {
        bool value2 = instance.begin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value2, dest);
      }
      if (instance.fastSpecified)
      {
        bool value3 = instance.fast;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value3, dest);
      }
      // Re-emits the unknown fields collected by Read after the known fields, so data from a newer
      // sender passes through unchanged.
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sDoNoticeReq Read(global::AllStarProto.sDoNoticeReq instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoNoticeReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // cid has no Specified flag, so the read value is stored directly. A later field-1
            // entry in the same message overwrites an earlier one.
            instance.cid = source.ReadInt32();
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoNoticeReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.begin = source.ReadBoolean();
            // Setting the flag records that the field was present on the wire, even when the value
            // is false. This keeps round trips exact: Write emits begin again only because this
            // flag is true.
            instance.beginSpecified = true;
            continue;
          case 3:
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoNoticeReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.fast = source.ReadBoolean();
            instance.fastSpecified = true;
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sDoNoticeReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sDoNoticeReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sDoNoticeResp. A null notice omits field 1 entirely. isDel is written only when
    /// isDelSpecified is set.
    /// </summary>
    private static void Write(global::AllStarProto.sDoNoticeResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sDoNoticeResp))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sDoNoticeResp), ((object)instance).GetType());
      }
      global::AllStarProto.sNotice value3 = instance.notice;
      if (value3 != null)
      {
        // WireType.String marks a length-delimited field, which is the wire form used for nested
        // messages as well as strings.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // StartSubItem reserves room for the length prefix of the nested sNotice. EndSubItem fills
        // in that prefix once the nested Write has finished, so the two calls must always be
        // paired with the same token.
        var tok4 = ProtoBuf.ProtoWriter.StartSubItem(value3, dest);
        Write(value3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok4, dest);
      }
      if (instance.isDelSpecified)
      {
        bool value = instance.isDel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sDoNoticeResp Read(global::AllStarProto.sDoNoticeResp instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoNoticeResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // As with feast above, the existing notice is handed to the nested Read so that
            // repeated field-1 entries merge into one sNotice instead of replacing it.
            global::AllStarProto.sNotice value3 = instance.notice;
            var tok4 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::AllStarProto.sNotice notice = Read(value3, source);
            ProtoBuf.ProtoReader.EndSubItem(tok4, source);
            global::AllStarProto.sNotice value4 = notice;
            if (value4 != null)
            {
              instance.notice = value4;
            }
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sDoNoticeResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // isDelSpecified is set together with the value so that a false isDel received from
            // the wire is still written back out.
            instance.isDel = source.ReadBoolean();
            instance.isDelSpecified = true;
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sDoNoticeResp();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sDoNoticeResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sEquip with the same shape as sDoNoticeReq: cid is always written as field 1.
    /// isLoad (field 2) and isSuit (field 3) are written only when their Specified flags are true.
    /// </summary>
    private static void Write(global::AllStarProto.sEquip instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sEquip))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sEquip), ((object)instance).GetType());
      }
      int value = instance.cid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      if (instance.isLoadSpecified)
      {
        bool value2 = instance.isLoad;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value2, dest);
      }
      if (instance.isSuitSpecified)
      {
        bool value3 = instance.isSuit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value3, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads an sEquip. Fields 2 and 3 set their Specified flags as they are read, so an absent
    /// field leaves both its value and its flag as they were on the passed-in instance.
    /// </summary>
    private static global::AllStarProto.sEquip Read(global::AllStarProto.sEquip instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sEquip();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.cid = source.ReadInt32();
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sEquip();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.isLoad = source.ReadBoolean();
            instance.isLoadSpecified = true;
            continue;
          case 3:
            if(instance == null)
            {
              instance = new global::AllStarProto.sEquip();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.isSuit = source.ReadBoolean();
            instance.isSuitSpecified = true;
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sEquip();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sEquip();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sErrorCode. code is always written as a varint, and a negative code takes ten
    /// bytes under standard protobuf int32 encoding. desc is written only when it is not null, and
    /// an empty string is still written.
    /// </summary>
    private static void Write(global::AllStarProto.sErrorCode instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sErrorCode))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sErrorCode), ((object)instance).GetType());
      }
      int value = instance.code;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      string value2 = instance.desc;
      if (value2 != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(value2, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sErrorCode Read(global::AllStarProto.sErrorCode instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sErrorCode();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.code = source.ReadInt32();
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sErrorCode();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // A null result from ReadString leaves any existing desc unchanged, while an empty
            // string replaces it.
            string value5 = source.ReadString();
            if (value5 != null)
            {
              instance.desc = value5;
            }
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sErrorCode();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sErrorCode();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sErrorCodes. version is always written. Each element of datas becomes its own
    /// field-2 entry, each with its own length-prefixed sub-item, rather than a packed block.
    /// </summary>
    private static void Write(global::AllStarProto.sErrorCodes instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sErrorCodes))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sErrorCodes), ((object)instance).GetType());
      }
      int value = instance.version;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      List<global::AllStarProto.sErrorCode> value2 = instance.datas;
      // A null list and an empty list both produce no field-2 entries, so a reader cannot tell the
      // two apart.
      if (value2 != null)
      {
        List<global::AllStarProto.sErrorCode>.Enumerator enumerator;
        // Elements are written in list order with no null check, so the list must not contain null
        // entries.
        for(enumerator = value2.GetEnumerator(); enumerator.MoveNext(); )
        {
          global::AllStarProto.sErrorCode current = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          var tok4 = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoBuf.ProtoWriter.EndSubItem(tok4, dest);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sErrorCodes Read(global::AllStarProto.sErrorCodes instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sErrorCodes();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.version = source.ReadInt32();
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sErrorCodes();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Repeated field 2 items are appended to the list here, after any items the list
            // already holds.
            List<global::AllStarProto.sErrorCode> value10 = instance.datas;
            if(value10 == null)
            {
              value10 = new List<global::AllStarProto.sErrorCode>();
            }
            // Captures the current field number, 2, so the inner loop can keep consuming items as
            // long as the next header carries the same number.
            num = source.FieldNumber;
            // Each pass reads one length-prefixed sErrorCode. TryReadFieldHeader consumes the next
            // header only when it matches num. Example: three adjacent field-2 entries are read in
            // three passes of this loop. An entry for field 1 stops the loop, and its header is
            // left for the outer while.
            do
            {
              List<global::AllStarProto.sErrorCode> list = value10;
              var tok5 = ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing default, which is null, makes the nested Read allocate a fresh sErrorCode
              // for every list item, so items never merge into one another.
              global::AllStarProto.sErrorCode value11 = Read(default(global::AllStarProto.sErrorCode), source);
              ProtoBuf.ProtoReader.EndSubItem(tok5, source);
              list.Add(value11);
            }
            while (source.TryReadFieldHeader(num));
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sErrorCodes();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sErrorCodes();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sErrorResp, whose only field, errcode, is always emitted, including when it is 0.
    /// </summary>
    private static void Write(global::AllStarProto.sErrorResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sErrorResp))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sErrorResp), ((object)instance).GetType());
      }
      int value = instance.errcode;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads an sErrorResp. A repeated field 1 keeps only the last value read, and any other field
    /// number is kept as extension data.
    /// </summary>
    private static global::AllStarProto.sErrorResp Read(global::AllStarProto.sErrorResp instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sErrorResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.errcode = source.ReadInt32();
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sErrorResp();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sErrorResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sFeast in which all four fields are optional: id is a 64-bit varint, while kind,
    /// done and awarded are 32-bit. If no flag is set, only extension data is written. Example:
    /// kindSpecified with kind=3 alone produces tag 0x10 followed by 0x03.
    /// </summary>
    private static void Write(global::AllStarProto.sFeast instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sFeast))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sFeast), ((object)instance).GetType());
      }
      if (instance.idSpecified)
      {
        long value = instance.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value, dest);
      }
      if (instance.kindSpecified)
      {
        int value2 = instance.kind;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
      }
      if (instance.doneSpecified)
      {
        int value3 = instance.done;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
      }
      if (instance.awardedSpecified)
      {
        int value4 = instance.awarded;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads an sFeast, setting each field's Specified flag as it arrives. The sDoFeastResp Read
    /// above relies on this method never returning null.
    /// </summary>
    private static global::AllStarProto.sFeast Read(global::AllStarProto.sFeast instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sFeast();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // ReadInt64 is used to match the WriteInt64 in Write, and mixing the 32-bit and 64-bit
            // readers here would truncate id.
            instance.id = source.ReadInt64();
            instance.idSpecified = true;
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sFeast();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.kind = source.ReadInt32();
            instance.kindSpecified = true;
            continue;
          case 3:
            if(instance == null)
            {
              instance = new global::AllStarProto.sFeast();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.done = source.ReadInt32();
            instance.doneSpecified = true;
            continue;
          case 4:
            if(instance == null)
            {
              instance = new global::AllStarProto.sFeast();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.awarded = source.ReadInt32();
            instance.awardedSpecified = true;
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sFeast();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sFeast();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sGame with six optional fields. id and cd use 64-bit writes, and cid, lv, exp and
    /// score9 use 32-bit writes. Each field is emitted only when its Specified flag is true, and
    /// always in field-number order.
    /// </summary>
    private static void Write(global::AllStarProto.sGame instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sGame))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGame), ((object)instance).GetType());
      }
      if (instance.idSpecified)
      {
        long value = instance.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value, dest);
      }
      if (instance.cidSpecified)
      {
        int value2 = instance.cid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
      }
      if (instance.lvSpecified)
      {
        int value3 = instance.lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
      }
      if (instance.expSpecified)
      {
        int value4 = instance.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
      }
      if (instance.cdSpecified)
      {
        long value5 = instance.cd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value5, dest);
      }
      if (instance.score9Specified)
      {
        int value6 = instance.score9;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value6, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads an sGame. Each known field sets both its value and its Specified flag, so a Write on
    /// the result reproduces exactly the fields that were present in the input.
    /// </summary>
    private static global::AllStarProto.sGame Read(global::AllStarProto.sGame instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.id = source.ReadInt64();
            instance.idSpecified = true;
            continue;
          case 2:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.cid = source.ReadInt32();
            instance.cidSpecified = true;
            continue;
          case 3:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.lv = source.ReadInt32();
            instance.lvSpecified = true;
            continue;
          case 4:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.exp = source.ReadInt32();
            instance.expSpecified = true;
            continue;
          case 5:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // cd is read as 64-bit to match its WriteInt64 in Write.
            instance.cd = source.ReadInt64();
            instance.cdSpecified = true;
            continue;
          case 6:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGame();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.score9 = source.ReadInt32();
            instance.score9Specified = true;
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sGame();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sGame();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sGameScroe9Resp, whose only known field is a nested sRank. A null rank emits
    /// nothing but the extension data.
    /// </summary>
    private static void Write(global::AllStarProto.sGameScroe9Resp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sGameScroe9Resp))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGameScroe9Resp), ((object)instance).GetType());
      }
      global::AllStarProto.sRank value3 = instance.rank;
      if (value3 != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        var tok4 = ProtoBuf.ProtoWriter.StartSubItem(value3, dest);
        // The static type sRank selects the sRank overload of Write, inside the length-prefixed
        // frame opened just above.
        Write(value3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok4, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sGameScroe9Resp Read(global::AllStarProto.sGameScroe9Resp instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if(instance == null)
            {
              instance = new global::AllStarProto.sGameScroe9Resp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The existing rank, if any, is passed into the nested Read so incoming fields merge
            // into it. The result is assigned back only when it is not null.
            global::AllStarProto.sRank value3 = instance.rank;
            var tok4 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::AllStarProto.sRank rank = Read(value3, source);
            ProtoBuf.ProtoReader.EndSubItem(tok4, source);
            global::AllStarProto.sRank value4 = rank;
            if (value4 != null)
            {
              instance.rank = value4;
            }
            continue;
        }
        if(instance == null)
        {
          instance = new global::AllStarProto.sGameScroe9Resp();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sGameScroe9Resp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// sGetAlbumReq has no known fields, so its encoded form holds only the extension data kept
    /// from an earlier read, and is empty when nothing was kept.
    /// </summary>
    private static void Write(global::AllStarProto.sGetAlbumReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sGetAlbumReq))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAlbumReq), ((object)instance).GetType());
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field header is unknown to this type, so the loop sends each field straight to
    /// extension data. The loop still has to run to consume those bytes, and without any field an
    /// empty sGetAlbumReq is returned.
    /// </summary>
    private static global::AllStarProto.sGetAlbumReq Read(global::AllStarProto.sGetAlbumReq instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
        {
          instance = new global::AllStarProto.sGetAlbumReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if(instance == null)
      {
        instance = new global::AllStarProto.sGetAlbumReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes an sGetAlbumResp by emitting each entry of albums as its own length-prefixed field-1
    /// sub-message, in list order. A null or empty list writes nothing before the extension data.
    /// </summary>
    private static void Write(global::AllStarProto.sGetAlbumResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(((object)instance).GetType() != typeof(global::AllStarProto.sGetAlbumResp))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetAlbumResp), ((object)instance).GetType());
      }
      List<global::AllStarProto.sAlbum> value = instance.albums;
      if (value != null)
      {
        List<global::AllStarProto.sAlbum>.Enumerator enumerator;
        for(enumerator = value.GetEnumerator(); enumerator.MoveNext(); )
        {
          global::AllStarProto.sAlbum current = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          var tok3 = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          // The element's static type sAlbum selects the sAlbum overload of Write. Elements are
          // not null-checked, so albums must hold no nulls.
          Write(current, dest);
          ProtoBuf.ProtoWriter.EndSubItem(tok3, dest);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
}
