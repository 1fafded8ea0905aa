/*
 * Loads flappy obstacles and difficulty levels from XML configs when the singleton is built.
 * Obstacles are grouped by unlock level into pickers where every obstacle has weight 1. Each
 * difficulty level keeps eight level weights; RandomGetObstacle first picks an obstacle level by
 * those weights, then asks the singleton for an evenly chosen obstacle of that level. Both
 * GetDifficultyLv and RandomObstacle return null for a level that has no entry.
 */
using System.Collections.Generic;
using UnityEngine;


public class FlappyConfig : Singleton<FlappyConfig>
{
    public class Obstacle
    {
        public int _ID;
        public string _Prefab;
        public int _Lv;//解锁等级

        public Obstacle(int id,string prefab,int lv)
        {
            _ID = id;
            _Prefab = prefab;
            _Lv = lv;
        }
    }
    public class DifficultyLevel
    {
        public int _Lv;
        public float _StartSpeed;
        public float _AddSpeed;
        public float _AddInterval;
        public float _BreathTime;
        public int _Blood;
        /// <summary>
        /// _WArr[i] is the weight of obstacle level i + 1, read from the LWeight1 to LWeight8
        /// columns.
        /// </summary>
        public int[] _WArr;
        
        /// <summary>
        /// Holds only the obstacle levels whose weight is positive.
        /// </summary>
        private WeightCalculator<int> _Calculator = new WeightCalculator<int>();
        
        public DifficultyLevel(int lv,float start,float addspeed, float interval,float breathtime,int blood,int lw1,int lw2,int lw3,int lw4,int lw5,int lw6,int lw7,int lw8)
        {
            _Lv = lv;
            _StartSpeed = start;
            _AddSpeed = addspeed;
            _AddInterval = interval;
            _BreathTime = breathtime;
            _Blood = blood;
            _WArr = new int[8];
            _WArr[0] = lw1;
            _WArr[1] = lw2;
            _WArr[2] = lw3;
            _WArr[3] = lw4;
            _WArr[4] = lw5;
            _WArr[5] = lw6;
            _WArr[6] = lw7;
            _WArr[7] = lw8;

            for (int i = 0; i < _WArr.Length; i++)
            {
                int w = _WArr[i];
                // Zero or negative weights leave a level out so it can never be drawn; with
                // weights 0,3,1,0,0,0,0,0 only levels 2 and 3 are added, with weights 3 and 1.
                if (w > 0)
                {
                    _Calculator.AddElement(i + 1, w);                    
                }
            }
        }

        public Obstacle RandomGetObstacle()
        {
            // The drawn value is an obstacle level from 1 to 8; if that level has no obstacles,
            // RandomObstacle returns null.
            int lvs = _Calculator.RandomGetElement();
            return FlappyConfig.Instance.RandomObstacle(lvs);
        }
    }

    private XmlConfigReader ObstacleReader;
    private XmlConfigReader DiffcultyReader;

    private Dictionary<int, DifficultyLevel> _DifficultyDic = new Dictionary<int, DifficultyLevel>();
    /// <summary>
    /// Maps an unlock level to a picker that holds every obstacle of that level at weight 1.
    /// </summary>
    private Dictionary<int, WeightCalculator<Obstacle>> _ObstacleLvDic = new Dictionary<int, WeightCalculator<Obstacle>>();



    public FlappyConfig()
    {
        ObstacleReader = XmlConfigReader.FromXmlConfig("Flappy_Obstacle");
        string[] keys = ObstacleReader.GetMainKeys();
        foreach (string s in keys)
        {
            int id = ObstacleReader.GetValue<int>(s, "ID");
            string prefab = ObstacleReader.GetValue<string>(s, "Prefab");
            int lv = ObstacleReader.GetValue<int>(s, "Lv");
            Obstacle obs = new Obstacle(id,prefab,lv);
            WeightCalculator<Obstacle> cal = null;
            if (_ObstacleLvDic.ContainsKey(lv))
            {
                cal = _ObstacleLvDic[lv];
            }
            else
            {
                cal = new WeightCalculator<Obstacle>();
                _ObstacleLvDic.Add(lv,cal);
            }
            cal.AddElement(obs,1);
        }

        DiffcultyReader = XmlConfigReader.FromXmlConfig("Flappy_Difficulty");
        keys = DiffcultyReader.GetMainKeys();
        foreach (string s in keys)
        {
            int lv = DiffcultyReader.GetValue<int>(s,"Lv");
            float start = DiffcultyReader.GetValue<float>(s,"StartSpeed");
            float addspeed = DiffcultyReader.GetValue<float>(s,"AddSpeed");
            float interval = DiffcultyReader.GetValue<float>(s,"AddInterval");
            float breathtime = DiffcultyReader.GetValue<float>(s,"BreathTime");
            int blood = DiffcultyReader.GetValue<int>(s,"Blood");
            int lw1 = DiffcultyReader.GetValue<int>(s,"LWeight1");
            int lw2 = DiffcultyReader.GetValue<int>(s,"LWeight2");
            int lw3 = DiffcultyReader.GetValue<int>(s,"LWeight3");
            int lw4 = DiffcultyReader.GetValue<int>(s,"LWeight4");
            int lw5 = DiffcultyReader.GetValue<int>(s,"LWeight5");
            int lw6 = DiffcultyReader.GetValue<int>(s,"LWeight6");
            int lw7 = DiffcultyReader.GetValue<int>(s,"LWeight7");
            int lw8 = DiffcultyReader.GetValue<int>(s,"LWeight8");
            DifficultyLevel d = new DifficultyLevel(lv,start,addspeed,interval,breathtime,blood,lw1,lw2,lw3,lw4,lw5,lw6,lw7,lw8);
            // Add throws on a repeated Lv, so each difficulty row needs its own level.
            _DifficultyDic.Add(lv,d);
        }
    }

    /// <summary>
    /// Returns null for a level with no difficulty row.
    /// </summary>
    public DifficultyLevel GetDifficultyLv(int lv)
    {
        if (_DifficultyDic.ContainsKey(lv))
        {
            return _DifficultyDic[lv];
        }
        return null;
    }

    public Obstacle RandomObstacle(int lv)
    {
        if (_ObstacleLvDic.ContainsKey(lv))
        {
            Obstacle o = _ObstacleLvDic[lv].RandomGetElement();
            return o;
        }
        return null;
    }

}
