/*
 * Reads and writes a few AllStarProto message types in protobuf wire format, and sends each
 * serialization request, by integer key, to the typed Write overload for that key. GetKeyImpl
 * turns a Type into a key through the knownTypes dictionary. Serialize then casts the object to
 * the type fixed for that key, so the dictionary and the switch must agree on every number. Each
 * Read loops over field headers, creates its target only when it is still null, sets a Specified
 * flag beside each scalar it reads, and keeps unknown fields as extension data that Write appends
 * back.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace com.BL
{
  public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Maps a runtime type to the integer key that Serialize switches on; -1 tells the model the
    /// type is not one of its known types.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type type)
    {
      int key;
      // Only an exact Type entry in knownTypes matches, so a subclass of a known message gets -1.
      // For example, the switch below expects sZZZResp to be stored under 184, so a lookup of that
      // type must return 184 for its Write overload to run.
      return knownTypes.TryGetValue(type, out key) ? key : -1;
    }

    #region Read/Write Methods
    #region Local Types
    /// <summary>
    /// Fills obj from the reader's current message, or creates a new sUpLoadTitleReq when obj is
    /// null. Passing in an existing instance merges the incoming fields into it, and that same
    /// instance is returned.
    /// </summary>
    private static global::AllStarProto.sUpLoadTitleReq Read(global::AllStarProto.sUpLoadTitleReq obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader yields the next field number, and 0 at the end of the message or
      // sub-message, which ends the loop. Fields are handled in wire order, so if a scalar field
      // appears twice, the later value wins.
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            // The instance is created lazily on the first field seen, and NoteObject registers it
            // with the reader right away. Every case repeats this check because any field may come
            // first.
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
            obj.pass = ((long)(reader.ReadInt64()));
            // The Specified flag records that pass was present on the wire, which is separate from
            // its value. A pass of 0 that was actually sent can then be told apart from an absent
            // one.
            obj.passSpecified = true;
            break;
          case 2:
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
            obj.templateid = ((int)(reader.ReadInt32()));
            obj.templateidSpecified = true;
            break;
          case 3:
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
            obj.order = ((int)(reader.ReadInt32()));
            obj.orderSpecified = true;
            break;
          case 4:
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
            string value = reader.ReadString();
            // Only a non-null string replaces name, so an existing name on a merged instance is
            // kept in that case.
            if(value!= null) obj.name = value;
            obj.nameSpecified = true;
            break;
          // Any field number other than 1 to 4 is not decoded here. AppendExtensionData stores its
          // raw bytes on obj so they can be written back out later instead of being lost.
          default:
            if(obj == null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      // A message with no fields at all, or an empty buffer, still produces a fresh non-null
      // instance rather than returning null.
      if(obj == null)
        ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleReq(), reader);
      return obj;
    }
    /// <summary>
    /// Writes an sUpLoadTitleResp whose only known field is info, at number 1, encoded as a nested
    /// message.
    /// </summary>
    private static void Write(global::AllStarProto.sUpLoadTitleResp obj, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact sUpLoadTitleResp type is accepted. Any derived instance throws through
      // ThrowUnexpectedSubtype, because this model has no layout for extra members a subclass
      // might add.
      if(((global::System.Type)(((object)obj).GetType())) != typeof(global::AllStarProto.sUpLoadTitleResp)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sUpLoadTitleResp), ((global::System.Type)(((object)obj).GetType())));
      global::AllStarProto.sRoleArInfo tmp = obj.info;
      // A null info is left out of the output completely, and no empty sub-message is written in
      // its place.
      if (tmp != null)
      {
        // Nested messages use the length-delimited wire type, which protobuf-net names
        // WireType.String.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-prefixed region for the nested message. The token it returns
        // must be handed to EndSubItem once the child is written, and the order is header, start,
        // body, end.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
        // Overload resolution on the static type sRoleArInfo picks that type's own Write method,
        // which emits the child's fields inside the open region.
        Write(tmp, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Appends any unknown fields kept from an earlier Read after the known ones, so they survive
      // a read-then-write round trip.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads an sUpLoadTitleResp, or merges into an existing one, decoding field 1 as a nested
    /// sRoleArInfo.
    /// </summary>
    private static global::AllStarProto.sUpLoadTitleResp Read(global::AllStarProto.sUpLoadTitleResp obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleResp(), reader);
            // The current info is passed down, so a second field-1 occurrence merges into the same
            // child instead of replacing it. This follows protobuf's merge rule for embedded
            // messages.
            global::AllStarProto.sRoleArInfo subval = obj.info;
            // StartSubItem limits the reader to the child's length prefix. The nested Read's loop
            // therefore sees a 0 header at the child's end and stops there.
            ProtoBuf.SubItemToken subtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllStarProto.sRoleArInfo tmp = Read(subval, reader);
            // EndSubItem must match the token from StartSubItem, which moves the reader back to
            // the parent message so the outer loop can continue.
            ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
            // info is reassigned only when the nested Read gives back a non-null instance, so a
            // non-null info already on obj is not overwritten with null.
            if(tmp != null)
              obj.info = tmp;
            break;
          default:
            if(obj == null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleResp(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      if(obj == null)
        ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sUpLoadTitleResp(), reader);
      return obj;
    }
    /// <summary>
    /// sZZZ declares no fields, so writing it only re-emits whatever extension data it holds, after
    /// the usual exact-type check.
    /// </summary>
    private static void Write(global::AllStarProto.sZZZ obj, ProtoBuf.ProtoWriter writer)
    {
      if(((global::System.Type)(((object)obj).GetType())) != typeof(global::AllStarProto.sZZZ)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sZZZ), ((global::System.Type)(((object)obj).GetType())));
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field number of an sZZZ goes to the default branch and is kept as extension data. With
    /// an empty message, the result is a fresh instance with no data.
    /// </summary>
    private static global::AllStarProto.sZZZ Read(global::AllStarProto.sZZZ obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          default:
            if(obj == null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sZZZ(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      if(obj == null)
        ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sZZZ(), reader);
      return obj;
    }
    /// <summary>
    /// Writes sZZZResp, whose single known field, servertime, is emitted only when its Specified
    /// flag is set.
    /// </summary>
    private static void Write(global::AllStarProto.sZZZResp obj, ProtoBuf.ProtoWriter writer)
    {
      if(((global::System.Type)(((object)obj).GetType())) != typeof(global::AllStarProto.sZZZResp)) ThrowUnexpectedSubtype(typeof(global::AllStarProto.sZZZResp), ((global::System.Type)(((object)obj).GetType())));
      // If servertimeSpecified is false, the field is left out, even when servertime holds a
      // non-zero value.
      if(obj.servertimeSpecified)
      {
        long __val10 = obj.servertime;
        // The field-1 varint tag is (1 << 3) | 0 = 8. For example, servertime 1 is written as
        // bytes 0x08 0x01, while a negative int64 takes ten bytes for the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(__val10, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads sZZZResp. A field-1 value sets servertime and marks it present, and every other field
    /// number is kept as extension data.
    /// </summary>
    private static global::AllStarProto.sZZZResp Read(global::AllStarProto.sZZZResp obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            if(obj==null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sZZZResp(), reader);
            obj.servertime = reader.ReadInt64();
            // The flag makes a later Write include servertime again, so a decoded 0 is written
            // back out and not dropped.
            obj.servertimeSpecified = true;
            break;
          default:
            if(obj == null)
              ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sZZZResp(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      if(obj == null)
        ProtoBuf.ProtoReader.NoteObject(obj = new global::AllStarProto.sZZZResp(), reader);
      return obj;
    }
    #endregion

    /// <summary>
    /// Writes value using the typed Write overload chosen by the key from GetKeyImpl. Each key
    /// fixes one message type, and value is cast to it without a check.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
      // A value whose runtime type differs from the key's type fails on the cast with an
      // InvalidCastException before any bytes are written.
      switch(key)
      {
        // Keys run from 0 to 184 in the same order as the message type names, so inserting a type
        // shifts every later key. knownTypes has to change in step with any such shift.
        case 0: Write((global::AllStarProto.MsgHead)value, dest); break;
        case 1: Write((global::AllStarProto.sAcceptNoticeReq)value, dest); break;
        case 2: Write((global::AllStarProto.sAcceptNoticeResp)value, dest); break;
        case 3: Write((global::AllStarProto.sAddQuota)value, dest); break;
        case 4: Write((global::AllStarProto.sAlbum)value, dest); break;
        case 5: Write((global::AllStarProto.sAllStarArZip)value, dest); break;
        case 6: Write((global::AllStarProto.sAllStarInfo)value, dest); break;
        case 7: Write((global::AllStarProto.sAttr)value, dest); break;
        case 8: Write((global::AllStarProto.sAwardAlbumReq)value, dest); break;
        case 9: Write((global::AllStarProto.sAwardAlbumResp)value, dest); break;
        case 10: Write((global::AllStarProto.sAwardFeastReq)value, dest); break;
        case 11: Write((global::AllStarProto.sAwardFeastResp)value, dest); break;
        case 12: Write((global::AllStarProto.sAwardGameReq)value, dest); break;
        case 13: Write((global::AllStarProto.sAwardGameResp)value, dest); break;
        case 14: Write((global::AllStarProto.sAwardMailReq)value, dest); break;
        case 15: Write((global::AllStarProto.sAwardMailResp)value, dest); break;
        case 16: Write((global::AllStarProto.sBeginGameReq)value, dest); break;
        case 17: Write((global::AllStarProto.sBeginGameResp)value, dest); break;
        case 18: Write((global::AllStarProto.sBindAccountReq)value, dest); break;
        case 19: Write((global::AllStarProto.sBindAccountResp)value, dest); break;
        case 20: Write((global::AllStarProto.sBuyEquipReq)value, dest); break;
        case 21: Write((global::AllStarProto.sBuyEquipResp)value, dest); break;
        case 22: Write((global::AllStarProto.sBuyVipReq)value, dest); break;
        case 23: Write((global::AllStarProto.sBuyVipResp)value, dest); break;
        case 24: Write((global::AllStarProto.sCAlbum)value, dest); break;
        case 25: Write((global::AllStarProto.sCAlbums)value, dest); break;
        case 26: Write((global::AllStarProto.sCArScene)value, dest); break;
        case 27: Write((global::AllStarProto.sCArScenes)value, dest); break;
        case 28: Write((global::AllStarProto.sCds)value, dest); break;
        case 29: Write((global::AllStarProto.sCEquip)value, dest); break;
        case 30: Write((global::AllStarProto.sCEquips)value, dest); break;
        case 31: Write((global::AllStarProto.sCFeast)value, dest); break;
        case 32: Write((global::AllStarProto.sCFeasts)value, dest); break;
        case 33: Write((global::AllStarProto.sCGame)value, dest); break;
        case 34: Write((global::AllStarProto.sCGames)value, dest); break;
        case 35: Write((global::AllStarProto.sCheckVersionReq)value, dest); break;
        case 36: Write((global::AllStarProto.sCheckVersionResp)value, dest); break;
        case 37: Write((global::AllStarProto.sCmisc)value, dest); break;
        case 38: Write((global::AllStarProto.sCmiscs)value, dest); break;
        case 39: Write((global::AllStarProto.sCName)value, dest); break;
        case 40: Write((global::AllStarProto.sCNames)value, dest); break;
        case 41: Write((global::AllStarProto.sCNotice)value, dest); break;
        case 42: Write((global::AllStarProto.sCNotices)value, dest); break;
        case 43: Write((global::AllStarProto.sCOpus)value, dest); break;
        case 44: Write((global::AllStarProto.sCOpuses)value, dest); break;
        case 45: Write((global::AllStarProto.sCPiece)value, dest); break;
        case 46: Write((global::AllStarProto.sCPieces)value, dest); break;
        case 47: Write((global::AllStarProto.sCRandName)value, dest); break;
        case 48: Write((global::AllStarProto.sCRole)value, dest); break;
        case 49: Write((global::AllStarProto.sCRoleLevel)value, dest); break;
        case 50: Write((global::AllStarProto.sCRoleLevels)value, dest); break;
        case 51: Write((global::AllStarProto.sCRoles)value, dest); break;
        case 52: Write((global::AllStarProto.sCSkill)value, dest); break;
        case 53: Write((global::AllStarProto.sCSkills)value, dest); break;
        case 54: Write((global::AllStarProto.sCSuit)value, dest); break;
        case 55: Write((global::AllStarProto.sCSuits)value, dest); break;
        case 56: Write((global::AllStarProto.sCTalk)value, dest); break;
        case 57: Write((global::AllStarProto.sCTalks)value, dest); break;
        case 58: Write((global::AllStarProto.sCTask)value, dest); break;
        case 59: Write((global::AllStarProto.sCTasks)value, dest); break;
        case 60: Write((global::AllStarProto.sCTrip)value, dest); break;
        case 61: Write((global::AllStarProto.sCTrips)value, dest); break;
        case 62: Write((global::AllStarProto.sCVip)value, dest); break;
        case 63: Write((global::AllStarProto.sCVips)value, dest); break;
        case 64: Write((global::AllStarProto.sDeleteNoticeResp)value, dest); break;
        case 65: Write((global::AllStarProto.sDoFeastReq)value, dest); break;
        case 66: Write((global::AllStarProto.sDoFeastResp)value, dest); break;
        case 67: Write((global::AllStarProto.sDoNoticeReq)value, dest); break;
        case 68: Write((global::AllStarProto.sDoNoticeResp)value, dest); break;
        case 69: Write((global::AllStarProto.sEquip)value, dest); break;
        case 70: Write((global::AllStarProto.sErrorCode)value, dest); break;
        case 71: Write((global::AllStarProto.sErrorCodes)value, dest); break;
        case 72: Write((global::AllStarProto.sErrorResp)value, dest); break;
        case 73: Write((global::AllStarProto.sFeast)value, dest); break;
        case 74: Write((global::AllStarProto.sGame)value, dest); break;
        case 75: Write((global::AllStarProto.sGameScroe9Resp)value, dest); break;
        case 76: Write((global::AllStarProto.sGetAlbumReq)value, dest); break;
        case 77: Write((global::AllStarProto.sGetAlbumResp)value, dest); break;
        case 78: Write((global::AllStarProto.sGetAllStarReq)value, dest); break;
        case 79: Write((global::AllStarProto.sGetAllStarResp)value, dest); break;
        case 80: Write((global::AllStarProto.sGetAllStarTagReq)value, dest); break;
        case 81: Write((global::AllStarProto.sGetAllStarTagResp)value, dest); break;
        case 82: Write((global::AllStarProto.sGetEquipsReq)value, dest); break;
        case 83: Write((global::AllStarProto.sGetEquipsResp)value, dest); break;
        case 84: Write((global::AllStarProto.sGetFeastsReq)value, dest); break;
        case 85: Write((global::AllStarProto.sGetFeastsResp)value, dest); break;
        case 86: Write((global::AllStarProto.sGetGamesReq)value, dest); break;
        case 87: Write((global::AllStarProto.sGetGamesResp)value, dest); break;
        case 88: Write((global::AllStarProto.sGetHotsReq)value, dest); break;
        case 89: Write((global::AllStarProto.sGetHotsResp)value, dest); break;
        case 90: Write((global::AllStarProto.sGetHttpUploadUrlReq)value, dest); break;
        case 91: Write((global::AllStarProto.sGetHttpUploadUrlResp)value, dest); break;
        case 92: Write((global::AllStarProto.sGetMailReq)value, dest); break;
        case 93: Write((global::AllStarProto.sGetMailResp)value, dest); break;
        case 94: Write((global::AllStarProto.sGetMyRankReq)value, dest); break;
        case 95: Write((global::AllStarProto.sGetMyRankResp)value, dest); break;
        case 96: Write((global::AllStarProto.sGetNoticesReq)value, dest); break;
        case 97: Write((global::AllStarProto.sGetNoticesResp)value, dest); break;
        case 98: Write((global::AllStarProto.sGetOpusesReq)value, dest); break;
        case 99: Write((global::AllStarProto.sGetOpusesResp)value, dest); break;
        case 100: Write((global::AllStarProto.sGetQuotaCdReq)value, dest); break;
        case 101: Write((global::AllStarProto.sGetQuotaCdResp)value, dest); break;
        case 102: Write((global::AllStarProto.sGetRanksReq)value, dest); break;
        case 103: Write((global::AllStarProto.sGetRanksResp)value, dest); break;
        case 104: Write((global::AllStarProto.sGetRoleEquipReq)value, dest); break;
        case 105: Write((global::AllStarProto.sGetRoleEquipResp)value, dest); break;
        case 106: Write((global::AllStarProto.sGetSearchReq)value, dest); break;
        case 107: Write((global::AllStarProto.sGetSearchResp)value, dest); break;
        case 108: Write((global::AllStarProto.sGetSkillReq)value, dest); break;
        case 109: Write((global::AllStarProto.sGetSkillResp)value, dest); break;
        case 110: Write((global::AllStarProto.sGetStarTitleReq)value, dest); break;
        case 111: Write((global::AllStarProto.sGetStarTitleResp)value, dest); break;
        case 112: Write((global::AllStarProto.sGetTitleReq)value, dest); break;
        case 113: Write((global::AllStarProto.sGetTitleResp)value, dest); break;
        case 114: Write((global::AllStarProto.sLoadEquipReq)value, dest); break;
        case 115: Write((global::AllStarProto.sLoadEquipResp)value, dest); break;
        case 116: Write((global::AllStarProto.sMail)value, dest); break;
        case 117: Write((global::AllStarProto.sNewRoleReq)value, dest); break;
        case 118: Write((global::AllStarProto.sNewRoleResp)value, dest); break;
        case 119: Write((global::AllStarProto.sNotice)value, dest); break;
        case 120: Write((global::AllStarProto.sNotifyArShowImageReq)value, dest); break;
        case 121: Write((global::AllStarProto.sNotifyBugReq)value, dest); break;
        case 122: Write((global::AllStarProto.sNotifyBugResp)value, dest); break;
        case 123: Write((global::AllStarProto.sNotifyCodeBugReq)value, dest); break;
        case 124: Write((global::AllStarProto.sNotifyCodeBugResp)value, dest); break;
        case 125: Write((global::AllStarProto.sNotifyDownPlayerTemplateReq)value, dest); break;
        case 126: Write((global::AllStarProto.sNotifyDownStarTitleReq)value, dest); break;
        case 127: Write((global::AllStarProto.sNotifyReadyTemplateReq)value, dest); break;
        case 128: Write((global::AllStarProto.sNotifyShareReq)value, dest); break;
        case 129: Write((global::AllStarProto.sNotifyTemplateReq)value, dest); break;
        case 130: Write((global::AllStarProto.sNotifyVideoTemplateReq)value, dest); break;
        case 131: Write((global::AllStarProto.sOpus)value, dest); break;
        case 132: Write((global::AllStarProto.sOpusLog)value, dest); break;
        case 133: Write((global::AllStarProto.sOpusLogs)value, dest); break;
        case 134: Write((global::AllStarProto.sOpusReq)value, dest); break;
        case 135: Write((global::AllStarProto.sOpusResp)value, dest); break;
        case 136: Write((global::AllStarProto.sPlayer)value, dest); break;
        case 137: Write((global::AllStarProto.sProbStuffs)value, dest); break;
        case 138: Write((global::AllStarProto.sQuotas)value, dest); break;
        case 139: Write((global::AllStarProto.sRank)value, dest); break;
        case 140: Write((global::AllStarProto.sReChangeRoleReq)value, dest); break;
        case 141: Write((global::AllStarProto.sReChangeRoleResp)value, dest); break;
        case 142: Write((global::AllStarProto.sRegisterUserReq)value, dest); break;
        case 143: Write((global::AllStarProto.sRegisterUserResp)value, dest); break;
        case 144: Write((global::AllStarProto.sRemoveTitleReq)value, dest); break;
        case 145: Write((global::AllStarProto.sRemoveTitleResp)value, dest); break;
        case 146: Write((global::AllStarProto.sRepairAlbumReq)value, dest); break;
        case 147: Write((global::AllStarProto.sRepairAlbumResp)value, dest); break;
        case 148: Write((global::AllStarProto.sRole)value, dest); break;
        case 149: Write((global::AllStarProto.sRoleArInfo)value, dest); break;
        case 150: Write((global::AllStarProto.sServerStateReq)value, dest); break;
        case 151: Write((global::AllStarProto.sSetAlbumResp)value, dest); break;
        case 152: Write((global::AllStarProto.sSetFeastResp)value, dest); break;
        case 153: Write((global::AllStarProto.sSetGoldResp)value, dest); break;
        case 154: Write((global::AllStarProto.sSetGuildReq)value, dest); break;
        case 155: Write((global::AllStarProto.sSetGuildResp)value, dest); break;
        case 156: Write((global::AllStarProto.sSetMailResp)value, dest); break;
        case 157: Write((global::AllStarProto.sSetOpusResp)value, dest); break;
        case 158: Write((global::AllStarProto.sSetPayResp)value, dest); break;
        case 159: Write((global::AllStarProto.sSetQuotaCdResp)value, dest); break;
        case 160: Write((global::AllStarProto.sSetRole)value, dest); break;
        case 161: Write((global::AllStarProto.sSetSkillResp)value, dest); break;
        case 162: Write((global::AllStarProto.sSigninPlayerReq)value, dest); break;
        case 163: Write((global::AllStarProto.sSigninPlayerResp)value, dest); break;
        case 164: Write((global::AllStarProto.sSigninRoleReq)value, dest); break;
        case 165: Write((global::AllStarProto.sSigninRoleResp)value, dest); break;
        case 166: Write((global::AllStarProto.sSigninUserReq)value, dest); break;
        case 167: Write((global::AllStarProto.sSigninUserResp)value, dest); break;
        case 168: Write((global::AllStarProto.sSkill)value, dest); break;
        case 169: Write((global::AllStarProto.sSkillUpLogReq)value, dest); break;
        case 170: Write((global::AllStarProto.sSkillUpLogResp)value, dest); break;
        case 171: Write((global::AllStarProto.sSkillUpReq)value, dest); break;
        case 172: Write((global::AllStarProto.sSkillUpResp)value, dest); break;
        case 173: Write((global::AllStarProto.sStuff)value, dest); break;
        case 174: Write((global::AllStarProto.sTemplate)value, dest); break;
        case 175: Write((global::AllStarProto.sTickOutResp)value, dest); break;
        case 176: Write((global::AllStarProto.sTripReq)value, dest); break;
        case 177: Write((global::AllStarProto.sTripResp)value, dest); break;
        case 178: Write((global::AllStarProto.sTry)value, dest); break;
        case 179: Write((global::AllStarProto.sUnLoadEquipReq)value, dest); break;
        case 180: Write((global::AllStarProto.sUnLoadEquipResp)value, dest); break;
        // Keys 181 to 184 reach the Write overloads defined in this class; the other keys call
        // overloads of the same class by type.
        case 181: Write((global::AllStarProto.sUpLoadTitleReq)value, dest); break;
        case 182: Write((global::AllStarProto.sUpLoadTitleResp)value, dest); break;
        case 183: Write((global::AllStarProto.sZZZ)value, dest); break;
        case 184: Write((global::AllStarProto.sZZZResp)value, dest); break;
        // A key outside 0 to 184, including the -1 that GetKeyImpl returns for an unknown type,
        // falls through here and writes nothing.
        default: break;
      }
    }

    #endregion
  }
}
#pragma warning restore CS1591, CS0612, CS3021
