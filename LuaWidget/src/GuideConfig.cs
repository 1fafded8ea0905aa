/*
 * Loads tutorial steps from two XML tables when the singleton is built: Guide_Steps becomes a
 * lookup by step ID, and Guide_Sequence becomes an ordered list read by index. Each row's main key
 * must parse as an integer ID; a row that fails to parse or read is skipped by its catch block,
 * and in the sequence a row with ID 0 is left out. After loading, the sequence is sorted by
 * ascending ID, so GetSeqStep(0) returns the step with the lowest ID.
 */
using System;
using System.Collections.Generic;

//由于新手引导需求，所以部分逻辑需要穿插在Login的各个小步骤当中
//这里的新手引导配置，分成两套
//1、按照顺序排序的Sequence 包含了所有整个引导流程的进度
//		这个流程，设定了进入游戏时，每次登陆会根据这个流程，依次把自己卸载掉，同时把下一个加载出来。
//		直到进入Login最后步骤，游戏直接跳转到LifeScene或者PopScene这样的随机场景中。对应Login_2_IntoGame函数
//2、Guide_Steps，当用户卸到每一步的引导frame时，该frame根据自己的id，到该表中进行判定对比，以下内容与网络无关。用户完全是从1引导步骤推进到下一个步骤
public class GuideConfig : Singleton<GuideConfig>
{
    //主场景到子场景到Frame名，到最后GameObject的名字
    //LifeScenes   battleground   BtMain
    public class GuideStep
    {
        /// <summary>
        /// The values match the EventType column; the constructor casts the raw int, so a number
        /// outside 0 to 6 still becomes an enum value with no name.
        /// </summary>
        public enum ENUMEVENTTYPE
        {
            EET_NONE = 0,
            EET_CLICKBUTTON = 1,
            EET_GESTURE = 2,
            EET_HIGHLIGHT_SCENE = 3,
            EET_HIGHLIGHT_UI = 4,    
            EET_VR = 5,
            EET_AR = 6,
        }
        public int _ID;
        public ENUMEVENTTYPE _EType;
        public int _LogicScene;
        public string _SubScene = string.Empty;
        public string _FrameName = string.Empty;
        public float _LastTime;
        public TalkSection _TalkSection;
        public GuideStep(int id,int logic, string sub, string frame, int eventtype, string text, float lasttime)
        {
            _ID = id;
            _EType = (ENUMEVENTTYPE)eventtype;
            _TalkSection = new TalkSection(text);
            _LogicScene = logic;
            _SubScene = sub;

            _FrameName = frame;
            _LastTime = lasttime;
        }
    }

    XmlConfigReader GuideSeqReader;
    XmlConfigReader GuideReader;

    System.Collections.Generic.Dictionary<int, GuideStep> ContentDic = new System.Collections.Generic.Dictionary<int, GuideStep>();
    System.Collections.Generic.List<GuideStep> FirstStepSeq = new System.Collections.Generic.List<GuideStep>();

    public GuideConfig()
    {
        GuideReader = XmlConfigReader.FromXmlConfig("Guide_Steps");

        string[] keys = GuideReader.GetMainKeys();
        foreach (string s in keys)
        {
            try
            {

            // The main key itself is the step ID; a non-numeric key throws and the catch below
            // skips the row.
            int id = System.Convert.ToInt32(s);
                int logic = GuideReader.GetValue<int>(s, "LogicScene");
                string sub = GuideReader.GetValue<string>(s, "SubScene");
                string frame = GuideReader.GetValue<string>(s, "FrameName");
                string text = GuideReader.GetValue<string>(s, "Text");
                int eventtype = GuideReader.GetValue<int>(s, "EventType");
                float lasttime = GuideReader.GetValue<float>(s, "LastTime");
                GuideStep step = new GuideStep(id, logic, sub, frame, eventtype, text,lasttime);
                // A repeated ID makes Add throw, so the first row with that ID is kept and later
                // ones are dropped.
                ContentDic.Add(id, step);
            }
            catch (Exception)
            {
                
            }
            
        }

        GuideSeqReader = XmlConfigReader.FromXmlConfig("Guide_Sequence");
        keys = GuideSeqReader.GetMainKeys();
        foreach (string s in keys)
        {
            try
            {
                int id = System.Convert.ToInt32(s);
                int logic = GuideSeqReader.GetValue<int>(s, "LogicScene");
                string sub = GuideSeqReader.GetValue<string>(s, "SubScene");
                string frame = GuideSeqReader.GetValue<string>(s, "FrameName");
                string text = GuideSeqReader.GetValue<string>(s, "Text");
                int eventtype = GuideSeqReader.GetValue<int>(s, "EventType");
                float lasttime = GuideSeqReader.GetValue<float>(s, "LastTime");
                GuideStep step = new GuideStep(id, logic, sub, frame, eventtype, text, lasttime);
                // A step whose ID is 0 never enters the sequence.
                if (step._ID != 0)
                {
                    FirstStepSeq.Add(step);
                }

            }
            catch (Exception)
            {

            }

        }

        FirstStepSeq.Sort(cmpSeq);
    }

    /// <summary>
    /// Orders by ascending ID; it never returns 0, so steps with equal IDs end up in no fixed
    /// order.
    /// </summary>
    private int cmpSeq(GuideStep s1,GuideStep s2)
    {
        if (s1._ID < s2._ID)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }

    public GuideStep GetStep(int id)
    {
        if (ContentDic.ContainsKey(id))
        {
            GuideStep g = ContentDic[id];
            return g;
        }
        return null;
    }

    /// <summary>
    /// An index past the last step, or a negative one, yields null instead of throwing.
    /// </summary>
    public GuideStep GetSeqStep(int index)
    {
        if (index >= 0 && index < FirstStepSeq.Count)
        {
            return FirstStepSeq[index];
        }
        return null;
    }

}
