/*
 * Loads three XML tables when constructed: camera poses by ID, motion-to-shot rows that point at
 * those IDs, and difficulty levels. It then turns them into randomized shot lists for one game.
 * The camera table must be read first, because each shot looks up its Shot1..Shot5 IDs in the
 * camera dictionary. GenerateOneGameData picks distinct motions with equal weight, draws shots for
 * each motion, and stamps each shot with the level's per-camera time. All tables are loaded only
 * in the constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ARCharacterShotConfig : Singleton<ARCharacterShotConfig>
{
    /// <summary>
    /// A camera pose: a position plus a rotation built from three Euler angles.
    /// </summary>
    public class CameraData
    {
        public Vector3 _Postion;
        public Quaternion _Rotation;

        public CameraData(float tx, float ty, float tz, float rx, float ry, float rz)
        {
            _Postion = new Vector3(tx, ty, tz);

            Vector3 r = new Vector3(rx, ry, rz);
            // Quaternion.Euler treats the three values as degrees around the X, Y and Z axes.
            _Rotation = Quaternion.Euler(r);
        }
    }

    /// <summary>
    /// One configured shot of a motion: its ordered camera poses, its base score, and a time that
    /// is filled in per game.
    /// </summary>
    public class ShotData
    {
        public string _Motion;
        public float _Time;
        public int _BaseScore;
        /// <summary>
        /// Holds references to the shared CameraData objects from the camera dictionary, not
        /// copies.
        /// </summary>
        public List<CameraData> _CameraList = new List<CameraData>();

        public ShotData()
        {
        }
    }

    /// <summary>
    /// One difficulty row. The constructor overwrites every field, so the initializer values never
    /// survive.
    /// </summary>
    public class DiffcultyData
    {
        public int _DifficultyLv = 1;
        public float _LastTime = 8.0f;  // 每个摄像机位置停留时间
        public int _MotionCount = 4;    // 一共几个动作
        public int _TurnPerMotion = 2;  // 每个动作被拍摄几次
        public int _Award = 500;

        public DiffcultyData(int lv, float time, int count, int turn, int award)
        {
            _DifficultyLv = lv;
            _LastTime = time;
            _MotionCount = count;
            _TurnPerMotion = turn;
            _Award = award;
        }
    }

    /// <summary>
    /// Camera pose by ID. It must be filled before the motion table is read, because that table
    /// looks IDs up here.
    /// </summary>
    Dictionary<string, CameraData> _CameraDataDic = new Dictionary<string, CameraData>();
    /// <summary>
    /// Motion name to every shot row for that motion; several rows may share one motion.
    /// </summary>
    Dictionary<string, List<ShotData>> _Motion2CameraDic = new Dictionary<string, List<ShotData>>();
    Dictionary<int, DiffcultyData> _DifficultyDic = new Dictionary<int, DiffcultyData>();
    XmlConfigReader Motion2CameraReader;
    XmlConfigReader CameraDataReader;
    XmlConfigReader DifficultyReader;

    public ARCharacterShotConfig()
    {
        CameraDataReader = XmlConfigReader.FromXmlConfig("ARCharacterShot_CameraData");

        foreach (string key in CameraDataReader.GetMainKeys())
        {
            string id = CameraDataReader.GetValue<string>(key, "ID");
            float tx = CameraDataReader.GetValue<float>(key, "TX");
            float ty = CameraDataReader.GetValue<float>(key, "TY");
            float tz = CameraDataReader.GetValue<float>(key, "TZ");
            float rx = CameraDataReader.GetValue<float>(key, "RX");
            float ry = CameraDataReader.GetValue<float>(key, "RY");
            float rz = CameraDataReader.GetValue<float>(key, "RZ");

            CameraData data = new CameraData(tx, ty, tz, rx, ry, rz);
            // Add throws ArgumentException on a duplicate ID, which aborts construction.
            _CameraDataDic.Add(id, data);
        }

        Motion2CameraReader = XmlConfigReader.FromXmlConfig("ARCharacterShot_Motion2Camera");

        foreach (string key in Motion2CameraReader.GetMainKeys())
        {
            string motion = Motion2CameraReader.GetValue<string>(key, "Motion");

            List<ShotData> shotDataList = null;
            // Groups rows by motion, reusing the existing list or creating and registering a new
            // one.
            if (_Motion2CameraDic.ContainsKey(motion))
            {
                shotDataList = _Motion2CameraDic[motion];
            }
            else
            {
                shotDataList = new List<ShotData>();
                _Motion2CameraDic.Add(motion, shotDataList);
            }

            ShotData shotData = new ShotData();
            shotDataList.Add(shotData);

            // Holds up to five camera IDs per row in column order, so the shot's camera sequence
            // follows Shot1..Shot5.
            string[] states = new string[5];
            states[0] = Motion2CameraReader.GetValue<string>(key, "Shot1");
            states[1] = Motion2CameraReader.GetValue<string>(key, "Shot2");
            states[2] = Motion2CameraReader.GetValue<string>(key, "Shot3");
            states[3] = Motion2CameraReader.GetValue<string>(key, "Shot4");
            states[4] = Motion2CameraReader.GetValue<string>(key, "Shot5");

            int baseScore = Motion2CameraReader.GetValue<int>(key, "BaseScore");
            shotData._BaseScore = baseScore;
            shotData._Motion = motion;

            {
                foreach (string state in states)
                {
                    // Empty cells and IDs with no camera row are skipped, so a row with IDs A,
                    // empty, B yields two cameras.
                    if (state != string.Empty && _CameraDataDic.ContainsKey(state))
                    {
                        shotData._CameraList.Add(_CameraDataDic[state]);
                    }
                }
            }
        }

        DifficultyReader = XmlConfigReader.FromXmlConfig("ARCharacterShot_Difficulty");

        foreach (string key in DifficultyReader.GetMainKeys())
        {
            int diff = DifficultyReader.GetValue<int>(key, "Difficulty");
            // Time is read as an int and widened to float, so only whole-number stay times come
            // from this column.
            float time = DifficultyReader.GetValue<int>(key, "Time");
            int count = DifficultyReader.GetValue<int>(key, "MotionCount");
            int turn = DifficultyReader.GetValue<int>(key, "Turn");
            int award = DifficultyReader.GetValue<int>(key, "Award");

            DiffcultyData data = new DiffcultyData(diff, time, count, turn, award);
            // Levels are keyed by their number, and a repeated level throws on Add.
            _DifficultyDic.Add(diff, data);
        }
    }

    /// <summary>
    /// Returns the row for lv, or the row for level 1 when lv is unknown. Level 1 must exist, or
    /// the indexer throws KeyNotFoundException.
    /// </summary>
    public DiffcultyData GetDifficultyData(int lv)
    {
        if(_DifficultyDic.ContainsKey(lv))
        {
            return _DifficultyDic[lv];
        }

        return _DifficultyDic[1];           // 返回最简单的难度
    }

    /// <summary>
    /// Builds MotionCount × TurnPerMotion shots. Example: MotionCount 4 and TurnPerMotion 2 give 8
    /// entries, two in a row per motion, with each motion chosen at most once.
    /// </summary>
    public List<ShotData> GenerateOneGameData(int difficultlv)
    {
        List<ShotData> shotDataList = new List<ShotData>();
        WeightCalculator<string> randomMotion = new WeightCalculator<string>();

        foreach(string motion in _Motion2CameraDic.Keys)
        {
            // Every motion gets weight 1, so motion selection is uniform.
            randomMotion.AddElement(motion, 1);
        }

        DiffcultyData data = GetDifficultyData(difficultlv);

        for(int i = 0; i < data._MotionCount; ++i)
        {
            string motion = randomMotion.RandomGetElement();
            // Removing the chosen motion keeps later picks distinct within one game.
            randomMotion.RemoveElement(motion);

            WeightCalculator<ShotData> randomShotData = new WeightCalculator<ShotData>();
            foreach (ShotData data1 in _Motion2CameraDic[motion])
            {
                randomShotData.AddElement(data1, 1);
            }

            for(int j = 0; j < data._TurnPerMotion; ++j)
            {
                ShotData shotData = randomShotData.RandomGetElement();

                // 可以重复
                if (randomShotData.Count() > 1)
                {
                    // A shot is removed only while others remain. With 3 shots and 2 turns both
                    // picks differ; with 1 shot and 2 turns the same shot is used twice.
                    randomShotData.RemoveElement(shotData);
                }

                // This writes to the ShotData stored in the shared dictionary, so the time stays
                // on that object into later calls until it is overwritten.
                shotData._Time = data._LastTime;

                shotDataList.Add(shotData);
            }
        }
        

        return shotDataList;
    }
}
