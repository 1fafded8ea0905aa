/*
 * Encodes and decodes the sSkill, sSkillUpLogReq, sSkillUpLogResp, sSkillUpReq, sSkillUpResp,
 * sStuff, sTemplate and sTickOutResp messages in protocol buffer wire format, one Write and one
 * Read overload per type. Each Write emits tagged fields in ascending field-number order, and
 * optional scalars are emitted only when their Specified flag is set. Each Read loops over field
 * headers until the message ends and dispatches on the field number, setting the matching
 * Specified flag as it goes. The two responses nest an sSkill by calling the sSkill overloads
 * inside a length-delimited sub-item. Field numbers that no case handles are kept as extension
 * data, so they survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Compiler;
using System.Runtime.CompilerServices;

using AllStarProto;

namespace com.BL
{
  public sealed partial class AllStarProtoSerializer: TypeModel
  {
    /// <summary>
    /// Writes the eight sSkill fields as varints, with id and upTime as 64-bit values. A field
    /// whose flag is false is left out entirely rather than written as zero, so a reader sees it as
    /// absent and leaves its own flag false.
    /// </summary>
    private static void Write(sSkill message, ProtoWriter writer)
    {
      // Rejects instances of any subclass instead of writing them as plain sSkill, which would
      // silently drop whatever the subclass adds.
      if (message.GetType() != typeof(sSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(sSkill), message.GetType());
      if ((message.idSpecified))
      {
        // Under the standard tag encoding (field << 3) | wire type, field 1 as a varint is the
        // single byte 0x08.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(message.id, writer);
      }
      if ((message.cidSpecified))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.cid, writer);
      }
      if ((message.expSpecified))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.exp, writer);
      }
      if ((message.upTimeSpecified))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(message.upTime, writer);
      }
      if ((message.kindSpecified))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.kind, writer);
      }
      if ((message.awardedSpecified))
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        // A boolean travels as a varint holding 0 or 1.
        ProtoWriter.WriteBoolean(message.awarded, writer);
      }
      if ((message.addExpSpecified))
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.addExp, writer);
      }
      if ((message.addLvSpecified))
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.addLv, writer);
      }
      // Writes any unknown fields that an earlier Read stored on this message, after all the known
      // ones.
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Fills the given instance, or a new one when it is null, so passing an existing object merges
    /// into it. Fields that are absent from the input keep their old values and flags, and the
    /// result is never null.
    /// </summary>
    private static AllStarProto.sSkill Read(AllStarProto.sSkill message, ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the input, or at the length limit set by
      // StartSubItem when this runs nested, and that ends the loop.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            // Creates the instance the first time a field arrives and registers it with the reader
            // through NoteObject before any value is assigned.
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            // If field 1 appears more than once, each read overwrites the last, so the final
            // occurrence wins.
            message.id = reader.ReadInt64();
            // Setting the flag makes a later Write emit the field again, even when the value read
            // was zero.
            message.idSpecified = true;
            continue;
          case 2:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.cid = reader.ReadInt32();
            message.cidSpecified = true;
            continue;
          case 3:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.exp = reader.ReadInt32();
            message.expSpecified = true;
            continue;
          case 4:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.upTime = reader.ReadInt64();
            message.upTimeSpecified = true;
            continue;
          case 5:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.kind = reader.ReadInt32();
            message.kindSpecified = true;
            continue;
          case 6:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.awarded = reader.ReadBoolean();
            message.awardedSpecified = true;
            continue;
          case 7:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.addExp = reader.ReadInt32();
            message.addExpSpecified = true;
            continue;
          case 8:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            message.addLv = reader.ReadInt32();
            message.addLvSpecified = true;
            continue;
          // Any field number outside 1 to 8 is stored as extension data instead of being
          // discarded.
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      // Input with no fields at all still produces a fresh instance here rather than returning
      // null.
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkill(), reader); }
      return message;
    }
    /// <summary>
    /// cid has no Specified flag and is always written, so a zero cid still costs two bytes: the
    /// header and a 0 varint.
    /// </summary>
    private static void Write(AllStarProto.sSkillUpLogReq message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sSkillUpLogReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sSkillUpLogReq), message.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(message.cid, writer);
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Because cid has no flag, input without field 1 leaves cid at whatever value the passed-in or
    /// newly created instance holds.
    /// </summary>
    private static AllStarProto.sSkillUpLogReq Read(AllStarProto.sSkillUpLogReq message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogReq(), reader); }
            message.cid = reader.ReadInt32();
            continue;
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogReq(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogReq(), reader); }
      return message;
    }
    /// <summary>
    /// skill goes out as a length-delimited nested message under field 1, and a null skill means
    /// the field is omitted.
    /// </summary>
    private static void Write(AllStarProto.sSkillUpLogResp message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sSkillUpLogResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sSkillUpLogResp), message.GetType());
      sSkill skill;
      if ((skill = message.skill) != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        // StartSubItem and EndSubItem must be called in pairs around the nested write so the
        // writer can put the sub-message's length in front of its bytes.
        SubItemToken tk = ProtoWriter.StartSubItem(skill, writer);
        // Uses the sSkill overload, which applies its own subtype check to the nested object.
        Write(skill, writer);
        ProtoWriter.EndSubItem(tk, writer);
      }
      ProtoWriter.AppendExtensionData(message, writer);
    }
    private static AllStarProto.sSkillUpLogResp Read(AllStarProto.sSkillUpLogResp message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogResp(), reader); }
            // Passing the current skill makes repeated field-1 entries merge into one object: if
            // the first entry carries id and the second carries exp, the result holds both.
            AllStarProto.sSkill existing = message.skill;
            // Reads the length prefix and confines the nested Read to those bytes. EndSubItem then
            // returns the reader to the outer message's bounds.
            SubItemToken tk = ProtoReader.StartSubItem(reader);
            AllStarProto.sSkill readSkill = Read(existing, reader);
            ProtoReader.EndSubItem(tk, reader);
            AllStarProto.sSkill result;
            // The sSkill Read above always returns an instance, so in practice this assignment
            // always happens.
            if ((result = readSkill) != null)
            {
              message.skill = result;
            }
            continue;
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogResp(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpLogResp(), reader); }
      return message;
    }
    /// <summary>
    /// cid and kind are written on every call without flags, while fast and begin are optional
    /// booleans under fields 3 and 4.
    /// </summary>
    private static void Write(AllStarProto.sSkillUpReq message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sSkillUpReq)) TypeModel.ThrowUnexpectedSubtype(typeof(sSkillUpReq), message.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(message.cid, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(message.kind, writer);
      if ((message.fastSpecified))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.fast, writer);
      }
      if ((message.beginSpecified))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.begin, writer);
      }
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// cid and kind are set only when present and have no flags, so absent ones keep their prior
    /// values. fast and begin also set their Specified flags.
    /// </summary>
    private static AllStarProto.sSkillUpReq Read(AllStarProto.sSkillUpReq message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
            message.cid = reader.ReadInt32();
            continue;
          case 2:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
            message.kind = reader.ReadInt32();
            continue;
          case 3:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
            message.fast = reader.ReadBoolean();
            message.fastSpecified = true;
            continue;
          case 4:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
            message.begin = reader.ReadBoolean();
            message.beginSpecified = true;
            continue;
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpReq(), reader); }
      return message;
    }
    /// <summary>
    /// Same layout as the sSkillUpLogResp writer: a nested sSkill under field 1, omitted when null.
    /// </summary>
    private static void Write(AllStarProto.sSkillUpResp message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sSkillUpResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sSkillUpResp), message.GetType());
      sSkill skill;
      if ((skill = message.skill) != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken tk = ProtoWriter.StartSubItem(skill, writer);
        Write(skill, writer);
        ProtoWriter.EndSubItem(tk, writer);
      }
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Same merge behaviour as the sSkillUpLogResp reader: an existing skill is handed to the
    /// nested Read and updated in place.
    /// </summary>
    private static AllStarProto.sSkillUpResp Read(AllStarProto.sSkillUpResp message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpResp(), reader); }
            AllStarProto.sSkill existing = message.skill;
            SubItemToken tk = ProtoReader.StartSubItem(reader);
            AllStarProto.sSkill readSkill = Read(existing, reader);
            ProtoReader.EndSubItem(tk, reader);
            AllStarProto.sSkill result;
            if ((result = readSkill) != null)
            {
              message.skill = result;
            }
            continue;
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpResp(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sSkillUpResp(), reader); }
      return message;
    }
    /// <summary>
    /// Writes fifteen optional scalars as fields 1 to 15, with gold and exp as 64-bit values, then
    /// two int lists as fields 16 and 17, then the optional vipday as field 18.
    /// </summary>
    private static void Write(AllStarProto.sStuff message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sStuff)) TypeModel.ThrowUnexpectedSubtype(typeof(sStuff), message.GetType());
      if ((message.goldSpecified))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(message.gold, writer);
      }
      if ((message.paySpecified))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.pay, writer);
      }
      if ((message.energySpecified))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.energy, writer);
      }
      if ((message.moodSpecified))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.mood, writer);
      }
      if ((message.expSpecified))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt64(message.exp, writer);
      }
      if ((message.lookSpecified))
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.look, writer);
      }
      if ((message.talentSpecified))
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.talent, writer);
      }
      if ((message.reputeSpecified))
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.repute, writer);
      }
      if ((message.musicSpecified))
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.music, writer);
      }
      if ((message.actingSpecified))
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.acting, writer);
      }
      if ((message.rapSpecified))
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.rap, writer);
      }
      if ((message.physiqueSpecified))
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.physique, writer);
      }
      if ((message.witSpecified))
      {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.wit, writer);
      }
      if ((message.vitSpecified))
      {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.vit, writer);
      }
      if ((message.luckSpecified))
      {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.luck, writer);
      }
      // Each list element gets its own header, which is the unpacked form. For opuses [5, 7] the
      // output is header 16, 5, header 16, 7. A null list and an empty list both write nothing.
      List<int> opuses;
      if ((opuses = message.opuses) != null)
      {
        List<int> opusList = opuses;
        for (global::System.Int32 i = 0; i < opusList.Count; i++)
          {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(opusList[i], writer);
          }
      }
      List<int> pieces;
      if ((pieces = message.pieces) != null)
      {
        List<int> pieceList = pieces;
        for (global::System.Int32 i = 0; i < pieceList.Count; i++)
          {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pieceList[i], writer);
          }
      }
      if ((message.vipdaySpecified))
      {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.vipday, writer);
      }
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Merges scalars the same way as the other readers, last occurrence winning. The list fields
    /// append values rather than replacing them.
    /// </summary>
    private static AllStarProto.sStuff Read(AllStarProto.sStuff message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.gold = reader.ReadInt64();
            message.goldSpecified = true;
            continue;
          case 2:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.pay = reader.ReadInt32();
            message.paySpecified = true;
            continue;
          case 3:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.energy = reader.ReadInt32();
            message.energySpecified = true;
            continue;
          case 4:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.mood = reader.ReadInt32();
            message.moodSpecified = true;
            continue;
          case 5:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.exp = reader.ReadInt64();
            message.expSpecified = true;
            continue;
          case 6:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.look = reader.ReadInt32();
            message.lookSpecified = true;
            continue;
          case 7:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.talent = reader.ReadInt32();
            message.talentSpecified = true;
            continue;
          case 8:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.repute = reader.ReadInt32();
            message.reputeSpecified = true;
            continue;
          case 9:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.music = reader.ReadInt32();
            message.musicSpecified = true;
            continue;
          case 10:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.acting = reader.ReadInt32();
            message.actingSpecified = true;
            continue;
          case 11:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.rap = reader.ReadInt32();
            message.rapSpecified = true;
            continue;
          case 12:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.physique = reader.ReadInt32();
            message.physiqueSpecified = true;
            continue;
          case 13:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.wit = reader.ReadInt32();
            message.witSpecified = true;
            continue;
          case 14:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.vit = reader.ReadInt32();
            message.vitSpecified = true;
            continue;
          case 15:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.luck = reader.ReadInt32();
            message.luckSpecified = true;
            continue;
          case 16:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            List<int> opuses = message.opuses;
            // A new list collects the values when the message has none.
            if(((object)opuses) == null) { opuses = new List<int>(); }
            // Accepts both encodings of a repeated int, whichever one the sender used.
            if ((reader.WireType != WireType.String))
            {
              // Unpacked form: reads the current value and then keeps reading while the next
              // header is the same field. For example, three back-to-back field-16 entries are
              // consumed in one pass. A field-16 entry that comes after other fields re-enters
              // this case and appends again.
              global::System.Int32 opusesField = reader.FieldNumber;
              do { opuses.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(opusesField));
            }
            else
            {
              // Packed form: a single length-delimited block of varints, read until no value is
              // left inside the block.
              SubItemToken opusesToken = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.Variant, reader)) opuses.Add(reader.ReadInt32());
              ProtoReader.EndSubItem(opusesToken, reader);
            }
            continue;
          case 17:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            List<int> pieces = message.pieces;
            if(((object)pieces) == null) { pieces = new List<int>(); }
            // Handles the pieces list exactly as the opuses list is handled above.
            if ((reader.WireType != WireType.String))
            {
              global::System.Int32 piecesField = reader.FieldNumber;
              do { pieces.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(piecesField));
            }
            else
            {
              SubItemToken piecesToken = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.Variant, reader)) pieces.Add(reader.ReadInt32());
              ProtoReader.EndSubItem(piecesToken, reader);
            }
            continue;
          case 18:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            message.vipday = reader.ReadInt32();
            message.vipdaySpecified = true;
            continue;
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sStuff(), reader); }
      return message;
    }
    /// <summary>
    /// sTemplate has no known fields, so only stored extension data is written.
    /// </summary>
    private static void Write(AllStarProto.sTemplate message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sTemplate)) TypeModel.ThrowUnexpectedSubtype(typeof(sTemplate), message.GetType());
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// With no known field numbers, every field read is kept as extension data.
    /// </summary>
    private static AllStarProto.sTemplate Read(AllStarProto.sTemplate message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sTemplate(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sTemplate(), reader); }
      return message;
    }
    /// <summary>
    /// Like sTemplate, this writes only whatever extension data the message holds.
    /// </summary>
    private static void Write(AllStarProto.sTickOutResp message, ProtoWriter writer)
    {
      if (message.GetType() != typeof(sTickOutResp)) TypeModel.ThrowUnexpectedSubtype(typeof(sTickOutResp), message.GetType());
      ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every incoming field is stored as extension data, and empty input yields a fresh instance.
    /// </summary>
    private static AllStarProto.sTickOutResp Read(AllStarProto.sTickOutResp message, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          default:
            if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sTickOutResp(), reader); }
            reader.AppendExtensionData(message);
            continue;
        }
      if ((message == null)) { ProtoReader.NoteObject(message = new AllStarProto.sTickOutResp(), reader); }
      return message;
    }
  }
}
