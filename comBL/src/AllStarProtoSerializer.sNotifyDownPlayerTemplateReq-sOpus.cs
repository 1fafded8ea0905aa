/*
 * Serializes and deserializes several notify request messages and the sOpus message in the
 * protobuf wire format, as private static members of a protobuf-net TypeModel subclass. Each Write
 * first rejects any runtime type other than the exact message type. It then emits only the fields
 * whose Specified flag is set, in ascending field-number order, and finally re-emits unknown
 * fields kept from an earlier read. Each Read loops over field headers until none remain and
 * dispatches on the field number. It stores the value with its Specified flag, so fields absent
 * from the stream stay unset. Read builds the target object lazily, so a caller may pass null or
 * an existing object to merge into.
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
		/// Encodes one sNotifyDownPlayerTemplateReq as fields 1 to 6. A field is written only when
		/// its Specified flag is true, so an unset field costs no bytes and reads back as unset
		/// rather than as zero or false. The instance must be non-null, because GetType is called
		/// on it before anything else.
		/// </summary>
		private static void Write(AllStarProto.sNotifyDownPlayerTemplateReq instance, ProtoWriter writer)
		{
			// Only the exact declared type is accepted; a derived class makes
			// ThrowUnexpectedSubtype raise before any bytes are written, since this method knows
			// only the base type's fields.
			if (instance.GetType() != typeof(AllStarProto.sNotifyDownPlayerTemplateReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyDownPlayerTemplateReq), instance.GetType()); }
			// Field 1 is a 64-bit varint. Its header byte is (1 << 3) | 0 = 8, and a value of 300
			// follows as the two varint bytes 0xAC 0x02.
			if (instance.passSpecified)
			{
				long num = instance.pass;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(num, writer);
			}
			// Field 2 uses header (2 << 3) | 0 = 16. A negative int32 is sign-extended by the
			// varint encoding and takes ten bytes on the wire.
			if (instance.templateidSpecified)
			{
				int num2 = instance.templateid;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			// A string field needs both its flag set and a non-null value. If the flag is true but
			// the value is null, neither header nor payload is written, and a reader then sees the
			// field as absent.
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					// Length-delimited header for field 3 is (3 << 3) | 2 = 26 (0x1A). The string
					// "abc" then follows as a length byte 3 and three UTF-8 bytes, five bytes in
					// all.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			if (instance.kindSpecified)
			{
				int num3 = instance.kind;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
			// Booleans go out as varints, 0 or 1. With the flag set and the value true, field 5
			// appears as the two bytes 40, 1.
			if (instance.downOkSpecified)
			{
				bool flag = instance.downOk;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag, writer);
			}
			if (instance.unZipOkSpecified)
			{
				bool flag2 = instance.unZipOk;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag2, writer);
			}
			// Unknown fields captured by Read's AppendExtensionData are written after the known
			// fields. This lets a message read from a newer sender pass its extra fields through
			// unchanged.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyDownPlayerTemplateReq from the reader into instance, creating one if
		/// instance is null. Fields may arrive in any order. A field number repeated in the stream
		/// overwrites the earlier value, so the last occurrence wins. Fields not present in the
		/// stream leave an existing instance's values and flags as they were.
		/// </summary>
		private static AllStarProto.sNotifyDownPlayerTemplateReq Read(AllStarProto.sNotifyDownPlayerTemplateReq instance, ProtoReader reader)
		{
			int dummy;
			// ReadFieldHeader yields the next field number, or zero when the message or stream
			// ends, which ends the loop. Field numbers are matched as whole numbers, so the wire
			// type in the header is not checked here.
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				int num;
				// The nested inequality tests form a dispatch on the field number: 1 pass, 2
				// templateid, 3 name, 4 kind, 5 downOk, 6 unZipOk. Anything else falls through to
				// extension storage.
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						if (dummy != 3)
						{
							if (dummy != 4)
							{
								if (dummy != 5)
								{
									if (dummy != 6)
									{
										// Each branch creates the object only if none exists yet.
										// The object is therefore made at most once, on the first
										// field seen, and a caller-supplied instance is reused
										// rather than replaced.
										if (instance == null)
										{
											AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq = new AllStarProto.sNotifyDownPlayerTemplateReq();
											// The new object is recorded with the reader right
											// after construction and before any field is assigned,
											// as protobuf-net expects for objects it builds during
											// a read.
											ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq, reader);
											instance = sNotifyDownPlayerTemplateReq;
										}
										// An unrecognised field number is not skipped. Its raw
										// data is kept on the instance, which lets the matching
										// Write emit it again.
										reader.AppendExtensionData(instance);
									}
									else
									{
										if (instance == null)
										{
											AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq2 = new AllStarProto.sNotifyDownPlayerTemplateReq();
											ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq2, reader);
											instance = sNotifyDownPlayerTemplateReq2;
										}
										// The varint is decoded as a boolean and assigned together
										// with its flag. This keeps the flag in step with the
										// value, which Write depends on when deciding whether to
										// emit field 6.
										bool flag2 = reader.ReadBoolean();
										instance.unZipOk = flag2;
										instance.unZipOkSpecified = true;
									}
								}
								else
								{
									if (instance == null)
									{
										AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq3 = new AllStarProto.sNotifyDownPlayerTemplateReq();
										ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq3, reader);
										instance = sNotifyDownPlayerTemplateReq3;
									}
									bool flag = reader.ReadBoolean();
									instance.downOk = flag;
									instance.downOkSpecified = true;
								}
							}
							else
							{
								if (instance == null)
								{
									AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq4 = new AllStarProto.sNotifyDownPlayerTemplateReq();
									ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq4, reader);
									instance = sNotifyDownPlayerTemplateReq4;
								}
								// Field 4 is decoded as a 32-bit varint into kind, and the flag
								// marks it present even when the decoded value is zero.
								int num2 = reader.ReadInt32();
								instance.kind = num2;
								instance.kindSpecified = true;
							}
						}
						else
						{
							if (instance == null)
							{
								AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq5 = new AllStarProto.sNotifyDownPlayerTemplateReq();
								ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq5, reader);
								instance = sNotifyDownPlayerTemplateReq5;
							}
							// The returned string replaces name only when it is non-null.
							// nameSpecified is set to true either way, so a null result leaves any
							// earlier name in place while still marking the field present.
							string text = reader.ReadString();
							if (text != null)
							{
								instance.name = text;
							}
							instance.nameSpecified = true;
						}
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq6 = new AllStarProto.sNotifyDownPlayerTemplateReq();
							ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq6, reader);
							instance = sNotifyDownPlayerTemplateReq6;
						}
						// templateid is decoded as a 32-bit varint into the shared local num and
						// stored with its flag set.
						num = reader.ReadInt32();
						instance.templateid = num;
						instance.templateidSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq7 = new AllStarProto.sNotifyDownPlayerTemplateReq();
						ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq7, reader);
						instance = sNotifyDownPlayerTemplateReq7;
					}
					// Field 1 is read as a 64-bit varint so that pass keeps its full long range,
					// matching the WriteInt64 on the writing side.
					long num3 = reader.ReadInt64();
					instance.pass = num3;
					instance.passSpecified = true;
				}
			}
			// Reached when the loop ends. If no field at all was read from an empty message and
			// the caller passed null, an empty object is still created and registered, so the
			// method returns a non-null result.
			if (instance == null)
			{
				AllStarProto.sNotifyDownPlayerTemplateReq sNotifyDownPlayerTemplateReq8 = new AllStarProto.sNotifyDownPlayerTemplateReq();
				ProtoReader.NoteObject(sNotifyDownPlayerTemplateReq8, reader);
				instance = sNotifyDownPlayerTemplateReq8;
			}
			return instance;
		}

		/// <summary>
		/// Encodes a sNotifyDownStarTitleReq. Fields 1 and 2 are strings, name and title; fields 3
		/// and 4 are the booleans downOk and unZipOk. Each is written only when flagged, and a
		/// string additionally only when non-null.
		/// </summary>
		private static void Write(AllStarProto.sNotifyDownStarTitleReq instance, ProtoWriter writer)
		{
			// The exact-type check comes before any field is written, so a rejected subtype leaves
			// the writer untouched.
			if (instance.GetType() != typeof(AllStarProto.sNotifyDownStarTitleReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyDownStarTitleReq), instance.GetType()); }
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			// title uses header (2 << 3) | 2 = 18. A null title with titleSpecified true produces
			// no bytes.
			if (instance.titleSpecified)
			{
				string text2 = instance.title;
				if (text2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(text2, writer);
				}
			}
			// Field 3 here is a boolean. Field numbers are local to each message, so the same
			// number means a different field in sNotifyDownPlayerTemplateReq.
			if (instance.downOkSpecified)
			{
				bool flag = instance.downOk;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag, writer);
			}
			if (instance.unZipOkSpecified)
			{
				bool flag2 = instance.unZipOk;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag2, writer);
			}
			// Extension data always comes last, after every known field that was written.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyDownStarTitleReq with the same lazy-create and last-value-wins rules as
		/// the other Read methods. Its dispatch covers fields 1 to 4; other numbers go to extension
		/// storage.
		/// </summary>
		private static AllStarProto.sNotifyDownStarTitleReq Read(AllStarProto.sNotifyDownStarTitleReq instance, ProtoReader reader)
		{
			int dummy;
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						if (dummy != 3)
						{
							if (dummy != 4)
							{
								// Field numbers 5 and up, and any other unmatched number, are kept
								// as extension data instead of being dropped.
								if (instance == null)
								{
									AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq = new AllStarProto.sNotifyDownStarTitleReq();
									ProtoReader.NoteObject(sNotifyDownStarTitleReq, reader);
									instance = sNotifyDownStarTitleReq;
								}
								reader.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq2 = new AllStarProto.sNotifyDownStarTitleReq();
									ProtoReader.NoteObject(sNotifyDownStarTitleReq2, reader);
									instance = sNotifyDownStarTitleReq2;
								}
								bool flag = reader.ReadBoolean();
								instance.unZipOk = flag;
								instance.unZipOkSpecified = true;
							}
						}
						else
						{
							if (instance == null)
							{
								AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq3 = new AllStarProto.sNotifyDownStarTitleReq();
								ProtoReader.NoteObject(sNotifyDownStarTitleReq3, reader);
								instance = sNotifyDownStarTitleReq3;
							}
							bool flag2 = reader.ReadBoolean();
							instance.downOk = flag2;
							instance.downOkSpecified = true;
						}
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq4 = new AllStarProto.sNotifyDownStarTitleReq();
							ProtoReader.NoteObject(sNotifyDownStarTitleReq4, reader);
							instance = sNotifyDownStarTitleReq4;
						}
						// title is replaced only by a non-null string, but titleSpecified becomes
						// true in both cases.
						string text = reader.ReadString();
						if (text != null)
						{
							instance.title = text;
						}
						instance.titleSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq5 = new AllStarProto.sNotifyDownStarTitleReq();
						ProtoReader.NoteObject(sNotifyDownStarTitleReq5, reader);
						instance = sNotifyDownStarTitleReq5;
					}
					// name is field 1 in this message, where the download-player request uses
					// field 3 for it, so field numbers cannot be shared between the two Read
					// methods.
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						instance.name = text2;
					}
					instance.nameSpecified = true;
				}
			}
			// An empty input with a null instance still yields a fresh, registered object rather
			// than null.
			if (instance == null)
			{
				AllStarProto.sNotifyDownStarTitleReq sNotifyDownStarTitleReq6 = new AllStarProto.sNotifyDownStarTitleReq();
				ProtoReader.NoteObject(sNotifyDownStarTitleReq6, reader);
				instance = sNotifyDownStarTitleReq6;
			}
			return instance;
		}

		/// <summary>
		/// Encodes a sNotifyReadyTemplateReq from two optional fields: id as a 32-bit varint in
		/// field 1 and name as a string in field 2.
		/// </summary>
		private static void Write(AllStarProto.sNotifyReadyTemplateReq instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllStarProto.sNotifyReadyTemplateReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyReadyTemplateReq), instance.GetType()); }
			// With idSpecified true and id 5, the output is header byte 8 followed by value byte
			// 5.
			if (instance.idSpecified)
			{
				int num = instance.id;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			// Any unknown fields preserved from an earlier read follow id and name.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyReadyTemplateReq: field 1 sets id, field 2 sets name, and anything else
		/// becomes extension data. A caller-supplied instance is updated in place.
		/// </summary>
		private static AllStarProto.sNotifyReadyTemplateReq Read(AllStarProto.sNotifyReadyTemplateReq instance, ProtoReader reader)
		{
			int dummy;
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						// The object is created here only when the first field seen is unknown, so
						// extension data always has an object to attach to.
						if (instance == null)
						{
							AllStarProto.sNotifyReadyTemplateReq sNotifyReadyTemplateReq = new AllStarProto.sNotifyReadyTemplateReq();
							ProtoReader.NoteObject(sNotifyReadyTemplateReq, reader);
							instance = sNotifyReadyTemplateReq;
						}
						reader.AppendExtensionData(instance);
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyReadyTemplateReq sNotifyReadyTemplateReq2 = new AllStarProto.sNotifyReadyTemplateReq();
							ProtoReader.NoteObject(sNotifyReadyTemplateReq2, reader);
							instance = sNotifyReadyTemplateReq2;
						}
						// A null string leaves the previous name, but the field is still flagged
						// as present.
						string text = reader.ReadString();
						if (text != null)
						{
							instance.name = text;
						}
						instance.nameSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyReadyTemplateReq sNotifyReadyTemplateReq3 = new AllStarProto.sNotifyReadyTemplateReq();
						ProtoReader.NoteObject(sNotifyReadyTemplateReq3, reader);
						instance = sNotifyReadyTemplateReq3;
					}
					// id and idSpecified are set together, so a later Write will emit field 1
					// again.
					int num = reader.ReadInt32();
					instance.id = num;
					instance.idSpecified = true;
				}
			}
			// Guarantees a non-null return, even for zero-length input.
			if (instance == null)
			{
				AllStarProto.sNotifyReadyTemplateReq sNotifyReadyTemplateReq4 = new AllStarProto.sNotifyReadyTemplateReq();
				ProtoReader.NoteObject(sNotifyReadyTemplateReq4, reader);
				instance = sNotifyReadyTemplateReq4;
			}
			return instance;
		}

		/// <summary>
		/// Encodes a sNotifyShareReq with six optional fields. Fields 1 to 3 are the int32 varints
		/// kind, type and id; fields 4 to 6 are the strings name, starname and folder. Each string
		/// is written only when flagged and non-null.
		/// </summary>
		private static void Write(AllStarProto.sNotifyShareReq instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllStarProto.sNotifyShareReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyShareReq), instance.GetType()); }
			if (instance.kindSpecified)
			{
				int num = instance.kind;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (instance.typeSpecified)
			{
				int num2 = instance.type;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			if (instance.idSpecified)
			{
				int num3 = instance.id;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			// starname uses header (5 << 3) | 2 = 42. Its payload is the UTF-8 byte length
			// followed by the bytes.
			if (instance.starnameSpecified)
			{
				string text2 = instance.starname;
				if (text2 != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(text2, writer);
				}
			}
			// folder is field 6 with header (6 << 3) | 2 = 50, the last known field before
			// extension data.
			if (instance.folderSpecified)
			{
				string text3 = instance.folder;
				if (text3 != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoWriter.WriteString(text3, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyShareReq. The three integer fields share the local num, and each string
		/// field replaces its property only when the read returns non-null. Unknown numbers are
		/// kept as extension data.
		/// </summary>
		private static AllStarProto.sNotifyShareReq Read(AllStarProto.sNotifyShareReq instance, ProtoReader reader)
		{
			int dummy;
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				// num is declared once per loop pass and reused by whichever integer branch runs.
				// Its value does not carry meaning between fields.
				int num;
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						if (dummy != 3)
						{
							if (dummy != 4)
							{
								if (dummy != 5)
								{
									if (dummy != 6)
									{
										if (instance == null)
										{
											AllStarProto.sNotifyShareReq sNotifyShareReq = new AllStarProto.sNotifyShareReq();
											ProtoReader.NoteObject(sNotifyShareReq, reader);
											instance = sNotifyShareReq;
										}
										reader.AppendExtensionData(instance);
									}
									else
									{
										if (instance == null)
										{
											AllStarProto.sNotifyShareReq sNotifyShareReq2 = new AllStarProto.sNotifyShareReq();
											ProtoReader.NoteObject(sNotifyShareReq2, reader);
											instance = sNotifyShareReq2;
										}
										// folder is replaced only by a non-null string, while
										// folderSpecified is set to true unconditionally.
										string text = reader.ReadString();
										if (text != null)
										{
											instance.folder = text;
										}
										instance.folderSpecified = true;
									}
								}
								else
								{
									if (instance == null)
									{
										AllStarProto.sNotifyShareReq sNotifyShareReq3 = new AllStarProto.sNotifyShareReq();
										ProtoReader.NoteObject(sNotifyShareReq3, reader);
										instance = sNotifyShareReq3;
									}
									string text2 = reader.ReadString();
									if (text2 != null)
									{
										instance.starname = text2;
									}
									instance.starnameSpecified = true;
								}
							}
							else
							{
								if (instance == null)
								{
									AllStarProto.sNotifyShareReq sNotifyShareReq4 = new AllStarProto.sNotifyShareReq();
									ProtoReader.NoteObject(sNotifyShareReq4, reader);
									instance = sNotifyShareReq4;
								}
								string text3 = reader.ReadString();
								if (text3 != null)
								{
									instance.name = text3;
								}
								instance.nameSpecified = true;
							}
						}
						else
						{
							if (instance == null)
							{
								AllStarProto.sNotifyShareReq sNotifyShareReq5 = new AllStarProto.sNotifyShareReq();
								ProtoReader.NoteObject(sNotifyShareReq5, reader);
								instance = sNotifyShareReq5;
							}
							// Field 3 fills id. Like kind and type, it is read as a 32-bit varint,
							// matching WriteInt32 on the write side.
							num = reader.ReadInt32();
							instance.id = num;
							instance.idSpecified = true;
						}
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyShareReq sNotifyShareReq6 = new AllStarProto.sNotifyShareReq();
							ProtoReader.NoteObject(sNotifyShareReq6, reader);
							instance = sNotifyShareReq6;
						}
						// Field 2 fills the property named type and marks it present.
						num = reader.ReadInt32();
						instance.type = num;
						instance.typeSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyShareReq sNotifyShareReq7 = new AllStarProto.sNotifyShareReq();
						ProtoReader.NoteObject(sNotifyShareReq7, reader);
						instance = sNotifyShareReq7;
					}
					num = reader.ReadInt32();
					instance.kind = num;
					instance.kindSpecified = true;
				}
			}
			// No fields read and no instance passed in still gives a new, registered empty
			// message.
			if (instance == null)
			{
				AllStarProto.sNotifyShareReq sNotifyShareReq8 = new AllStarProto.sNotifyShareReq();
				ProtoReader.NoteObject(sNotifyShareReq8, reader);
				instance = sNotifyShareReq8;
			}
			return instance;
		}

		/// <summary>
		/// Encodes a sNotifyTemplateReq. Fields 1 and 3 are the int32 varints id and kind, fields 2
		/// and 4 are the strings name and edit, and fields 5 and 6 are the booleans sound and
		/// image.
		/// </summary>
		private static void Write(AllStarProto.sNotifyTemplateReq instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllStarProto.sNotifyTemplateReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyTemplateReq), instance.GetType()); }
			if (instance.idSpecified)
			{
				int num = instance.id;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			if (instance.kindSpecified)
			{
				int num2 = instance.kind;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			// edit is a length-delimited string under header (4 << 3) | 2 = 34. A null edit writes
			// nothing even when editSpecified is true.
			if (instance.editSpecified)
			{
				string text2 = instance.edit;
				if (text2 != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(text2, writer);
				}
			}
			// sound and image are written as varint 0 or 1. A false value with its flag set still
			// emits the field, which Read then restores as specified-and-false.
			if (instance.soundSpecified)
			{
				bool flag = instance.sound;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag, writer);
			}
			if (instance.imageSpecified)
			{
				bool flag2 = instance.image;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag2, writer);
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyTemplateReq with the same rules as the other Read methods: dispatch on
		/// fields 1 to 6, lazy creation, and last value wins for a repeated field. Every other
		/// number becomes extension data.
		/// </summary>
		private static AllStarProto.sNotifyTemplateReq Read(AllStarProto.sNotifyTemplateReq instance, ProtoReader reader)
		{
			int dummy;
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				int num;
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						if (dummy != 3)
						{
							if (dummy != 4)
							{
								if (dummy != 5)
								{
									if (dummy != 6)
									{
										if (instance == null)
										{
											AllStarProto.sNotifyTemplateReq sNotifyTemplateReq = new AllStarProto.sNotifyTemplateReq();
											ProtoReader.NoteObject(sNotifyTemplateReq, reader);
											instance = sNotifyTemplateReq;
										}
										reader.AppendExtensionData(instance);
									}
									else
									{
										if (instance == null)
										{
											AllStarProto.sNotifyTemplateReq sNotifyTemplateReq2 = new AllStarProto.sNotifyTemplateReq();
											ProtoReader.NoteObject(sNotifyTemplateReq2, reader);
											instance = sNotifyTemplateReq2;
										}
										// Field 6 sets image and its flag together.
										bool flag2 = reader.ReadBoolean();
										instance.image = flag2;
										instance.imageSpecified = true;
									}
								}
								else
								{
									if (instance == null)
									{
										AllStarProto.sNotifyTemplateReq sNotifyTemplateReq3 = new AllStarProto.sNotifyTemplateReq();
										ProtoReader.NoteObject(sNotifyTemplateReq3, reader);
										instance = sNotifyTemplateReq3;
									}
									bool flag = reader.ReadBoolean();
									instance.sound = flag;
									instance.soundSpecified = true;
								}
							}
							else
							{
								if (instance == null)
								{
									AllStarProto.sNotifyTemplateReq sNotifyTemplateReq4 = new AllStarProto.sNotifyTemplateReq();
									ProtoReader.NoteObject(sNotifyTemplateReq4, reader);
									instance = sNotifyTemplateReq4;
								}
								// A null string leaves the previous edit text but still flags the
								// field as present.
								string text = reader.ReadString();
								if (text != null)
								{
									instance.edit = text;
								}
								instance.editSpecified = true;
							}
						}
						else
						{
							if (instance == null)
							{
								AllStarProto.sNotifyTemplateReq sNotifyTemplateReq5 = new AllStarProto.sNotifyTemplateReq();
								ProtoReader.NoteObject(sNotifyTemplateReq5, reader);
								instance = sNotifyTemplateReq5;
							}
							num = reader.ReadInt32();
							instance.kind = num;
							instance.kindSpecified = true;
						}
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyTemplateReq sNotifyTemplateReq6 = new AllStarProto.sNotifyTemplateReq();
							ProtoReader.NoteObject(sNotifyTemplateReq6, reader);
							instance = sNotifyTemplateReq6;
						}
						string text2 = reader.ReadString();
						if (text2 != null)
						{
							instance.name = text2;
						}
						instance.nameSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyTemplateReq sNotifyTemplateReq7 = new AllStarProto.sNotifyTemplateReq();
						ProtoReader.NoteObject(sNotifyTemplateReq7, reader);
						instance = sNotifyTemplateReq7;
					}
					num = reader.ReadInt32();
					instance.id = num;
					instance.idSpecified = true;
				}
			}
			// Covers an empty message read with a null instance, so callers always get an object
			// back.
			if (instance == null)
			{
				AllStarProto.sNotifyTemplateReq sNotifyTemplateReq8 = new AllStarProto.sNotifyTemplateReq();
				ProtoReader.NoteObject(sNotifyTemplateReq8, reader);
				instance = sNotifyTemplateReq8;
			}
			return instance;
		}

		/// <summary>
		/// Encodes a sNotifyVideoTemplateReq: id as an int32 varint in field 1, then the strings
		/// name, starname and folder in fields 2 to 4.
		/// </summary>
		private static void Write(AllStarProto.sNotifyVideoTemplateReq instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllStarProto.sNotifyVideoTemplateReq)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sNotifyVideoTemplateReq), instance.GetType()); }
			if (instance.idSpecified)
			{
				int num = instance.id;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (instance.nameSpecified)
			{
				string text = instance.name;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(text, writer);
				}
			}
			// starname is field 3 here but field 5 in sNotifyShareReq, so the two messages are not
			// wire-compatible even though they share property names.
			if (instance.starnameSpecified)
			{
				string text2 = instance.starname;
				if (text2 != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(text2, writer);
				}
			}
			if (instance.folderSpecified)
			{
				string text3 = instance.folder;
				if (text3 != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(text3, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Decodes a sNotifyVideoTemplateReq from fields 1 to 4 into id, name, starname and folder.
		/// Other field numbers are stored as extension data on the created or supplied instance.
		/// </summary>
		private static AllStarProto.sNotifyVideoTemplateReq Read(AllStarProto.sNotifyVideoTemplateReq instance, ProtoReader reader)
		{
			int dummy;
			while ((dummy = reader.ReadFieldHeader()) > 0)
			{
				int num;
				if (dummy != 1)
				{
					if (dummy != 2)
					{
						if (dummy != 3)
						{
							if (dummy != 4)
							{
								if (instance == null)
								{
									AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq = new AllStarProto.sNotifyVideoTemplateReq();
									ProtoReader.NoteObject(sNotifyVideoTemplateReq, reader);
									instance = sNotifyVideoTemplateReq;
								}
								reader.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq2 = new AllStarProto.sNotifyVideoTemplateReq();
									ProtoReader.NoteObject(sNotifyVideoTemplateReq2, reader);
									instance = sNotifyVideoTemplateReq2;
								}
								// folder is replaced only by a non-null string, and
								// folderSpecified is set to true in both cases.
								string text = reader.ReadString();
								if (text != null)
								{
									instance.folder = text;
								}
								instance.folderSpecified = true;
							}
						}
						else
						{
							if (instance == null)
							{
								AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq3 = new AllStarProto.sNotifyVideoTemplateReq();
								ProtoReader.NoteObject(sNotifyVideoTemplateReq3, reader);
								instance = sNotifyVideoTemplateReq3;
							}
							string text2 = reader.ReadString();
							if (text2 != null)
							{
								instance.starname = text2;
							}
							instance.starnameSpecified = true;
						}
					}
					else
					{
						if (instance == null)
						{
							AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq4 = new AllStarProto.sNotifyVideoTemplateReq();
							ProtoReader.NoteObject(sNotifyVideoTemplateReq4, reader);
							instance = sNotifyVideoTemplateReq4;
						}
						string text3 = reader.ReadString();
						if (text3 != null)
						{
							instance.name = text3;
						}
						instance.nameSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq5 = new AllStarProto.sNotifyVideoTemplateReq();
						ProtoReader.NoteObject(sNotifyVideoTemplateReq5, reader);
						instance = sNotifyVideoTemplateReq5;
					}
					num = reader.ReadInt32();
					instance.id = num;
					instance.idSpecified = true;
				}
			}
			// Returns a new, registered object when the input held no fields and no instance was
			// supplied.
			if (instance == null)
			{
				AllStarProto.sNotifyVideoTemplateReq sNotifyVideoTemplateReq6 = new AllStarProto.sNotifyVideoTemplateReq();
				ProtoReader.NoteObject(sNotifyVideoTemplateReq6, reader);
				instance = sNotifyVideoTemplateReq6;
			}
			return instance;
		}

		/// <summary>
		/// Encodes an sOpus from eight optional numeric fields. id and finishTime are 64-bit
		/// varints in fields 1 and 3; cid, grade, lv, score, price and selln are 32-bit varints in
		/// fields 2 and 4 to 8.
		/// </summary>
		private static void Write(AllStarProto.sOpus instance, ProtoWriter writer)
		{
			if (instance.GetType() != typeof(AllStarProto.sOpus)){ TypeModel.ThrowUnexpectedSubtype(typeof(AllStarProto.sOpus), instance.GetType()); }
			if (instance.idSpecified)
			{
				// id is a long and is written with WriteInt64, so values above the int32 range
				// keep their full width.
				long num = instance.id;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(num, writer);
			}
			if (instance.cidSpecified)
			{
				int num2 = instance.cid;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			if (instance.finishTimeSpecified)
			{
				// finishTime is field 3, also a 64-bit varint. Larger values take more varint
				// bytes, up to ten for a negative value.
				long num3 = instance.finishTime;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt64(num3, writer);
			}
			if (instance.gradeSpecified)
			{
				int num4 = instance.grade;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num4, writer);
			}
			if (instance.lvSpecified)
			{
				int num5 = instance.lv;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num5, writer);
			}
			if (instance.scoreSpecified)
			{
				int num6 = instance.score;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num6, writer);
			}
			if (instance.priceSpecified)
			{
				// price uses header (7 << 3) | 0 = 56 and selln uses 64. Both still fit in a
				// single header byte, because field numbers up to 15 do.
				int num7 = instance.price;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num7, writer);
			}
			if (instance.sellnSpecified)
			{
				int num8 = instance.selln;
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num8, writer);
			}
			// Preserved unknown fields follow the eight known ones, which keeps unrecognised data
			// when an sOpus is passed on.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

    }
}
