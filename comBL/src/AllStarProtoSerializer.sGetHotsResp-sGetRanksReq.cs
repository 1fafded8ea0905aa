/*
 * Reads and writes a set of request and response messages in the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, with one static Write and one static Read per
 * message type, chosen by overload on the instance type. Each Write first rejects any subtype of
 * the exact message type. It then emits the known fields in ascending field number, each guarded
 * by a Specified flag or a null check, and ends by appending stored extension data. Each Read
 * loops over field headers until the reader reports none, creates its target on first need and
 * registers it with the reader, fills the known fields, and keeps unknown ones as extension data
 * so a later Write emits them again. Nested messages are framed as length-delimited sub-items and
 * handed to the overload for their own type.
 */
namespace com.BL { using System; using ProtoBuf; using System.Collections.Generic;
  public sealed partial class AllStarProtoSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Decodes field 1 into sing, field 2 into movies and field 3 into variety, setting each
    /// Specified flag so callers can tell a sent zero from an absent field. If a field number
    /// repeats, the later value overwrites the earlier one. Example: the bytes 08 07 18 02 leave
    /// sing at 7 and variety at 2, with movies untouched and moviesSpecified still false.
    /// </summary>
    private static global::AllStarProto.sGetHotsResp Read(global::AllStarProto.sGetHotsResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop; a positive value is the field number of the record that follows.
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          // Any field number without a case lands here. AppendExtensionData consumes that record
          // into the instance's extension store instead of dropping it, so the record survives a
          // read-and-write round trip.
          default:
            // The instance is created on first need, not before the loop, so an instance passed in
            // by the caller is filled in place. NoteObject registers a newly created object with
            // the reader before any field is stored in it.
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHotsResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHotsResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.sing = number;
            // Set even when the decoded value is 0, so a zero that was actually sent still counts
            // as present.
            instance.singSpecified = true;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHotsResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.movies = number;
            instance.moviesSpecified = true;
            continue;
          case 3:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHotsResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.variety = number;
            instance.varietySpecified = true;
            continue;
        }
      }
      // Covers input with no fields at all, where the loop never runs. The caller still gets a
      // fresh, registered object with every Specified flag false, never null.
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetHotsResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// The message has no known fields, so the only output is whatever unknown fields an earlier
    /// Read kept; an instance built in code writes zero bytes.
    /// </summary>
    private static void Write(global::AllStarProto.sGetHttpUploadUrlReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Exact type check: a subclass could carry members this writer does not know, so it is
      // rejected through ThrowUnexpectedSubtype instead of being written in part. A null instance
      // fails here on GetType, so callers must pass an object.
      if (instance.GetType() != typeof(global::AllStarProto.sGetHttpUploadUrlReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetHttpUploadUrlReq), instance.GetType());
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every incoming field is unknown to this message and goes into extension data, so none of it
    /// is lost when the object is written back out.
    /// </summary>
    private static global::AllStarProto.sGetHttpUploadUrlReq Read(global::AllStarProto.sGetHttpUploadUrlReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new global::AllStarProto.sGetHttpUploadUrlReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetHttpUploadUrlReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    private static void Write(global::AllStarProto.sGetHttpUploadUrlResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetHttpUploadUrlResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetHttpUploadUrlResp), instance.GetType());
      }
      // Each string field is written only when its Specified flag is set and its value is not
      // null; if either condition fails, the field is left out of the output entirely.
      if (instance.shareVideoUpLoadSpecified)
      {
        string val = instance.shareVideoUpLoad;
        if (val != null)
        {
          // WireType.String is protobuf's length-delimited type. For field 1 the header byte is
          // 0x0A, so a value of "ab" is written as 0A 02 61 62.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
      }
      if (instance.packageVideoSpecified)
      {
        string val = instance.packageVideo;
        if (val != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
      }
      // Field 3 uses header byte 0x1A and field 4 uses 0x22; the fields are written in ascending
      // number, while Read accepts them in any order.
      if (instance.upLoadTemplateSpecified)
      {
        string val = instance.upLoadTemplate;
        if (val != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
      }
      if (instance.assetBundleSpecified)
      {
        string val = instance.assetBundle;
        if (val != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
      }
      // Unknown fields kept by an earlier Read go out after the known ones, so a message from a
      // newer sender keeps its extra fields when it is relayed.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the four string fields 1 to 4 into shareVideoUpLoad, packageVideo, upLoadTemplate
    /// and assetBundle, and stores any other field number as extension data.
    /// </summary>
    private static global::AllStarProto.sGetHttpUploadUrlResp Read(global::AllStarProto.sGetHttpUploadUrlResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        string str;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHttpUploadUrlResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHttpUploadUrlResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            str = source.ReadString();
            // The null check keeps the earlier value if ReadString yields null, yet the Specified
            // flag below is set in both cases.
            if (str != null)
            {
              instance.shareVideoUpLoad = str;
            }
            instance.shareVideoUpLoadSpecified = true;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHttpUploadUrlResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            str = source.ReadString();
            if (str != null)
            {
              instance.packageVideo = str;
            }
            instance.packageVideoSpecified = true;
            continue;
          case 3:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHttpUploadUrlResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            str = source.ReadString();
            if (str != null)
            {
              instance.upLoadTemplate = str;
            }
            instance.upLoadTemplateSpecified = true;
            continue;
          case 4:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetHttpUploadUrlResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            str = source.ReadString();
            if (str != null)
            {
              instance.assetBundle = str;
            }
            instance.assetBundleSpecified = true;
            continue;
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetHttpUploadUrlResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// No known fields: only extension data kept by a previous Read is written.
    /// </summary>
    private static void Write(global::AllStarProto.sGetMailReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetMailReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetMailReq), instance.GetType());
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field is unknown here and is kept as extension data; empty input still yields a new,
    /// registered instance.
    /// </summary>
    private static global::AllStarProto.sGetMailReq Read(global::AllStarProto.sGetMailReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new global::AllStarProto.sGetMailReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetMailReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    private static void Write(global::AllStarProto.sGetMailResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetMailResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetMailResp), instance.GetType());
      }
      // Each mail is written as its own field-1 record, which is how protobuf carries repeated
      // messages. A null list and an empty list both write nothing, so a reader cannot tell them
      // apart.
      var _mails = instance.mails;
      if (_mails != null)
      {
        var _item = _mails;
        foreach (var _obj in _item)
        {
          // StartSubItem returns a token that EndSubItem needs to close the same nested message,
          // so the bytes from the sMail overload are framed as one length-delimited value. The
          // cast selects that overload.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sMail)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sGetMailResp Read(global::AllStarProto.sGetMailResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMailResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMailResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // When the instance already holds a list, decoded mails are appended to it rather
              // than replacing its earlier entries.
              var mailList = instance.mails;
              if (mailList == null)
              {
                mailList = new List<global::AllStarProto.sMail>();
              }
              // FieldNumber is the number of the header just consumed; it is kept so the inner
              // loop matches only further records with the same number.
              number = source.FieldNumber;
              // The do-while reads one item for the header already consumed. TryReadFieldHeader
              // then takes the next header only if it carries the same number. Example: three
              // adjacent field-1 records are read in one pass, and a following field-5 header is
              // left for the outer loop, which sends it to default.
              do
              {
                List<global::AllStarProto.sMail> _item = mailList;
                // Each item is read with a null target, so no earlier object is reused. The token
                // pairs the start and end of that one nested message.
                global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sMail _value = Read((global::AllStarProto.sMail)null, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); _item.Add(_value);
              }
              while (source.TryReadFieldHeader(number));
              continue;
            }
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetMailResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// gamecid is written only when gamecidSpecified is set. Under protobuf's int32 varint rule, 5
    /// is written as 08 05, and any negative value takes ten bytes after the header.
    /// </summary>
    private static void Write(global::AllStarProto.sGetMyRankReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetMyRankReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetMyRankReq), instance.GetType());
      }
      if (instance.gamecidSpecified)
      {
        int val = instance.gamecid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Field 1 becomes gamecid and sets gamecidSpecified; every other field number is stored as
    /// extension data.
    /// </summary>
    private static global::AllStarProto.sGetMyRankReq Read(global::AllStarProto.sGetMyRankReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMyRankReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMyRankReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.gamecid = number;
            instance.gamecidSpecified = true;
            continue;
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetMyRankReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// Here rank is field 1 and gamecid is field 2, whereas in the request gamecid is field 1, so
    /// the two messages use different layouts on the wire. rank has no Specified flag and is
    /// written whenever it is not null.
    /// </summary>
    private static void Write(global::AllStarProto.sGetMyRankResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetMyRankResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetMyRankResp), instance.GetType());
      }
      var _rank = instance.rank;
      if (_rank != null)
      {
        var _obj = _rank;
        // The nested rank is framed as one length-delimited field-1 value, with header byte 0x0A
        // followed by its length and the bytes from the sRank overload.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sRank)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
      }
      if (instance.gamecidSpecified)
      {
        int val = instance.gamecid;
        // Field 2 as a varint gives header byte 0x10, so a gamecid of 3 is written as 10 03.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Field 1 is read as a nested sRank and field 2 as gamecid. Unknown numbers go to extension
    /// data, so a field this code does not know is still kept for a later Write.
    /// </summary>
    private static global::AllStarProto.sGetMyRankResp Read(global::AllStarProto.sGetMyRankResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMyRankResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMyRankResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // The current rank is handed to the sRank Read as its starting instance instead of
              // null. The sub-item token confines that Read to the bytes of this one nested
              // message.
              global::AllStarProto.sRank oldRank = instance.rank; global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sRank readRank = Read((global::AllStarProto.sRank)oldRank, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); global::AllStarProto.sRank _value = readRank;
              // A null result leaves the previous rank in place instead of clearing it.
              if (_value != null)
              {
                instance.rank = _value;
              }
              continue;
            }
          case 2:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetMyRankResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.gamecid = number;
            instance.gamecidSpecified = true;
            continue;
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetMyRankResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// No known fields: only stored extension data is written.
    /// </summary>
    private static void Write(global::AllStarProto.sGetNoticesReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetNoticesReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetNoticesReq), instance.GetType());
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field is stored as extension data; with no fields at all, a new, registered instance
    /// is returned.
    /// </summary>
    private static global::AllStarProto.sGetNoticesReq Read(global::AllStarProto.sGetNoticesReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new global::AllStarProto.sGetNoticesReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetNoticesReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    private static void Write(global::AllStarProto.sGetNoticesResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetNoticesResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetNoticesResp), instance.GetType());
      }
      // Each notice becomes its own length-delimited field-1 record; a null list and an empty list
      // both write nothing.
      var _notices = instance.notices;
      if (_notices != null)
      {
        var _item = _notices;
        foreach (var _obj in _item)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sNotice)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sGetNoticesResp Read(global::AllStarProto.sGetNoticesResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetNoticesResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetNoticesResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // When the instance already holds a list, decoded notices are appended after its
              // existing entries.
              var noticeList = instance.notices;
              if (noticeList == null)
              {
                noticeList = new List<global::AllStarProto.sNotice>();
              }
              number = source.FieldNumber;
              // Consecutive field-1 records are read in one pass; TryReadFieldHeader stops at the
              // first header with a different number and leaves it for the outer loop.
              do
              {
                List<global::AllStarProto.sNotice> _item = noticeList;
                global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sNotice _value = Read((global::AllStarProto.sNotice)null, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); _item.Add(_value);
              }
              while (source.TryReadFieldHeader(number));
              continue;
            }
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetNoticesResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// No known fields, so only extension data from an earlier Read is written.
    /// </summary>
    private static void Write(global::AllStarProto.sGetOpusesReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetOpusesReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetOpusesReq), instance.GetType());
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// All incoming fields are unknown to this message and are kept as extension data.
    /// </summary>
    private static global::AllStarProto.sGetOpusesReq Read(global::AllStarProto.sGetOpusesReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new global::AllStarProto.sGetOpusesReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetOpusesReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    private static void Write(global::AllStarProto.sGetOpusesResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetOpusesResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetOpusesResp), instance.GetType());
      }
      // Each sOpus element is written as a separate field-1 sub-item in list order; a null list
      // writes nothing.
      var _opus = instance.opus;
      if (_opus != null)
      {
        var _item = _opus;
        foreach (var _obj in _item)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sOpus)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sGetOpusesResp Read(global::AllStarProto.sGetOpusesResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetOpusesResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetOpusesResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // When the instance already holds a list, decoded items are appended to it instead
              // of replacing it.
              var opusList = instance.opus;
              if (opusList == null)
              {
                opusList = new List<global::AllStarProto.sOpus>();
              }
              number = source.FieldNumber;
              // Same grouping as the other repeated fields: adjacent field-1 records are read
              // together, each through a fresh null target.
              do
              {
                List<global::AllStarProto.sOpus> _item = opusList;
                global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sOpus _value = Read((global::AllStarProto.sOpus)null, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); _item.Add(_value);
              }
              while (source.TryReadFieldHeader(number));
              continue;
            }
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetOpusesResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// No known fields: only stored extension data is written.
    /// </summary>
    private static void Write(global::AllStarProto.sGetQuotaCdReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetQuotaCdReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetQuotaCdReq), instance.GetType());
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field is kept as extension data, and an instance is returned even for empty input.
    /// </summary>
    private static global::AllStarProto.sGetQuotaCdReq Read(global::AllStarProto.sGetQuotaCdReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new global::AllStarProto.sGetQuotaCdReq();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetQuotaCdReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// Two independent nested messages, quotas as field 1 and cds as field 2, each written only
    /// when it is not null; there are no Specified flags for them.
    /// </summary>
    private static void Write(global::AllStarProto.sGetQuotaCdResp instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetQuotaCdResp))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetQuotaCdResp), instance.GetType());
      }
      var _quotas = instance.quotas;
      if (_quotas != null)
      {
        var _obj = _quotas;
        // The sub-item token frames the output of the sQuotas overload as one length-delimited
        // field, header byte 0x0A; cds below uses header byte 0x12 for field 2.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sQuotas)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
      }
      var _cds = instance.cds;
      if (_cds != null)
      {
        var _obj = _cds;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(_obj, dest); Write((global::AllStarProto.sCds)_obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::AllStarProto.sGetQuotaCdResp Read(global::AllStarProto.sGetQuotaCdResp instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        // No scalar local is declared here because both known fields are nested messages read
        // through sub-items.
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetQuotaCdResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetQuotaCdResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // The existing quotas object is passed in as the starting instance, and the result
              // replaces it only when it is not null.
              global::AllStarProto.sQuotas oldQuotas = instance.quotas; global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sQuotas readQuotas = Read((global::AllStarProto.sQuotas)oldQuotas, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); global::AllStarProto.sQuotas _value = readQuotas;
              if (_value != null)
              {
                instance.quotas = _value;
              }
              continue;
            }
          case 2:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetQuotaCdResp();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            {
              // Same pattern as quotas: the current cds is handed to the sCds Read, and a null
              // result keeps the old value.
              global::AllStarProto.sCds oldCds = instance.cds; global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::AllStarProto.sCds readCds = Read((global::AllStarProto.sCds)oldCds, source); global::ProtoBuf.ProtoReader.EndSubItem(_token, source); global::AllStarProto.sCds _value = readCds;
              if (_value != null)
              {
                instance.cds = _value;
              }
              continue;
            }
        }
      }
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetQuotaCdResp();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
    /// <summary>
    /// Same wire layout as sGetMyRankReq: one optional int32 gamecid as field 1, followed by stored
    /// extension data.
    /// </summary>
    private static void Write(global::AllStarProto.sGetRanksReq instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::AllStarProto.sGetRanksReq))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sGetRanksReq), instance.GetType());
      }
      if (instance.gamecidSpecified)
      {
        int val = instance.gamecid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Field 1 becomes gamecid; any other number is stored as extension data so that a later Write
    /// can emit it again.
    /// </summary>
    private static global::AllStarProto.sGetRanksReq Read(global::AllStarProto.sGetRanksReq instance, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        int number;
        switch (field)
        {
          default:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetRanksReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1:
            if (instance == null)
            {
              instance = new global::AllStarProto.sGetRanksReq();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            number = source.ReadInt32();
            instance.gamecid = number;
            // Marks gamecid as present even if 0 was decoded, so Write sends it back instead of
            // dropping it.
            instance.gamecidSpecified = true;
            continue;
        }
      }
      // With empty input the loop never runs, so this returns a new instance with gamecidSpecified
      // false.
      if (instance == null)
      {
        instance = new global::AllStarProto.sGetRanksReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    
  }
}
