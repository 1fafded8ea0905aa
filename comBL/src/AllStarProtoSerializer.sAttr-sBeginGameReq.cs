/*
 * Converts a set of AllStarProto message types to and from the protobuf wire format through paired
 * static Write and Read overloads on a TypeModel, one pair per message type. Write emits each
 * field as a header followed by its value in ascending field-number order. It recurses into the
 * Write overload of a nested message inside a length-prefixed sub-item, then appends any extension
 * data kept from an earlier read. Read loops over field headers until ReadFieldHeader returns
 * zero, creates the target object on the first field if none was supplied, and keeps fields it
 * does not recognise as extension data so they are written back out unchanged. Optional scalars
 * carry a Specified flag that gates writing and is set on reading.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace com.BL
{
  #pragma warning disable CS1591, CS0612, CS3021, IDE1006
  public sealed partial class AllStarProtoSerializer : TypeModel
  {
    /// <summary>
    /// Writes the twelve int attributes of sAttr as fields 1 to 12, each only when its Specified
    /// flag is set. An unset attribute takes no bytes, while a set zero is still sent. Each value
    /// is a varint: energy = 300 yields header byte 0x08 ((1 &lt;&lt; 3) | Variant) followed by
    /// 0xAC 0x02. Any negative value takes ten bytes because WriteInt32 sign-extends it to 64 bits.
    /// </summary>
    private static void Write(AllStarProto.sAttr obj, ProtoWriter dest)
    {
      // Throws for any instance whose runtime type is a subtype rather than exactly sAttr; the
      // same guard opens every Write overload here.
      if(obj.GetType() != typeof(AllStarProto.sAttr))ThrowUnexpectedSubtype(typeof(AllStarProto.sAttr), obj.GetType());
      if(obj.energySpecified)
      {
        int val = obj.energy;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.moodSpecified)
      {
        int val = obj.mood;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.lookSpecified)
      {
        int val = obj.look;
        ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.talentSpecified)
      {
        int val = obj.talent;
        ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.reputeSpecified)
      {
        int val = obj.repute;
        ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.musicSpecified)
      {
        int val = obj.music;
        ProtoWriter.WriteFieldHeader((int)6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.actingSpecified)
      {
        int val = obj.acting;
        ProtoWriter.WriteFieldHeader((int)7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.rapSpecified)
      {
        int val = obj.rap;
        ProtoWriter.WriteFieldHeader((int)8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.physiqueSpecified)
      {
        int val = obj.physique;
        ProtoWriter.WriteFieldHeader((int)9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.witSpecified)
      {
        int val = obj.wit;
        ProtoWriter.WriteFieldHeader((int)10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.vitSpecified)
      {
        int val = obj.vit;
        ProtoWriter.WriteFieldHeader((int)11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      if(obj.luckSpecified)
      {
        int val = obj.luck;
        ProtoWriter.WriteFieldHeader((int)12, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      // Re-emits the fields that Read stored as extension data because their numbers were not
      // recognised, so such fields survive a read-then-write round trip.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads an sAttr from the current message or sub-item, merging into obj when it is non-null
    /// and otherwise building a new one. A later occurrence of the same field number overwrites the
    /// earlier value. Every field read also sets its Specified flag, so a following Write sends
    /// back exactly the attributes that arrived.
    /// </summary>
    private static AllStarProto.sAttr Read(AllStarProto.sAttr obj, ProtoReader source)
    {
      int fieldNumber;
      // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, which
      // ends the loop; each case uses continue to go back for the next header.
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        // Creates the target lazily on the first field and registers it with NoteObject for the
        // reader's object tracking; this guard repeats in every case because any field may arrive
        // first.
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.energy = source.ReadInt32();
        obj.energySpecified = true;
        continue;
        case 2:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.mood = source.ReadInt32();
        obj.moodSpecified = true;
        continue;
        case 3:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.look = source.ReadInt32();
        obj.lookSpecified = true;
        continue;
        case 4:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.talent = source.ReadInt32();
        obj.talentSpecified = true;
        continue;
        case 5:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.repute = source.ReadInt32();
        obj.reputeSpecified = true;
        continue;
        case 6:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.music = source.ReadInt32();
        obj.musicSpecified = true;
        continue;
        case 7:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.acting = source.ReadInt32();
        obj.actingSpecified = true;
        continue;
        case 8:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.rap = source.ReadInt32();
        obj.rapSpecified = true;
        continue;
        case 9:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.physique = source.ReadInt32();
        obj.physiqueSpecified = true;
        continue;
        case 10:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.wit = source.ReadInt32();
        obj.witSpecified = true;
        continue;
        case 11:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.vit = source.ReadInt32();
        obj.vitSpecified = true;
        continue;
        case 12:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        obj.luck = source.ReadInt32();
        obj.luckSpecified = true;
        continue;
        // Unknown field numbers are not dropped but kept on obj as extension data, which
        // AppendExtensionData in Write puts back on the wire.
        default:
        if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      // An empty payload never enters the loop, so this still returns a fresh instance with every
      // Specified flag false rather than null.
      if(obj==null){ obj = new AllStarProto.sAttr(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes id as field 1 with no presence check, so it is sent even when it is 0; WriteInt64
    /// encodes it as a varint, which needs ten bytes for a negative id.
    /// </summary>
    private static void Write(AllStarProto.sAwardAlbumReq obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardAlbumReq))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardAlbumReq), obj.GetType());
      {
        long val = obj.id;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads field 1 as a 64-bit id and leaves the default when it is absent; there is no Specified
    /// flag, so a missing id and an id of 0 look the same afterwards.
    /// </summary>
    private static AllStarProto.sAwardAlbumReq Read(AllStarProto.sAwardAlbumReq obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        if(obj==null){ obj = new AllStarProto.sAwardAlbumReq(); ProtoReader.NoteObject(obj, source);}
        obj.id = source.ReadInt64();
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardAlbumReq(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardAlbumReq(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes the nested album message as field 1 only when it is non-null, leaving the field
    /// absent otherwise.
    /// </summary>
    private static void Write(AllStarProto.sAwardAlbumResp obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardAlbumResp))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardAlbumResp), obj.GetType());
      {
        var val = obj.album;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, dest);
          // StartSubItem opens a length-delimited region and EndSubItem closes it and fixes its
          // length. The nested Write overload, chosen by the album's static type, must run between
          // the two calls, and the same token must be passed back.
          var tok = ProtoWriter.StartSubItem(val, dest);
          Write(val, dest);
          ProtoWriter.EndSubItem(tok, dest);
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static AllStarProto.sAwardAlbumResp Read(AllStarProto.sAwardAlbumResp obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        // After obj exists, the next statement reads the nested album inside its own sub-item. It
        // passes the existing album so that repeated field-1 occurrences merge into one object,
        // and assigns the result back only when it is non-null.
        if(obj==null){ obj = new AllStarProto.sAwardAlbumResp(); ProtoReader.NoteObject(obj, source);}
        {var val = obj.album; var tok = ProtoReader.StartSubItem(source); var tmp = Read(val, source); ProtoReader.EndSubItem(tok, source); var tmp2 = tmp; if(tmp2!=null) obj.album = tmp2;}
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardAlbumResp(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardAlbumResp(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes kind and done unconditionally as fields 1 and 2, in that order, even when they are
    /// zero; neither has a Specified flag.
    /// </summary>
    private static void Write(AllStarProto.sAwardFeastReq obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardFeastReq))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardFeastReq), obj.GetType());
      {
        int val = obj.kind;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.done;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads kind and done; either one missing from the payload keeps its default value.
    /// </summary>
    private static AllStarProto.sAwardFeastReq Read(AllStarProto.sAwardFeastReq obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        if(obj==null){ obj = new AllStarProto.sAwardFeastReq(); ProtoReader.NoteObject(obj, source);}
        obj.kind = source.ReadInt32();
        continue;
        case 2:
        if(obj==null){ obj = new AllStarProto.sAwardFeastReq(); ProtoReader.NoteObject(obj, source);}
        obj.done = source.ReadInt32();
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardFeastReq(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardFeastReq(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes the response in field order: feast (1) if non-null, isTrip (2) if specified, then
    /// every award entry as its own field-3 sub-message, then every weight9 value as its own
    /// field-4 varint.
    /// </summary>
    private static void Write(AllStarProto.sAwardFeastResp obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardFeastResp))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardFeastResp), obj.GetType());
      {
        var val = obj.feast;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, dest);
          var tok = ProtoWriter.StartSubItem(val, dest);
          Write(val, dest);
          ProtoWriter.EndSubItem(tok, dest);
        }
      }
      if(obj.isTripSpecified)
      {
        bool val = obj.isTrip;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        // WriteBoolean emits the varint 1 for true and 0 for false.
        ProtoWriter.WriteBoolean(val, dest);
      }
      {
        // A null list counts as empty, so nothing is written for it. With three awards, three
        // separate field-3 headers each open their own length-prefixed sub-item.
        var tos = obj.award; var len = tos==null ? 0 : tos.Count;
        for(int i = 0 ; i < len ; i++ )
        {
            var val = tos[i];
            ProtoWriter.WriteFieldHeader((int)3, WireType.String, dest);
            var tok = ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
      }
      {
        // weight9 is written unpacked, with one header per value: [5, 7] becomes header 0x20, 5,
        // header 0x20, 7, where 0x20 is (4 << 3) | Variant.
        var tos = obj.weight9; var len = tos==null ? 0 : tos.Count;
        for(int i = 0 ; i < len ; i++ )
        {
            int val = tos[i];
            ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads an sAwardFeastResp. feast merges into any existing instance, isTrip sets its flag, and
    /// the two repeated fields accept runs of consecutive entries.
    /// </summary>
    private static AllStarProto.sAwardFeastResp Read(AllStarProto.sAwardFeastResp obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        // Same merge-and-assign-if-non-null pattern as the album field of sAwardAlbumResp, applied
        // to feast.
        if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
        {var val = obj.feast; var tok = ProtoReader.StartSubItem(source); var tmp = Read(val, source); ProtoReader.EndSubItem(tok, source); var tmp2 = tmp; if(tmp2!=null) obj.feast = tmp2;}
        continue;
        case 2:
        if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
        obj.isTrip = source.ReadBoolean();
        obj.isTripSpecified = true;
        continue;
        case 3:
        // The next statement reads the run of field-3 entries. It reads the current entry, then
        // TryReadFieldHeader consumes the following header only if it has the same field number,
        // so back-to-back awards are read in one pass. Each entry goes into a fresh sProbStuffs
        // because default is null, and entries are added to lst in wire order.
        if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
        {var lst = obj.award; if(lst == null) lst = new List<AllStarProto.sProbStuffs>(); int fieldNum = source.FieldNumber; do { var tok = ProtoReader.StartSubItem(source); var item = Read(default(AllStarProto.sProbStuffs), source); ProtoReader.EndSubItem(tok, source); lst.Add(item); } while(source.TryReadFieldHeader(fieldNum));}
        continue;
        case 4:
        // The block below accepts weight9 in either the packed or the unpacked encoding, so it can
        // read a writer that packs repeated varints as well as the unpacked form produced by Write
        // above.
        if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
        {
          var tmp = obj.weight9;
          if(tmp == null) tmp = new List<int>();
          // WireType.String here marks a packed block: one length-prefixed run of varints, read
          // until HasSubValue reports the block is used up. For example, packed [5, 7] arrives as
          // 0x22 0x02 0x05 0x07, where 0x22 is (4 << 3) | String and 0x02 is the byte length.
          if(source.WireType == WireType.String)
          {
              var tok = ProtoReader.StartSubItem(source);
              while (ProtoReader.HasSubValue(WireType.Variant, source)) tmp.Add(source.ReadInt32());
              ProtoReader.EndSubItem(tok, source);
          }
          else
          {
              // In the unpacked form, the current header already belongs to the first value, and
              // the loop keeps reading while the next header repeats field 4.
              int fieldNum = source.FieldNumber;
              do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum));
          }
        }
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardFeastResp(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes score as field 1 only when scoreSpecified is set, so a score of 0 can still be sent
    /// deliberately.
    /// </summary>
    private static void Write(AllStarProto.sAwardGameReq obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardGameReq))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardGameReq), obj.GetType());
      if(obj.scoreSpecified)
      {
        int val = obj.score;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static AllStarProto.sAwardGameReq Read(AllStarProto.sAwardGameReq obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        if(obj==null){ obj = new AllStarProto.sAwardGameReq(); ProtoReader.NoteObject(obj, source);}
        obj.score = source.ReadInt32();
        obj.scoreSpecified = true;
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardGameReq(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardGameReq(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes award and game as nested sub-messages (fields 1 and 2), each skipped when null, then
    /// exp as field 3 when expSpecified is set.
    /// </summary>
    private static void Write(AllStarProto.sAwardGameResp obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardGameResp))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardGameResp), obj.GetType());
      {
        var val = obj.award;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, dest);
          var tok = ProtoWriter.StartSubItem(val, dest);
          Write(val, dest);
          ProtoWriter.EndSubItem(tok, dest);
        }
      }
      {
        var val = obj.game;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)2, WireType.String, dest);
          var tok = ProtoWriter.StartSubItem(val, dest);
          Write(val, dest);
          ProtoWriter.EndSubItem(tok, dest);
        }
      }
      if(obj.expSpecified)
      {
        int val = obj.exp;
        ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Both nested fields merge into the existing instances on obj, as feast does in the
    /// sAwardFeastResp reader; exp sets expSpecified so it is written again later.
    /// </summary>
    private static AllStarProto.sAwardGameResp Read(AllStarProto.sAwardGameResp obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        if(obj==null){ obj = new AllStarProto.sAwardGameResp(); ProtoReader.NoteObject(obj, source);}
        {var val = obj.award; var tok = ProtoReader.StartSubItem(source); var tmp = Read(val, source); ProtoReader.EndSubItem(tok, source); var tmp2 = tmp; if(tmp2!=null) obj.award = tmp2;}
        continue;
        case 2:
        if(obj==null){ obj = new AllStarProto.sAwardGameResp(); ProtoReader.NoteObject(obj, source);}
        {var val = obj.game; var tok = ProtoReader.StartSubItem(source); var tmp = Read(val, source); ProtoReader.EndSubItem(tok, source); var tmp2 = tmp; if(tmp2!=null) obj.game = tmp2;}
        continue;
        case 3:
        if(obj==null){ obj = new AllStarProto.sAwardGameResp(); ProtoReader.NoteObject(obj, source);}
        obj.exp = source.ReadInt32();
        obj.expSpecified = true;
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardGameResp(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardGameResp(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes name as a length-prefixed UTF-8 string in field 1, header byte 0x0A, only when it is
    /// non-null.
    /// </summary>
    private static void Write(AllStarProto.sAwardMailReq obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardMailReq))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardMailReq), obj.GetType());
      {
        var val = obj.name;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, dest);
          ProtoWriter.WriteString(val, dest);
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static AllStarProto.sAwardMailReq Read(AllStarProto.sAwardMailReq obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        // Keeps the previous name when ReadString yields null.
        if(obj==null){ obj = new AllStarProto.sAwardMailReq(); ProtoReader.NoteObject(obj, source);}
        {var tmp = source.ReadString(); if(tmp!=null) obj.name = tmp;}
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardMailReq(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardMailReq(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Needs both nameSpecified and a non-null name to write field 1; a set flag with a null name
    /// writes nothing.
    /// </summary>
    private static void Write(AllStarProto.sAwardMailResp obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sAwardMailResp))ThrowUnexpectedSubtype(typeof(AllStarProto.sAwardMailResp), obj.GetType());
      if(obj.nameSpecified)
      {
        var val = obj.name;
        if(val!=null)
        {
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, dest);
          ProtoWriter.WriteString(val, dest);
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static AllStarProto.sAwardMailResp Read(AllStarProto.sAwardMailResp obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        // nameSpecified is set after the read whether or not the string was assigned.
        if(obj==null){ obj = new AllStarProto.sAwardMailResp(); ProtoReader.NoteObject(obj, source);}
        {var tmp = source.ReadString(); if(tmp!=null) obj.name = tmp;}
        obj.nameSpecified = true;
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sAwardMailResp(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sAwardMailResp(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
    
    /// <summary>
    /// Writes cid as field 1 on every call, even when it is 0, because it has no Specified flag.
    /// </summary>
    private static void Write(AllStarProto.sBeginGameReq obj, ProtoWriter dest)
    {
      if(obj.GetType() != typeof(AllStarProto.sBeginGameReq))ThrowUnexpectedSubtype(typeof(AllStarProto.sBeginGameReq), obj.GetType());
      {
        int val = obj.cid;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads cid from field 1; as in the other readers here, any other field number goes to
    /// extension data and a later cid overwrites an earlier one.
    /// </summary>
    private static AllStarProto.sBeginGameReq Read(AllStarProto.sBeginGameReq obj, ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
        if(obj==null){ obj = new AllStarProto.sBeginGameReq(); ProtoReader.NoteObject(obj, source);}
        obj.cid = source.ReadInt32();
        continue;
        default:
        if(obj==null){ obj = new AllStarProto.sBeginGameReq(); ProtoReader.NoteObject(obj, source);}
        source.AppendExtensionData(obj);
        continue;
      }
      if(obj==null){ obj = new AllStarProto.sBeginGameReq(); ProtoReader.NoteObject(obj, source);}
      return obj;
    }
  }
  #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
