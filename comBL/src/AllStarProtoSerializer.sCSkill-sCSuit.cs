/*
 * Protobuf-net serialization routines for the sCSkill, sCSkills and sCSuit message types, written
 * as static Write and Read overloads on the shared serializer type model. Each Write checks that
 * the object is exactly the expected type, emits fields in ascending field-number order, writes
 * each nested message by placing a recursive Write call between StartSubItem and EndSubItem, and
 * ends by appending any extension data kept from an earlier read. The two Read overloads loop over
 * field headers until the reader reports none left, create the target object lazily on the first
 * field, and store unrecognized fields as extension data so a later Write puts them back. sCSkills
 * wraps a list of sCSkill entries, so its reader and writer call the sCSkill overloads once per
 * element. Which overload runs for a nested field is chosen by the compile-time type of the
 * argument.
 */
using System;

namespace com.BL
{
    public sealed partial class AllStarProtoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Serializes one sCSkill as fields 1 to 21. Field 1 (id) is always written and field 2
        /// (name) whenever it is non-null. Every other integer or string is emitted only if its
        /// matching Specified flag is set, so a zero or empty value with its flag clear produces no
        /// bytes. The four nested members stuff1, stuff2, stuff3 and attr are written whenever they
        /// are non-null, with no flag consulted.
        /// </summary>
        private static void Write(global::AllStarProto.sCSkill obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact runtime type passes. A derived instance is handed to
            // ThrowUnexpectedSubtype with the expected and actual types. A null obj already fails
            // here with a NullReferenceException from GetType, so callers must pass an instance.
            if(((object)obj).GetType() != typeof(global::AllStarProto.sCSkill))
                ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCSkill), ((object)obj).GetType());

            int id;
            id = obj.id;
            // id has no Specified flag and is written even when it is zero. Field 1 with wire type
            // Variant encodes as the single tag byte 0x08, that is (1 << 3) | 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The value is written as a varint. Under the protobuf wire format, small non-negative
            // ids take one byte and a negative int32 takes ten.
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string str;
            str = obj.name;

            // name is sent whenever it is non-null, without any Specified check. An empty string
            // still produces the tag 0x12, (2 << 3) | 2, followed by a zero length prefix.
            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // Optional strings need both conditions: the flag must be set and the value must be
            // non-null. A set flag with a null value writes nothing, so after a round trip the
            // reader sees no field 3 and leaves iconSpecified as it was.
            if (obj.iconSpecified)
            {
                str = obj.icon;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }

            }

            if (obj.gradeSpecified)
            {
                var grade = obj.grade;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
            }

            if (obj.lvSpecified)
            {
                var lv = obj.lv;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
            }

            if (obj.expSpecified)
            {
                var exp = obj.exp;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
            }

            if (obj.descSpecified)
            {
                str = obj.desc;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }

            }

            if (obj.stuffstr1Specified)
            {
                str = obj.stuffstr1;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
                
            }


            // Nested messages have no Specified flag and are written whenever the reference is
            // non-null. Wire type String marks the payload as length-delimited, and field 9 with
            // that wire type encodes as tag 0x4A, that is (9 << 3) | 2.
            var stuff1 = obj.stuff1;

            if (stuff1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                // StartSubItem returns a token, and EndSubItem needs that token to close the
                // nested region around the length-prefixed payload. The recursive Write must run
                // between the two calls, and the pair must close in the order it was opened.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(stuff1, writer);
                // The compile-time type of stuff1 selects this overload, not the type of obj.
                Write(stuff1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            if (obj.stuffstr2Specified)
            {
                str = obj.stuffstr2;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
                
            }
                


            // Same pattern as stuff1, with tag (11 << 3) | 2 = 0x5A.
            var stuff2 = obj.stuff2;

            if (stuff2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(stuff2, writer);
                Write(stuff2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            if (obj.stuffstr3Specified)
            {
                str = obj.stuffstr3;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
                
            }


            // Same pattern again for field 13.
            var stuff3 = obj.stuff3;

            if (stuff3 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(stuff3, writer);
                Write(stuff3, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // The three addexp values are independent optional integers, each gated by its own
            // flag.
            if (obj.addexp1Specified)
            {
                var addexp1 = obj.addexp1;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(addexp1, writer);
            }

            if (obj.addexp2Specified)
            {
                var addexp2 = obj.addexp2;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(addexp2, writer);
            }

            if (obj.addexp3Specified)
            {
                var addexp3 = obj.addexp3;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(addexp3, writer);
            }

            if (obj.attrstrSpecified)
            {
                str = obj.attrstr;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
                
            }


            // attr is written as field 18 whenever it is non-null, regardless of attrstrSpecified.
            // The string in field 17 and the nested message in field 18 are emitted separately.
            var attr = obj.attr;

            if (attr != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(attr, writer);
                Write(attr, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            if (obj.energySpecified)
            {
                var energy = obj.energy;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
            }

            if (obj.idleSpecified)
            {
                str = obj.idle;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
                
            }

            if (obj.kindSpecified)
            {
                var kind = obj.kind;
                // Field 21 is the highest number in this message. Because 21 << 3 is 168, which
                // exceeds 127, its tag needs two varint bytes: 0xA8 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
            }

            // Unknown fields collected by the default branch of Read are written back last. Fields
            // this code does not model therefore survive a read-then-write cycle, but they follow
            // all known fields instead of keeping their original positions.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Merges fields from source into obj, or into a new sCSkill when obj is null, and returns
        /// the instance that received them. Fields may arrive in any order. A repeated field number
        /// overwrites the earlier value, so for integers and strings the last occurrence wins.
        /// </summary>
        private static global::AllStarProto.sCSkill Read(global::AllStarProto.sCSkill obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            // ReadFieldHeader returns zero when the current message has no more fields, which ends
            // the loop. When this Read runs as a nested call, it stops at the boundary that the
            // caller's StartSubItem set.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                int number;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation so the object exists before
                            // the first assignment. NoteObject is given the new instance straight
                            // after construction, before any field is stored in it.
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            // id is stored without touching any flag, which matches Write emitting
                            // it unconditionally.
                            obj.id = number;
                            break;
                        }

                    case 2:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            var str = source.ReadString();

                            // A null result leaves the previous name in place instead of clearing
                            // it.
                            if(str != null)
                                obj.name = str;

                            break;
                        }

                    case 3:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            var str = source.ReadString();

                            if(str != null)
                                obj.icon = str;

                            // The flag is set even when ReadString yields null and icon is left
                            // unchanged. Write checks icon for null again before emitting it.
                            obj.iconSpecified = true;
                            break;
                        }

                    case 4:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.grade = number;
                            // The value and its flag are set together, so Write emits the field
                            // again.
                            obj.gradeSpecified = true;
                            break;
                        }

                    case 5:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            // For example, a stored lv of 0 with lvSpecified true is written back
                            // as field 5 with value 0. A clear flag would drop it instead.
                            obj.lv = number;
                            obj.lvSpecified = true;
                            break;
                        }

                    case 6:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.exp = number;
                            obj.expSpecified = true;
                            break;
                        }

                    case 7:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.desc = str;

                            obj.descSpecified = true;
                            break;
                        }
                    case 8:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.stuffstr1 = str;

                            obj.stuffstr1Specified = true;
                            break;
                        }
                    case 9:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // The current stuff1 is passed to the nested Read as its starting
                            // object. Whatever that call returns is stored below.
                            var existing = obj.stuff1;
                            // StartSubItem consumes the length prefix and limits the nested Read
                            // to that payload. EndSubItem closes the region with the token before
                            // the outer loop reads the next header.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var read = Read(existing, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var result = read;

                            // A null return leaves the existing stuff1 reference untouched.
                            if (result != null)
                            {
                                obj.stuff1 = result;
                            }

                            break;
                        }
                    case 10:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.stuffstr2 = str;

                            obj.stuffstr2Specified = true;
                            break;
                        }
                    case 11:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // Same merge pattern as stuff1, applied to field 11.
                            var existing = obj.stuff2;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var read = Read(existing, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var result = read;

                            if (result != null)
                            {
                                obj.stuff2 = result;
                            }

                            break;
                        }
                    case 12:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.stuffstr3 = str;

                            obj.stuffstr3Specified = true;
                            break;
                        }
                    case 13:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // Same merge pattern for stuff3 in field 13.
                            var existing = obj.stuff3;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var read = Read(existing, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var result = read;

                            if (result != null)
                            {
                                obj.stuff3 = result;
                            }

                            break;
                        }
                    case 14:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.addexp1 = number;
                            obj.addexp1Specified = true;
                            break;
                        }
                    case 15:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.addexp2 = number;
                            obj.addexp2Specified = true;
                            break;
                        }
                    case 16:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.addexp3 = number;
                            obj.addexp3Specified = true;
                            break;
                        }
                    case 17:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.attrstr = str;

                            obj.attrstrSpecified = true;
                            break;
                        }
                    case 18:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // attr is read the same way, independently of whether field 17
                            // appeared.
                            var existing = obj.attr;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var read = Read(existing, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var result = read;

                            if (result != null)
                            {
                                obj.attr = result;
                            }

                            break;
                        }
                    case 19:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.energy = number;
                            obj.energySpecified = true;
                            break;
                        }

                    case 20:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            var str = source.ReadString();

                            if(str != null)
                                obj.idle = str;

                            obj.idleSpecified = true;
                            break;
                        }
                    case 21:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.kind = number;
                            obj.kindSpecified = true;
                            break;
                        }

                    // Field numbers outside 1 to 21 are not discarded. They are copied into the
                    // extension data of obj, which Write replays through AppendExtensionData.
                    default:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkill();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // This branch runs only when the message held no fields at all, for example a
            // zero-length payload. The caller still receives a new sCSkill with whatever values
            // its constructor sets, never null.
            if (obj == null)
            {
                var created = new global::AllStarProto.sCSkill();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes version as field 1 unconditionally, then each element of datas as its own field 2
        /// record. A list of three skills therefore yields three separate length-delimited records,
        /// each tagged 0x12, rather than one packed block.
        /// </summary>
        private static void Write(global::AllStarProto.sCSkills obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)obj).GetType() != typeof(global::AllStarProto.sCSkills))
                ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCSkills), ((object)obj).GetType());

            int version;
            version = obj.version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
            var datas = obj.datas;

            if (datas != null)
            {
                // Each element goes through the sCSkill Write, including its exact-type check and
                // its own extension data. A null list and an empty list both write no field 2
                // records, so the two look the same on the wire.
                foreach (var item in datas)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Uses the same lazy-creation loop as the sCSkill reader. version is read as a plain int,
        /// and field 2 is consumed as a run of nested sCSkill messages.
        /// </summary>
        private static global::AllStarProto.sCSkills Read(global::AllStarProto.sCSkills obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                int number;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkills();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            number = source.ReadInt32();
                            obj.version = number;
                            break;
                        }

                    case 2:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkills();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // Starts from the current datas list when there is one, otherwise from
                            // a new empty list.
                            var list = obj.datas;

                            if (list == null)
                                list = new global::System.Collections.Generic.List<global::AllStarProto.sCSkill>();

                            // FieldNumber still holds the number of the header just read, 2 in
                            // this case. It is kept so the loop below can continue while the next
                            // header repeats it.
                            number = source.FieldNumber;

                            // TryReadFieldHeader moves past the next header only when it carries
                            // the same field number. Consecutive field 2 records are therefore
                            // read in one run, and a different field ends the run and is left for
                            // the outer switch.
                            do
                            {
                                var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Casting null to sCSkill selects that overload and makes it build
                                // a fresh element. Its final null check guarantees that a non-null
                                // item is added.
                                var item = Read((global::AllStarProto.sCSkill)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                // Items are appended in wire order, so the list order matches the
                                // order in which the writer emitted them.
                                list.Add(item);

                            } while (source.TryReadFieldHeader(number));

                            break;
                        }

                    default:
                        {
                            if (obj == null)
                            {
                                var created = new global::AllStarProto.sCSkills();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }

                            // Unknown fields go into extension data, as in the sCSkill reader.
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // An empty payload still yields a new sCSkills with whatever values its constructor
            // gives.
            if (obj == null)
            {
                var created = new global::AllStarProto.sCSkills();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes one sCSuit in ascending field order from 1 to 19, with no field 5. Unlike
        /// sCSkill, most strings here are emitted whenever they are non-null, with no Specified
        /// check. Only attrstr, materialname and buytrystr among the strings, plus the integer
        /// patent, depend on flags, and id is always written.
        /// </summary>
        private static void Write(global::AllStarProto.sCSuit obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)obj).GetType() != typeof(global::AllStarProto.sCSuit))
                ThrowUnexpectedSubtype(typeof(global::AllStarProto.sCSuit), ((object)obj).GetType());

            int id;
            id = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string str;
            str = obj.name;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // attrstr needs both its flag and a non-null value, while the nested attr below
            // depends only on being non-null.
            if (obj.attrstrSpecified)
            {
                str = obj.attrstr;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }

            }

            // attr, stuff and buytry are written as nested length-delimited messages whenever they
            // are non-null, each through the Write overload for its own member type.
            var attr = obj.attr;

            if (attr != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(attr, writer);
                Write(attr, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // Numbering resumes at 6 after attr. This routine writes nothing under field 5.
            str = obj.stuffstr;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }


            var stuff = obj.stuff;

            if (stuff != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(stuff, writer);
                Write(stuff, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // suitstrs goes out as one string in field 8, separately from the individual suitids
            // entries in field 9.
            str = obj.suitstrs;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // Each element becomes its own field 9 Variant entry with tag 0x48, that is (9 << 3) |
            // 0. Five ids therefore cost five tags instead of one packed length-delimited block,
            // and a null or empty collection writes nothing.
            var suitids = obj.suitids;

            if (suitids != null)
            {
                foreach (var item in suitids)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                    // WriteInt32 takes an int, so each element is converted with an explicit cast
                    // before it is encoded.
                    var suitId = (int)item;
                    global::ProtoBuf.ProtoWriter.WriteInt32(suitId, writer);
                }
            }

            str = obj.icon;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            str = obj.desc;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            str = obj.gender;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // patent is the only single integer besides id, and unlike id it is sent only when
            // patentSpecified is set.
            if (obj.patentSpecified)
            {
                var patent = obj.patent;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(patent, writer);
            }

            // bundlename, assetname and objectname follow the unconditional rule: each is written
            // whenever it is non-null, in fields 14, 15 and 16.
            str = obj.bundlename;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            str = obj.assetname;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            str = obj.objectname;

            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // materialname and buytrystr need both their flag and a non-null value, as the
            // optional strings in sCSkill do.
            if (obj.materialnameSpecified)
            {
                str = obj.materialname;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }
            
            }

            if (obj.buytrystrSpecified)
            {
                str = obj.buytrystr;

                if(str != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str, writer);
                }

            }

            // buytry is checked only for null, independently of buytrystrSpecified. Field 19 with
            // wire type String needs the two-byte tag 0x9A 0x01, because (19 << 3) | 2 is 154.
            var buytry = obj.buytry;

            if (buytry != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(buytry, writer);
                Write(buytry, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // Extension data is written last here too, after all modeled fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
