#pragma warning disable CS1591, CS0612, CS3021
namespace com
{
    namespace BL
    {
        public sealed partial class AllStarProtoSerializer : global::ProtoBuf.Meta.TypeModel
        {
            private static global::AllStarProto.sOpus Read(global::AllStarProto.sOpus instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            long num2 = reader.ReadInt64();
                            instance.id = num2;
                            instance.idSpecified = true;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.cid = num3;
                            instance.cidSpecified = true;
                            break;
                        case 3:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num2 = reader.ReadInt64();
                            instance.finishTime = num2;
                            instance.finishTimeSpecified = true;
                            break;
                        case 4:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.grade = num3;
                            instance.gradeSpecified = true;
                            break;
                        case 5:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.lv = num3;
                            instance.lvSpecified = true;
                            break;
                        case 6:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.score = num3;
                            instance.scoreSpecified = true;
                            break;
                        case 7:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.price = num3;
                            instance.priceSpecified = true;
                            break;
                        case 8:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.selln = num3;
                            instance.sellnSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpus();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sOpus();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sOpusLog instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sOpusLog))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sOpusLog), instance.GetType());
                if (instance.timeSpecified)
                {
                    long num = instance.time;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
                }
                if (instance.cidSpecified)
                {
                    int num2 = instance.cid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
                }
                if (instance.lvSpecified)
                {
                    int num3 = instance.lv;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
                if (instance.sellSpecified)
                {
                    int num4 = instance.sell;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sOpusLog Read(global::AllStarProto.sOpusLog instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLog();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            long num2 = reader.ReadInt64();
                            instance.time = num2;
                            instance.timeSpecified = true;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLog();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.cid = num3;
                            instance.cidSpecified = true;
                            break;
                        case 3:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLog();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.lv = num3;
                            instance.lvSpecified = true;
                            break;
                        case 4:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLog();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.sell = num3;
                            instance.sellSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLog();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sOpusLog();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sOpusLogs instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sOpusLogs))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sOpusLogs), instance.GetType());
                if (instance.datas != null)
                    foreach (global::AllStarProto.sOpusLog datum in instance.datas)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(datum, writer);
                        Write(datum, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
                    }

                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sOpusLogs Read(global::AllStarProto.sOpusLogs instance, global::ProtoBuf.ProtoReader reader)
            {
                int field;
                while ((field = reader.ReadFieldHeader()) > 0)
                    switch (field)
                    {
                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLogs();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            var item = instance.datas;
                            if (item == null)
                                item = new global::System.Collections.Generic.List<global::AllStarProto.sOpusLog>();
                            int num = reader.FieldNumber;
                            do
                            {
                                var value = item;
                                global::ProtoBuf.SubItemToken readerToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::AllStarProto.sOpusLog item2 = Read((global::AllStarProto.sOpusLog)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(readerToken, reader);
                                value.Add(item2);
                            } while (reader.TryReadFieldHeader(num));
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusLogs();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sOpusLogs();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sOpusReq instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sOpusReq))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sOpusReq), instance.GetType());
                long num = instance.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
                if (instance.beginSpecified)
                {
                    bool flag = instance.begin;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sOpusReq Read(global::AllStarProto.sOpusReq instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            long num2 = reader.ReadInt64();
                            instance.id = num2;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            var obj = reader.ReadBoolean();
                            instance.begin = obj;
                            instance.beginSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sOpusReq();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sOpusResp instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sOpusResp))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sOpusResp), instance.GetType());
                global::AllStarProto.sOpus instance2 = instance.opus;
                if (instance2 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(instance2, writer);
                    Write(instance2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
                }
                if (instance.isDelSpecified)
                {
                    bool flag = instance.isDel;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sOpusResp Read(global::AllStarProto.sOpusResp instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusResp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            var value = instance.opus;
                            global::ProtoBuf.SubItemToken readerToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value2 = Read(value, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(readerToken, reader);
                            var obj = value2;
                            if (obj != null)
                                instance.opus = obj;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusResp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            var obj2 = reader.ReadBoolean();
                            instance.isDel = obj2;
                            instance.isDelSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sOpusResp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sOpusResp();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sPlayer instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sPlayer))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sPlayer), instance.GetType());
                long num = instance.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
                if (instance.nameSpecified)
                {
                    var value = instance.name;
                    if (value != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(value, writer);
                    }
                }
                if (instance.tagSpecified)
                {
                    int num2 = instance.tag;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
                }
                if (instance.honorSpecified)
                {
                    int num3 = instance.honor;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
                if (instance.lastRoleidSpecified)
                {
                    long num4 = instance.lastRoleid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(num4, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sPlayer Read(global::AllStarProto.sPlayer instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            long num2 = reader.ReadInt64();
                            instance.id = num2;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                instance.name = value;
                            instance.nameSpecified = true;
                            break;
                        case 3:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.tag = num3;
                            instance.tagSpecified = true;
                            break;
                        case 5:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.honor = num3;
                            instance.honorSpecified = true;
                            break;
                        case 6:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num2 = reader.ReadInt64();
                            instance.lastRoleid = num2;
                            instance.lastRoleidSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sPlayer();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sPlayer();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sProbStuffs instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sProbStuffs))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sProbStuffs), instance.GetType());
                int num = instance.prob;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                global::AllStarProto.sStuff instance2 = instance.stuffs;
                if (instance2 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(instance2, writer);
                    Write(instance2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sProbStuffs Read(global::AllStarProto.sProbStuffs instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sProbStuffs();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num2 = reader.ReadInt32();
                            instance.prob = num2;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sProbStuffs();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            var value = instance.stuffs;
                            global::ProtoBuf.SubItemToken readerToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value2 = Read(value, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(readerToken, reader);
                            var obj = value2;
                            if (obj != null)
                                instance.stuffs = obj;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sProbStuffs();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sProbStuffs();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sQuotas instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sQuotas))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sQuotas), instance.GetType());
                if (instance.PayNoticeSpecified)
                {
                    int num = instance.PayNotice;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
                if (instance.PayHotSpecified)
                {
                    int num2 = instance.PayHot;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
                }
                if (instance.DailySignSpecified)
                {
                    int num3 = instance.DailySign;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sQuotas Read(global::AllStarProto.sQuotas instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sQuotas();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num2 = reader.ReadInt32();
                            instance.PayNotice = num2;
                            instance.PayNoticeSpecified = true;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sQuotas();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num2 = reader.ReadInt32();
                            instance.PayHot = num2;
                            instance.PayHotSpecified = true;
                            break;
                        case 3:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sQuotas();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num2 = reader.ReadInt32();
                            instance.DailySign = num2;
                            instance.DailySignSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sQuotas();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sQuotas();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sRank instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sRank))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sRank), instance.GetType());
                if (instance.roleidSpecified)
                {
                    long num = instance.roleid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
                }
                if (instance.nameSpecified)
                {
                    var value = instance.name;
                    if (value != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(value, writer);
                    }
                }
                if (instance.vipSpecified)
                {
                    int num2 = instance.vip;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
                }
                if (instance.snodeSpecified)
                {
                    int num3 = instance.snode;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
                if (instance.scoreSpecified)
                {
                    int num4 = instance.score;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
                }
                if (instance.rankSpecified)
                {
                    int num5 = instance.rank;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
                }
                if (instance.lastrankSpecified)
                {
                    int num6 = instance.lastrank;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
                }
                if (instance.gamecidSpecified)
                {
                    int num7 = instance.gamecid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
            private static global::AllStarProto.sRank Read(global::AllStarProto.sRank instance, global::ProtoBuf.ProtoReader reader)
            {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                    switch (num)
                    {

                        case 1:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            long num2 = reader.ReadInt64();
                            instance.roleid = num2;
                            instance.roleidSpecified = true;
                            break;
                        case 2:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                instance.name = value;
                            instance.nameSpecified = true;
                            break;
                        case 3:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int num3 = reader.ReadInt32();
                            instance.vip = num3;
                            instance.vipSpecified = true;
                            break;
                        case 4:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.snode = num3;
                            instance.snodeSpecified = true;
                            break;
                        case 5:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.score = num3;
                            instance.scoreSpecified = true;
                            break;
                        case 6:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.rank = num3;
                            instance.rankSpecified = true;
                            break;
                        case 7:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.lastrank = num3;
                            instance.lastrankSpecified = true;
                            break;
                        case 8:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            num3 = reader.ReadInt32();
                            instance.gamecid = num3;
                            instance.gamecidSpecified = true;
                            break;
                        default:
                            if (instance == null)
                            {
                                instance = new global::AllStarProto.sRank();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                            break;
                    }
                if (instance == null)
                {
                    instance = new global::AllStarProto.sRank();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                return instance;
            }

            private static void Write(global::AllStarProto.sReChangeRoleReq instance, global::ProtoBuf.ProtoWriter writer)
            {
                if (instance.GetType() != typeof(global::AllStarProto.sReChangeRoleReq))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AllStarProto.sReChangeRoleReq), instance.GetType());
                long num = instance.roleid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021
