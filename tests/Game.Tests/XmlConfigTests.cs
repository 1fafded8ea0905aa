using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class XmlConfigTests
    {
        [Fact]
        public void TrainConfigReadsRowsByIdAndByTwoColumns()
        {
            TestWorld.Begin();
            string dir = Application.persistentDataPath + "/Zip/Config/XmlConfig/";
            Directory.CreateDirectory(dir);
            string[] tables = { "Training_List", "Skill_music", "Skill_acting", "Skill_variety" };
            string[] rows =
            {
                "<T ID=\"1\" SkillType=\"1\" TrainType=\"1\" Time=\"0.5\"/><T ID=\"2\" SkillType=\"2\" TrainType=\"2\" Time=\"9\"/><T ID=\"3\" SkillType=\"1\" TrainType=\"2\" Time=\"1.5\"/>",
                "<S ID=\"2\" TotalExp=\"120\"/><S ID=\"3\" TotalExp=\"300\"/>", "", ""
            };
            for (int i = 0; i < tables.Length; i++)
                File.WriteAllText(dir + tables[i] + ".xml", "<Rows>" + rows[i] + "</Rows>");

            TrainConfigXml config = new TrainConfigXml();

            Assert.Equal(1.5f, config.GetTrainTime(TrainConfigXml.ENUM_TRAINTYPE.ETT_MUSIC, 2));
            Assert.Equal(180, config.GetLvDiffExp(TrainConfigXml.ENUM_TRAINTYPE.ETT_MUSIC, 3));
        }
    }
}
