/*
 * Reads training data from four XML tables loaded together when Instance is first used.
 * Training_List is looked up by skill type and level for income, cost, duration and animation
 * state. One table per skill, chosen by GetReader, is keyed by level and gives experience, name
 * and stars. Cost strings are '#'-separated "name=amount" entries that GetCostType and
 * GetCostPrice split apart.
 */
using System;

public class TrainConfigXml : Singleton< TrainConfigXml >
{
    XmlConfigReader TrainReader;
    XmlConfigReader MusicReader;
    XmlConfigReader ActReader;
    XmlConfigReader VarietyReader;

    public TrainConfigXml()
    {
        TrainReader     =   XmlConfigReader.FromXmlConfig( "Training_List" );
        MusicReader     =   XmlConfigReader.FromXmlConfig( "Skill_music" );
        ActReader       =   XmlConfigReader.FromXmlConfig( "Skill_acting" );
        VarietyReader   =   XmlConfigReader.FromXmlConfig( "Skill_variety" );
    }

    /// <summary>
    /// These numbers are cast to int and compared with the SkillType column text, so changing them
    /// breaks every Training_List lookup.
    /// </summary>
    public enum ENUM_TRAINTYPE
    {
        ETT_MUSIC = 1,          //musique
        ETT_ACT   = 2,          //jeu d'acteur
        ETT_VAR   = 3,          //variété
    }

    public enum ENUM_COSTTYPE
    {
        ETT_GOLD = 1,           //or
        ETT_DIAMOND = 2,        //diamant
    }

    //Obtenez l'incitation
    public string GetTrainIncome( ENUM_TRAINTYPE type, int level )
    {
        // Passes the skill type number and the level as strings for the SkillType and TrainType
        // columns, then reads the Income column.
        return TrainReader.Find<string>( "SkillType", ((int)type).ToString(), "TrainType", level.ToString(), "Income" );
    }

    //Obtenez des frais
    public string GetTrainCost( ENUM_TRAINTYPE type, int level )
    {
        return TrainReader.Find<string>( "SkillType", ((int)type).ToString(), "TrainType", level.ToString(), "Consume" );
    }

    //Acquiert le type de l'expense
    public ENUM_COSTTYPE GetCostType( ENUM_TRAINTYPE type, int level )
    {
        // The first entry with an '=' whose name is "gold" or "pay" decides the result; "pay=50"
        // gives ETT_DIAMOND. Entries with another name are skipped, and with no match the result
        // is ETT_GOLD.
        string sCost = Singleton<TrainConfigXml>.Instance.GetTrainCost( type, level );
        string[] oneArms = sCost.Split( new char[] { '#' } );
        foreach ( string oneArm in oneArms )
        {
            string[] oneArmInfo = oneArm.Split( new char[] { '=' } );
            if ( oneArmInfo.Length > 1 )
            {
                if ( oneArmInfo[0] == "gold" )
                {
                    return ENUM_COSTTYPE.ETT_GOLD;
                }
                else if ( oneArmInfo[0] == "pay" )
                {
                    return ENUM_COSTTYPE.ETT_DIAMOND;
                }
            }
        }

        return ENUM_COSTTYPE.ETT_GOLD;
    }

    //Obtenir les dépenses de formation
    public int GetCostPrice( ENUM_TRAINTYPE type, int level )
    {
        // Takes the amount from the first entry with an '=', whatever its name, so
        // "gold=100#pay=5" gives 100. A string with no '=' gives 0, and a non-numeric amount makes
        // Convert.ToInt32 throw.
        string sCost = Singleton<TrainConfigXml>.Instance.GetTrainCost( type, level );
        string[] oneArms = sCost.Split( new char[] { '#' } );
        foreach ( string oneArm in oneArms )
        {
            string[] oneArmInfo = oneArm.Split( new char[] { '=' } );
            if ( oneArmInfo.Length > 1 )
            {
                return Convert.ToInt32( oneArmInfo[1] );
            }
        }

        return 0;
    }

    //Obtenir le temps de formation
    public float GetTrainTime( ENUM_TRAINTYPE type, int level )
    {
        return TrainReader.Find<float>( "SkillType", ((int)type).ToString(), "TrainType", level.ToString(), "Time" );
    }

    //Obtenir l'état d'animation de la formation
    public string GetTrainAnimationState( ENUM_TRAINTYPE type, int level )
    {
        return TrainReader.Find<string>( "SkillType", ((int)type).ToString(), "TrainType", level.ToString(), "AnimationState" );
    }

    //Obtenez le n ° expérience du niveau
    public int GetLvUpExp( ENUM_TRAINTYPE type, int level )
    {
        XmlConfigReader reader = GetReader( type );
        // TotalExp is cumulative, read from the row keyed by the level's string.
        return reader.GetValue<int>( level.ToString(), "TotalExp" );
    }

    //Obtenez le nom du classement
    public string GetTrainName( ENUM_TRAINTYPE type, int level )
    {
        XmlConfigReader reader = GetReader( type );
        return reader.GetValue<string>( level.ToString(), "Name" );
    }

    //Obtenez le nombre d'étoiles du classement
    public int GetTrainStar( ENUM_TRAINTYPE type, int level )
    {
        XmlConfigReader reader = GetReader( type );
        return reader.GetValue<int>( level.ToString(), "Star" );
    }

    //Obtenez la différence d'expérience d'une compétence en montant un rang
    public int GetLvDiffExp( ENUM_TRAINTYPE type, int level )
    {
        XmlConfigReader reader = GetReader( type );
        // Subtracts the previous level's cumulative total: a TotalExp of 300 at level 3 and 120 at
        // level 2 gives 180. This needs a row keyed level - 1.
        int curNeedExp = reader.GetValue<int>( level.ToString(), "TotalExp" );
        int preNeedExp = reader.GetValue<int>( ( level - 1 ).ToString(), "TotalExp" );
        return curNeedExp - preNeedExp;
    }

    private XmlConfigReader GetReader( ENUM_TRAINTYPE type )
    {
        if ( type == ENUM_TRAINTYPE.ETT_MUSIC )
        {
            return MusicReader;
        }
        else if ( type == ENUM_TRAINTYPE.ETT_ACT )
        {
            return ActReader;
        }
        else if ( type == ENUM_TRAINTYPE.ETT_VAR )
        {
            return VarietyReader;
        }

        // Any value outside the three skill types falls back to the music table.
        return MusicReader;
    }
}
