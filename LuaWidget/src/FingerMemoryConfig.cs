/*
 * Loads the finger-memory game's bubble and combo tables from XML configs when the singleton is
 * built, and reads difficulty rows whose Content string Parse turns into a queue of randomly
 * chosen bubbles. Bubbles are grouped by their Lv column into pickers where every bubble has
 * weight 1, so RandomBubble(lv) draws evenly among the bubbles of that level. Parse reaches those
 * pickers through FingerMemoryConfig.Instance, so its output depends on the bubble table the
 * constructor has loaded. Combo rates are keyed by exact combo count, and any count without a row
 * gets a multiplier of 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//翻牌子
public class FingerMemoryConfig : Singleton<FingerMemoryConfig>
{
    public class Bubble
    {
        public int _ID;
        public int _DiffcultyLevel;
        public string _Style;
        public float _DropTime;
        public int _BaseScore;
        public Bubble(int id,int diff,string style,float time,int score)
        {
            _ID = id;
            _DiffcultyLevel = diff;
            _Style = style;
            _DropTime = time;
            _BaseScore = score;
        }

    }
    public class DiffcultyLevel
    {
        public int _Lv;
        public string _Content;
        public float _Density;//密度

        //预处理的队列
        private Queue<Bubble> _BubbleQueue = new Queue<Bubble>();
        public DiffcultyLevel(int lv,string content,float density)
        {
            _Lv = lv;
            _Content = content;
            _Density = density;
        }
        //根据Content进行解析，并生成对应的数据
        public void Parse()
        {
            // Clearing first makes a repeated Parse rebuild the queue instead of appending to the
            // previous result.
            _BubbleQueue.Clear();
            // Content is a '|'-separated list of 'level*count' pieces; for "1*3|2*5" there are two
            // pieces, and each piece enqueues one bubble drawn from the picker of its level, first
            // level 1 and then level 2.
            string[] binfos = _Content.Split('|');
            foreach(string binfo in binfos)
            {
                string[] bitem = binfo.Split('*');
                // Pieces without a '*', such as the empty piece after a trailing '|', are skipped;
                // a non-numeric level or count makes Convert.ToInt32 throw out of Parse.
                if (bitem.Length > 1)
                {
                    int lv = Convert.ToInt32(bitem[0]);
                    int count = Convert.ToInt32(bitem[1]);
                    // RandomBubble returns null for a level with no bubbles, so the queue can hold
                    // null entries.
                    Bubble b = FingerMemoryConfig.Instance.RandomBubble(lv);
                    _BubbleQueue.Enqueue(b);
                }
            }
        }

    }
    public class Combo
    {
        public int _ComboCount;
        public float _Rate;
        public Combo(int count,float rate)
        {
            _ComboCount = count;
            _Rate = rate;
        }
    }
    /// <summary>
    /// Maps a bubble level to a picker that holds every bubble of that level at weight 1.
    /// </summary>
    System.Collections.Generic.Dictionary<int, WeightCalculator<Bubble>> _BubbleDic = new System.Collections.Generic.Dictionary<int, WeightCalculator<Bubble>>();
    private System.Collections.Generic.Dictionary<int, DiffcultyLevel> _DiffcultyLevelList = new System.Collections.Generic.Dictionary<int, DiffcultyLevel>();
    private Dictionary<int, Combo> _ComboDic = new Dictionary<int, Combo>();
    

    XmlConfigReader BubblePropertyReader;
    XmlConfigReader LevelDiffcultyReader;
    XmlConfigReader ComboReader;

    public FingerMemoryConfig()
    {
        //读气泡
        BubblePropertyReader = XmlConfigReader.FromXmlConfig("FingerMemory_Bubble");
        string[] keys = BubblePropertyReader.GetMainKeys();
        foreach(string s in keys)
        {
            int uid = BubblePropertyReader.GetValue<int>(s,"ID");
            int lv = BubblePropertyReader.GetValue<int>(s,"Lv");
            string style = BubblePropertyReader.GetValue<string>(s,"Style");
            float time = BubblePropertyReader.GetValue<float>(s,"DropTime");
            int score = BubblePropertyReader.GetValue<int>(s,"BaseScore");
            Bubble b = new Bubble(uid,lv,style,time,score);
            WeightCalculator<Bubble> cal = null;
            // The first bubble seen for a level creates its picker, and later bubbles of that
            // level join it.
            if (_BubbleDic.ContainsKey(lv))
            {
                cal = _BubbleDic[lv];
            }
            else
            {
                cal = new WeightCalculator<Bubble>();
                _BubbleDic.Add(lv, cal);
            }
            cal.AddElement(b,1);
        }

        //读难度
        LevelDiffcultyReader = XmlConfigReader.FromXmlConfig("FingerMemory_Difficulty");
        keys = LevelDiffcultyReader.GetMainKeys();
        foreach(string s in keys)
        {
            int lv = LevelDiffcultyReader.GetValue<int>(s,"Lv");
            string content = LevelDiffcultyReader.GetValue<string>(s,"Content");
            float dense = LevelDiffcultyReader.GetValue<float>(s,"Density");
            DiffcultyLevel d = new DiffcultyLevel(lv,content,dense);
        }

        ComboReader = XmlConfigReader.FromXmlConfig("FingerMemory_Combo");
        keys = ComboReader.GetMainKeys();
        foreach(string s in keys)
        {
            int count = ComboReader.GetValue<int>(s,"Combo");
            float rate = ComboReader.GetValue<float>(s, "Rate");
            Combo cb = new Combo(count,rate);
            // Assigning through the indexer lets a later row with the same Combo value replace an
            // earlier one instead of throwing.
            _ComboDic[count] = cb;
        }
    }

    /// <summary>
    /// Only an exact match counts: if rows exist for 5 and 10, a combo of 7 does not use the rate
    /// for 5 and gets 1.
    /// </summary>
    public float GetComboRate(int combocount)
    {
        if (_ComboDic.ContainsKey(combocount))
        {
            return _ComboDic[combocount]._Rate;
        }
        return 1;
    }

    /// <summary>
    /// Returns null when no bubble has this level.
    /// </summary>
    public Bubble RandomBubble(int lv)
    {
        if (_BubbleDic.ContainsKey(lv))
        {
            return _BubbleDic[lv].RandomGetElement();
        }
        return null;
    }
}
