/*
 * Builds the magic-touch card generator from three XML tables when MagicTouchConfigMgr is created.
 * Difficulty rows map a key of difficulty * 10000 + stage to a card-type picker, a combo value and
 * a stage duration; role rows and paparazzo rows are each grouped by their Level column into
 * pickers with weight 1 per entry. SetDifficultyLv or AddStage selects the current difficulty row
 * and must run before RandomElement, which returns null while no row has been selected. Each card
 * RandomElement returns copies a role's speed, type and score and tallies a fixed number of
 * randomly drawn paparazzo names for each level the role lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class MagicTouchConfig
{
    public float speed;
    public int roleType;
    public int score;
    /// <summary>
    /// Counts how many times each recognizeName was drawn for this card.
    /// </summary>
    public Dictionary<string, int> signDict = new Dictionary<string, int>();
    public MagicTouchConfig(float _speed, int _roleType,int _score)
    {
        speed = _speed;
        roleType = _roleType;
        score = _score;
    }
}

public class MagicTouchPaparazzoConfig
{
    public int ID;
    public int level;
    public string recognizeName;
    public MagicTouchPaparazzoConfig(int _id, int _level, string _name)
    {
        ID = _id;
        level = _level;
        recognizeName = _name;
    }
}

public class MagicTouchRoleConfig
{
    public int ID;
    public int level;
    public int score;
    public float speed;
    public int roleType;
    /// <summary>
    /// Maps a paparazzo level from 1 to 6 to how many paparazzi of that level a card of this role
    /// draws; levels whose count is 0 are not stored.
    /// </summary>
    public Dictionary<int, int> LevelNumDict = new Dictionary<int, int>();
    public MagicTouchRoleConfig(int _id, int _level, int _score, float _speed, int _roleType)
    {
        ID = _id;
        level = _level;
        score = _score;
        speed = _speed;
        roleType = _roleType;
    }
}

public class MagicTouchGameInfoConfig
{
    /// <summary>
    /// Weighted picker over card types 1 to 6, built from the TypeNWeight columns.
    /// </summary>
    public WeightCalculator<int> CurCalculator;
    public int combo;
    public float lastTime;

    public MagicTouchGameInfoConfig(WeightCalculator<int> _CurCalculator, int _combo, float _lastTime)
    {
        CurCalculator = _CurCalculator;
        combo = _combo;
        lastTime = _lastTime;
    }
}

public class MagicTouchConfigMgr : Singleton<MagicTouchConfigMgr>
{

    // 难度表，每管控一定时间使用一张表，但此表可以根据累计消除数发生变化 curStage 
    private WeightCalculator<int> _CurCalculator;
    /// <summary>
    /// Maps a paparazzo level to a picker that gives every paparazzo of that level weight 1.
    /// </summary>
    private Dictionary<int, WeightCalculator<MagicTouchPaparazzoConfig>> PaparazzoDict = new Dictionary<int, WeightCalculator<MagicTouchPaparazzoConfig>>();
    /// <summary>
    /// Maps a role level to a picker with weight 1 per role; the card type drawn in RandomElement
    /// is used as the key here.
    /// </summary>
    private Dictionary<int, WeightCalculator<MagicTouchRoleConfig>> RoleDict = new Dictionary<int, WeightCalculator<MagicTouchRoleConfig>>();
    private Dictionary<int, WeightCalculator<int>> _CalculatorDict = new Dictionary<int, WeightCalculator<int>>();
    private Dictionary<int, int> comboCountDict = new Dictionary<int, int>();
    /// <summary>
    /// Keyed by the difficulty row ID, which AddStage looks up as difficulty * 10000 + stage;
    /// difficulty 2, stage 3 gives 20003.
    /// </summary>
    private Dictionary<int, MagicTouchGameInfoConfig> magicTouchGameInfoDict = new Dictionary<int, MagicTouchGameInfoConfig>();
    /// <summary>
    /// Current difficulty, combined with _curStage to form the stage key.
    /// </summary>
    private int difficult = 1;
    private int _curComboCount = 1;
    private int _curStage = 1;

    public MagicTouchConfigMgr()
    {

        XmlConfigReader GameInfoReader = XmlConfigReader.FromXmlConfig("MagicTouch_Difficulty");
        string[] gamekeys = GameInfoReader.GetMainKeys();
        foreach (string s in gamekeys)
        {
            // The ID column must already hold difficulty * 10000 + stage for AddStage to find the
            // row, and Add throws on a repeated ID.
            int ID = GameInfoReader.GetValue<int>(s, "ID");
            WeightCalculator<int> CurCalculator = new WeightCalculator<int>();
            // Card types 1 to 6 are each added with the weight from their column.
            CurCalculator.AddElement(1, GameInfoReader.GetValue<int>(s, "Type1Weight"));
            CurCalculator.AddElement(2, GameInfoReader.GetValue<int>(s, "Type2Weight"));
            CurCalculator.AddElement(3, GameInfoReader.GetValue<int>(s, "Type3Weight"));
            CurCalculator.AddElement(4, GameInfoReader.GetValue<int>(s, "Type4Weight"));
            CurCalculator.AddElement(5, GameInfoReader.GetValue<int>(s, "Type5Weight"));
            CurCalculator.AddElement(6, GameInfoReader.GetValue<int>(s, "Type6Weight"));
            magicTouchGameInfoDict.Add(ID,new MagicTouchGameInfoConfig(CurCalculator, GameInfoReader.GetValue<int>(s, "Combo"), GameInfoReader.GetValue<float>(s, "LastTime")));
        }

        // 卡片表，每个难度对应一组拍子，用于加权随机表格
        XmlConfigReader RoleReader = XmlConfigReader.FromXmlConfig("MagicTouch_Role");
        string[] carkeys = RoleReader.GetMainKeys();
        foreach (string s in carkeys)
        {
            int ID = RoleReader.GetValue<int>(s, "ID");
            int level = RoleReader.GetValue<int>(s, "Level");
            int score = RoleReader.GetValue<int>(s, "Score");
            float speed = RoleReader.GetValue<float>(s, "Speed");
            int roleType = RoleReader.GetValue<int>(s, "RoleType");
            MagicTouchRoleConfig mtrs = new MagicTouchRoleConfig(ID, level, score, speed, roleType);
            int Level1Num = RoleReader.GetValue<int>(s, "Level1Num");
            // Storing only nonzero counts means the loop in RandomElement visits just the levels
            // this role uses.
            if (Level1Num != 0)
                mtrs.LevelNumDict.Add(1, Level1Num);
            int Level2Num = RoleReader.GetValue<int>(s, "Level2Num");
            if (Level2Num != 0)
                mtrs.LevelNumDict.Add(2, Level2Num);
            int Level3Num = RoleReader.GetValue<int>(s, "Level3Num");
            if (Level3Num != 0)
                mtrs.LevelNumDict.Add(3, Level3Num);
            int Level4Num = RoleReader.GetValue<int>(s, "Level4Num");
            if (Level4Num != 0)
                mtrs.LevelNumDict.Add(4, Level4Num);
            int Level5Num = RoleReader.GetValue<int>(s, "Level5Num");
            if (Level5Num != 0)
                mtrs.LevelNumDict.Add(5, Level5Num);
            int Level6Num = RoleReader.GetValue<int>(s, "Level6Num");
            if (Level6Num != 0)
                mtrs.LevelNumDict.Add(6, Level6Num);
            if (RoleDict.ContainsKey(level))
            {
                RoleDict[level].AddElement(mtrs, 1);
            }
            else
            {
                WeightCalculator<MagicTouchRoleConfig> NextCalculator = new WeightCalculator<MagicTouchRoleConfig>();
                NextCalculator.AddElement(mtrs, 1);
                RoleDict.Add(level, NextCalculator);
            }
        }

        // 猫狗表，根据难度对应几个随机表格，用于随机猫或拍子类型，使得猫币比例合理
        XmlConfigReader PaparazzoReader = XmlConfigReader.FromXmlConfig("MagicTouch_Paparazzo");
        string[] papakeys = PaparazzoReader.GetMainKeys();
        foreach (string s in papakeys)
        {
            int ID = PaparazzoReader.GetValue<int>(s, "ID");
            int level = PaparazzoReader.GetValue<int>(s, "Level");
            string recognizeName = PaparazzoReader.GetValue<string>(s, "Name");
            MagicTouchPaparazzoConfig paparazzo = new MagicTouchPaparazzoConfig(ID, level, recognizeName);
            if (PaparazzoDict.ContainsKey(level))
            {
                PaparazzoDict[level].AddElement(paparazzo, 1);
            }
            else
            {
                WeightCalculator<MagicTouchPaparazzoConfig> NextCalculator = new WeightCalculator<MagicTouchPaparazzoConfig>();
                NextCalculator.AddElement(paparazzo, 1);
                PaparazzoDict.Add(level, NextCalculator);
            }
        }
    }

    // 根据当前状态产生消除一个卡片
    public MagicTouchConfig RandomElement()
    {
        int curDifficultLv = difficult * 10000 + _curStage;
        //当前应该消除的卡片类型
        if (_CurCalculator != null)
        {
            // Draws a card type by the current stage's weights; a type that no role has as its
            // level makes the method return null.
            int CardType = _CurCalculator.RandomGetElement();
            if (RoleDict.ContainsKey(CardType))
            {
                // 再根据类型生成这张卡片的具体种类
                WeightCalculator<MagicTouchRoleConfig> Role = RoleDict[CardType];
                MagicTouchRoleConfig mtrc = Role.RandomGetElement();
                MagicTouchConfig mtc = new MagicTouchConfig(mtrc.speed, mtrc.roleType, mtrc.score);

                // Each nonzero level rolls its stored count of paparazzi from that level's group,
                // and names rolled more than once accumulate in signDict.
                foreach (KeyValuePair<int, int> pair in mtrc.LevelNumDict)
                {
                    // 决定猫或狗，每种序列是固定数量的随机
                    if (PaparazzoDict.ContainsKey(pair.Key))
                    {
                        WeightCalculator<MagicTouchPaparazzoConfig> NextCalculator = PaparazzoDict[pair.Key];
                        // For LevelNumDict {1:2, 3:1} this draws two names from level 1 and one
                        // from level 3; if both level-1 draws hit the same name, signDict holds
                        // that name with 2.
                        for (int i = 0; i < pair.Value; i++)
                        {
                            MagicTouchPaparazzoConfig mtpa = NextCalculator.RandomGetElement();
                            if (mtc.signDict.ContainsKey(mtpa.recognizeName))
                            {
                                mtc.signDict[mtpa.recognizeName]++;
                            }
                            else
                            {
                                mtc.signDict[mtpa.recognizeName] = 1;
                            }
                        }
                    }
                }
                return mtc;
            }
        }
        return null;
    }

    /// <summary>
    /// Sets the difficulty and restarts at stage 1; the stage's duration is written back through
    /// time, and it is 60 when stage 1 has no row.
    /// </summary>
    public void SetDifficultyLv(int lv, ref float time)
    {
        difficult = lv;
        time = AddStage(true);
    }
    /// <summary>
    /// Moves to the next stage, or to stage 1 when reset is true, and returns that stage's
    /// duration. When the new key has no row, the previous picker and combo stay in effect and 60
    /// is returned, so play goes on with the last configured stage.
    /// </summary>
    public float AddStage(bool reset = false)
    {
        if (reset)
            _curStage = 1;
        else
            _curStage++;
        int stagekey = difficult * 10000 + _curStage;
        if (magicTouchGameInfoDict.ContainsKey(stagekey))
        {
            MagicTouchGameInfoConfig mtgi = magicTouchGameInfoDict[stagekey];
            _CurCalculator = mtgi.CurCalculator;
            _curComboCount = mtgi.combo;
            return mtgi.lastTime;
        }
        else
        {
            return 60.0f;
        }
    }
    /// <summary>
    /// The Combo value of the most recently found stage row, or 1 if none has been found yet.
    /// </summary>
    public int GetCurrentCombo() { return _curComboCount; }



}
