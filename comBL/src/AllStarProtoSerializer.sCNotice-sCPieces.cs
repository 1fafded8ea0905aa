/*
 * Hand-written protobuf-net serialization for the notice, opus and piece tables, each a container
 * type holding a version number and a list of records. Each Write method emits one object as
 * protobuf fields, and each Read method rebuilds it by looping over field headers until the
 * current message or sub-item ends. Container methods call the record overloads once per list
 * element, wrapping each element in a length-prefixed sub-item. The sCNotice reader also calls the
 * sTry and sStuff overloads for its nested messages. Field numbers in a matching Write and Read
 * pair must stay identical, and unknown fields are kept as extension data so they survive a
 * read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
namespace com.BL {public sealed partial class AllStarProtoSerializer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Builds or fills an sCNotice from the current message. When the caller passes an existing
/// instance, fields present in the stream overwrite its values and absent fields keep theirs. When
/// the caller passes null, a new object is created the first time any field header arrives.
/// </summary>
private static global::AllStarProto.sCNotice Read(global::AllStarProto.sCNotice instance, ProtoBuf.ProtoReader source)
    {
    int num;
    // ReadFieldHeader returns zero at the end of the message or enclosing sub-item, which ends the
    // loop. Each case ends with continue, so the switch runs once per field and fields may arrive
    // in any order or more than once, with the last value winning for scalars.
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    // Every case starts with this lazy creation so the object exists before its first member is
    // assigned, whichever field comes first.
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    // NoteObject registers the new object with the reader before its members are filled in. The
    // object is then known to the reader even while its own fields are still being read.
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    // A varint read as Int32. If field 1 arrives twice with 5 and then 9, id ends as 9.
    intValue = source.ReadInt32();
    instance.id = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    string text;
    text = source.ReadString();
    // A null result leaves the existing name in place instead of clearing it. The same guard is
    // used for every string field below.
    if(text != null) instance.name = text;
    continue;
    case 3:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.kind = intValue;
    continue;
    case 4:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.icon = text;
    continue;
    case 5:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.info = text;
    continue;
    case 6:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.brief = text;
    continue;
    case 7:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.desc = text;
    continue;
    case 8:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.needskill = text;
    continue;
    case 9:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.trystr = text;
    continue;
    case 10:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    // Field 10 is a nested sTry message. The current value is passed to the sTry Read overload so
    // it can be merged into, rather than replaced by a fresh object.
    global::AllStarProto.sTry tryResult;
    global::AllStarProto.sTry tryCurrent = instance.@try;
    ProtoBuf.SubItemToken token;
    // StartSubItem bounds reading to the nested message's length. EndSubItem then checks the
    // nested read stopped exactly at that boundary, so both calls must stay paired around the
    // inner Read.
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    tryResult = Read(tryCurrent, source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    // The property is only assigned when the inner Read returned an object. Otherwise any existing
    // value is kept.
    if((object)tryResult != null) instance.@try = tryResult;
    continue;
    case 11:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.stuffstr = text;
    continue;
    case 12:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    global::AllStarProto.sStuff stuffResult;
    global::AllStarProto.sStuff stuffCurrent = instance.stuff;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    // Field 12 follows the same merge pattern as field 10, but through the sStuff Read overload
    // into instance.stuff.
    stuffResult = Read(stuffCurrent, source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    if((object)stuffResult != null) instance.stuff = stuffResult;
    continue;
    case 13:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.recommendstr = text;
    continue;
    case 14:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    global::AllStarProto.sTry recommendResult;
    // Field 14 reuses the sTry type, so recommend and try are decoded by the same overload into
    // separate properties.
    global::AllStarProto.sTry recommendCurrent = instance.recommend;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    recommendResult = Read(recommendCurrent, source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    if((object)recommendResult != null) instance.recommend = recommendResult;
    continue;
    case 15:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.energy = intValue;
    continue;
    case 16:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.lv0 = intValue;
    continue;
    case 17:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.lv9 = intValue;
    continue;
    case 18:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.freeweight = intValue;
    continue;
    case 19:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.payweight = intValue;
    continue;
    case 20:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.freeweight9 = intValue;
    continue;
    case 21:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.payweight9 = intValue;
    continue;
    case 22:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.recordtime = intValue;
    continue;
    case 23:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.awardstr = text;
    continue;
    case 24:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    global::AllStarProto.sStuff awardResult;
    // Field 24 is a second sStuff slot. Merging into award never touches stuff, because each case
    // reads its own property.
    global::AllStarProto.sStuff awardCurrent = instance.award;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    awardResult = Read(awardCurrent, source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    if((object)awardResult != null) instance.award = awardResult;
    continue;
    case 25:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.grade = intValue;
    continue;
    case 26:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.opus = intValue;
    continue;
    case 27:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.receivesid = intValue;
    continue;
    case 28:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.recordsid = intValue;
    continue;
    case 29:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.finishsid = intValue;
    continue;
    case 30:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    bool boolValue;
    // Field 30 is the only boolean in this record, read from a varint.
    boolValue = source.ReadBoolean();
    instance.mainstory = boolValue;
    continue;
    case 31:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.patent = intValue;
    // patent is optional. Setting patentSpecified records that the field was actually present,
    // which tells a real 0 apart from an absent field.
    instance.patentSpecified = true;
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    // Any field number not listed above is stored in the instance's extension data, so a writer
    // can replay it later instead of losing it.
    source.AppendExtensionData(instance);
    continue;
    }
    // An empty message never enters any case. This creation makes sure the caller still gets a
    // non-null object, for example a fresh sCNotice with default values.
    if((object)instance == null)
    {
    global::AllStarProto.sCNotice created = new global::AllStarProto.sCNotice();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }

/// <summary>
/// Serializes the notice container as field 1 (version) followed by one field 2 entry per list
/// element.
/// </summary>
private static void Write(global::AllStarProto.sCNotices instance, ProtoBuf.ProtoWriter dest)
    {
    // Only the exact sCNotices type is accepted. A derived instance throws, because this method
    // writes only the base type's fields.
    if((object)instance.GetType() != typeof(global::AllStarProto.sCNotices))
    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCNotices), instance.GetType());
    int num;
    num = instance.version;
    // version is written even when it is 0, unlike the string fields elsewhere, which are skipped
    // when null.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    List<global::AllStarProto.sCNotice> datas = instance.datas;
    // A null list writes no field 2 at all. On reading, that looks the same as an empty list.
    if(datas != null)
    {
    foreach(global::AllStarProto.sCNotice item in datas)
    {
    // Each element gets its own header with the length-delimited wire type. For two elements the
    // output is a varint field 1, then field 2, field 2, each followed by a length-prefixed body.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken token;
    // StartSubItem reserves the length prefix for this element. EndSubItem writes the final length
    // once the nested Write has produced the body.
    token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
    // Resolves to the sCNotice Write overload, which emits the element's own fields inside the
    // sub-item.
    Write(item, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    }
    // Unknown fields gathered by an earlier Read are written after all known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

/// <summary>
/// Rebuilds the notice container. Field 1 sets version, and each field 2 entry decodes into a new
/// sCNotice that is added to the datas list.
/// </summary>
private static global::AllStarProto.sCNotices Read(global::AllStarProto.sCNotices instance, ProtoBuf.ProtoReader source)
    {
    int num;
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotices created = new global::AllStarProto.sCNotices();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    intValue = source.ReadInt32();
    instance.version = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotices created = new global::AllStarProto.sCNotices();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    List<global::AllStarProto.sCNotice> list;
    // When datas already holds a list, new elements are appended to it rather than replacing it,
    // so repeated reads add to what is already there.
    list = instance.datas;
    global::AllStarProto.sCNotice item;
    if(list == null) list = new List<global::AllStarProto.sCNotice>();
    int fieldNumber;
    // Remembers field 2 so the inner loop below can keep consuming consecutive entries with the
    // same number.
    fieldNumber = source.FieldNumber;
    // Reads one element, then TryReadFieldHeader checks whether the next header is field 2 again.
    // If so, it loops without going back through the switch. A different header is left for the
    // outer loop to handle, and a later field 2 re-enters this case.
    do
    {
    ProtoBuf.SubItemToken token;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    // Passing default(null) means every element is a brand-new object and never merges with an
    // existing list item.
    item = Read(default(global::AllStarProto.sCNotice), source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    list.Add(item);
    }
    while(source.TryReadFieldHeader(fieldNumber));
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCNotices created = new global::AllStarProto.sCNotices();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    source.AppendExtensionData(instance);
    continue;
    }
    if((object)instance == null)
    {
    global::AllStarProto.sCNotices created = new global::AllStarProto.sCNotices();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }

/// <summary>
/// Writes one opus record as six fields. The three Int32 fields are always written, and the three
/// strings are written only when non-null.
/// </summary>
private static void Write(global::AllStarProto.sCOpus instance, ProtoBuf.ProtoWriter dest)
    {
    if((object)instance.GetType() != typeof(global::AllStarProto.sCOpus))
    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCOpus), instance.GetType());
    int num;
    num = instance.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    string text;
    text = instance.name;
    // A null name is simply skipped. The reader then leaves name at whatever the object already
    // held.
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    int num2;
    num2 = instance.kind;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    // kind is always emitted as a varint field 3, including when it is 0.
    ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    text = instance.icon;
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    // desc is field 5 here, while in sCNotice desc is field 7. Numbers are per type and must match
    // this file's sCOpus Read.
    text = instance.desc;
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    int num3;
    // cd is the last known field, 6. Extension data follows it.
    num3 = instance.cd;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

/// <summary>
/// Mirror of the opus Write. Cases 1 to 6 assign id, name, kind, icon, desc and cd, with the same
/// lazy creation and null-string guard as sCNotice.
/// </summary>
private static global::AllStarProto.sCOpus Read(global::AllStarProto.sCOpus instance, ProtoBuf.ProtoReader source)
    {
    int num;
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    intValue = source.ReadInt32();
    instance.id = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    string text;
    text = source.ReadString();
    if(text != null) instance.name = text;
    continue;
    case 3:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.kind = intValue;
    continue;
    case 4:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.icon = text;
    continue;
    case 5:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.desc = text;
    continue;
    case 6:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.cd = intValue;
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    // Unrecognised field numbers from a newer sender are kept as extension data on the opus.
    source.AppendExtensionData(instance);
    continue;
    }
    // Guarantees a non-null result for an empty sub-item, so the container's list never receives
    // null from this reader.
    if((object)instance == null)
    {
    global::AllStarProto.sCOpus created = new global::AllStarProto.sCOpus();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }

/// <summary>
/// Same container layout as sCNotices: version as field 1, then each opus as a length-prefixed
/// field 2.
/// </summary>
private static void Write(global::AllStarProto.sCOpuses instance, ProtoBuf.ProtoWriter dest)
    {
    if((object)instance.GetType() != typeof(global::AllStarProto.sCOpuses))
    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCOpuses), instance.GetType());
    int num;
    num = instance.version;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    List<global::AllStarProto.sCOpus> datas = instance.datas;
    if(datas != null)
    {
    foreach(global::AllStarProto.sCOpus item in datas)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken token;
    token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
    // Calls the sCOpus Write overload above for each list element.
    Write(item, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

/// <summary>
/// Reads version and a repeated field 2 of opus records. Each record is read with a null starting
/// instance, so it comes back as a new object.
/// </summary>
private static global::AllStarProto.sCOpuses Read(global::AllStarProto.sCOpuses instance, ProtoBuf.ProtoReader source)
    {
    int num;
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpuses created = new global::AllStarProto.sCOpuses();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    intValue = source.ReadInt32();
    instance.version = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpuses created = new global::AllStarProto.sCOpuses();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    List<global::AllStarProto.sCOpus> list;
    // Elements are appended to the list already on the instance, when there is one.
    list = instance.datas;
    global::AllStarProto.sCOpus item;
    if(list == null) list = new List<global::AllStarProto.sCOpus>();
    int fieldNumber;
    // FieldNumber is the number of the header just read, so 2 in this case, and it is used to
    // detect runs of consecutive elements.
    fieldNumber = source.FieldNumber;
    do
    {
    ProtoBuf.SubItemToken token;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    item = Read(default(global::AllStarProto.sCOpus), source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    list.Add(item);
    }
    while(source.TryReadFieldHeader(fieldNumber));
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCOpuses created = new global::AllStarProto.sCOpuses();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    source.AppendExtensionData(instance);
    continue;
    }
    if((object)instance == null)
    {
    global::AllStarProto.sCOpuses created = new global::AllStarProto.sCOpuses();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }

/// <summary>
/// Writes one piece record. id and the three strings follow the opus rules, and power, order and
/// albumcid are written only when their Specified flags are set.
/// </summary>
private static void Write(global::AllStarProto.sCPiece instance, ProtoBuf.ProtoWriter dest)
    {
    if((object)instance.GetType() != typeof(global::AllStarProto.sCPiece))
    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCPiece), instance.GetType());
    int num;
    num = instance.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    string text;
    text = instance.name;
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    text = instance.icon;
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    text = instance.desc;
    if(text != null)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
    ProtoBuf.ProtoWriter.WriteString(text, dest);
    }
    // When powerSpecified is false, field 5 is omitted entirely, even if power holds a non-zero
    // value.
    if(instance.powerSpecified)
    {
    int power;
    power = instance.power;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(power, dest);
    }
    // order, field 6, follows the same flag rule. With orderSpecified true and order 0, a field 6
    // varint of 0 is still written.
    if(instance.orderSpecified)
    {
    int order;
    order = instance.order;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(order, dest);
    }
    // albumcid, field 7, is likewise written only when albumcidSpecified is set.
    if(instance.albumcidSpecified)
    {
    int albumcid;
    albumcid = instance.albumcid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(albumcid, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

/// <summary>
/// Rebuilds a piece. The three optional integers set their Specified flags when read, so writing
/// the object back emits exactly the optional fields that were received.
/// </summary>
private static global::AllStarProto.sCPiece Read(global::AllStarProto.sCPiece instance, ProtoBuf.ProtoReader source)
    {
    int num;
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    intValue = source.ReadInt32();
    instance.id = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    string text;
    text = source.ReadString();
    if(text != null) instance.name = text;
    continue;
    case 3:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.icon = text;
    continue;
    case 4:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    text = source.ReadString();
    if(text != null) instance.desc = text;
    continue;
    case 5:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.power = intValue;
    // Marking power as present makes the matching Write re-emit field 5. For example, reading
    // power 0 still yields powerSpecified true.
    instance.powerSpecified = true;
    continue;
    case 6:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.order = intValue;
    // order is flagged the same way, so its presence survives a round trip.
    instance.orderSpecified = true;
    continue;
    case 7:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    intValue = source.ReadInt32();
    instance.albumcid = intValue;
    // albumcid is flagged the same way, so field 7 survives a round trip.
    instance.albumcidSpecified = true;
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    // Unknown fields are appended to the piece's extension data and written back by its Write.
    source.AppendExtensionData(instance);
    continue;
    }
    if((object)instance == null)
    {
    global::AllStarProto.sCPiece created = new global::AllStarProto.sCPiece();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }

/// <summary>
/// Container writer for pieces: field 1 version, then each piece as its own length-prefixed field 2
/// sub-item.
/// </summary>
private static void Write(global::AllStarProto.sCPieces instance, ProtoBuf.ProtoWriter dest)
    {
    if((object)instance.GetType() != typeof(global::AllStarProto.sCPieces))
    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCPieces), instance.GetType());
    int num;
    num = instance.version;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    List<global::AllStarProto.sCPiece> datas = instance.datas;
    if(datas != null)
    {
    foreach(global::AllStarProto.sCPiece item in datas)
    {
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken token;
    token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
    // Calls the sCPiece Write overload, so each element's optional fields follow their Specified
    // flags.
    Write(item, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    }
    // Re-emits extension data captured on the container itself, separate from any extension data
    // on its elements.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

/// <summary>
/// Container reader for pieces, with the same list handling as sCNotices and sCOpuses: an existing
/// datas list is appended to, and each entry is a new sCPiece.
/// </summary>
private static global::AllStarProto.sCPieces Read(global::AllStarProto.sCPieces instance, ProtoBuf.ProtoReader source)
    {
    int num;
    while((num = source.ReadFieldHeader()) > 0) switch(num)
    {
    case 1:
    if((object)instance == null)
    {
    global::AllStarProto.sCPieces created = new global::AllStarProto.sCPieces();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    int intValue;
    intValue = source.ReadInt32();
    instance.version = intValue;
    continue;
    case 2:
    if((object)instance == null)
    {
    global::AllStarProto.sCPieces created = new global::AllStarProto.sCPieces();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    List<global::AllStarProto.sCPiece> list;
    list = instance.datas;
    global::AllStarProto.sCPiece item;
    if(list == null) list = new List<global::AllStarProto.sCPiece>();
    int fieldNumber;
    // Captures field 2 so that a run of consecutive piece entries is read in one pass of the
    // do-while loop below.
    fieldNumber = source.FieldNumber;
    do
    {
    ProtoBuf.SubItemToken token;
    token = ProtoBuf.ProtoReader.StartSubItem(source);
    // A null starting instance means the piece reader creates a fresh sCPiece, even when the
    // sub-item is empty.
    item = Read(default(global::AllStarProto.sCPiece), source);
    ProtoBuf.ProtoReader.EndSubItem(token, source);
    list.Add(item);
    }
    while(source.TryReadFieldHeader(fieldNumber));
    continue;
    default:
    if((object)instance == null)
    {
    global::AllStarProto.sCPieces created = new global::AllStarProto.sCPieces();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    source.AppendExtensionData(instance);
    continue;
    }
    // An empty container message still returns a new sCPieces, with version at its default and
    // datas as the constructor leaves it.
    if((object)instance == null)
    {
    global::AllStarProto.sCPieces created = new global::AllStarProto.sCPieces();
    ProtoBuf.ProtoReader.NoteObject(created, source);
    instance = created;
    }
    return instance;
    }
}
}
