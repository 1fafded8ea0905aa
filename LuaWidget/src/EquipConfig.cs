/*
 * Indexes equipment and suit records from the cequip and csuit protobuf configs for lookup by id,
 * by gender and body part, and by gender alone. The constructor fills every dictionary once, and
 * the getters only read them; the list getters return new lists. Gender is matched against the
 * exact strings "male" and "female", so records with any other gender can only be found by id. A
 * role's default equipment comes from its own id fields, resolved through the same id dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

using AllStarProto;

public class EquipConfig : Singleton<EquipConfig>
{
    private sCEquips _equips = null;
    private sCSuits _suits = null;

    private Dictionary<int, sCEquip> AvailableSaleEquip = new Dictionary<int, sCEquip>();
    private Dictionary<int, sCSuit> AvailableSaleSuit=new Dictionary<int,sCSuit>();
    /// <summary>
    /// Gender-specific equipment, grouped first by part and then by equipment id.
    /// </summary>
    private Dictionary<int, Dictionary<int, sCEquip>> maleSaleEquip = new Dictionary<int, Dictionary<int, sCEquip>>();
    private Dictionary<int, Dictionary<int, sCEquip>> femaleSaleEquip = new Dictionary<int, Dictionary<int, sCEquip>>();

    /// <summary>
    /// Suits per gender; when a suit id repeats, the first record seen is kept.
    /// </summary>
    private Dictionary<int, sCSuit> maleSuitDic = new Dictionary<int, sCSuit>();
    private Dictionary<int, sCSuit> femaleSuitDic = new Dictionary<int, sCSuit>();

    public EquipConfig()
    {
        _equips = ProtoConfigHelper.GetConfig<sCEquips>("cequip");
        _suits = ProtoConfigHelper.GetConfig<sCSuits>("csuit");

        // Every equip goes into AvailableSaleEquip, and male or female equips also go into their
        // part group. Both use Add, so a repeated equip id throws during construction.
        for (int i = 0; i < _equips.datas.Count; i++)
        {
            sCEquip equip = _equips.datas[i];
            if (equip.gender == "male")
            {
                Dictionary<int, sCEquip> tmp=null;
                if (maleSaleEquip.ContainsKey(equip.part))
                {
                    tmp = maleSaleEquip[equip.part];
                }
                else
                {
                    tmp = new Dictionary<int, sCEquip>();
                    maleSaleEquip.Add(equip.part, tmp);
                }
                tmp.Add(equip.id, equip);
            }
            else if (equip.gender == "female")
            {
                Dictionary<int, sCEquip> tmp = null;
                if (femaleSaleEquip.ContainsKey(equip.part))
                {
                    tmp = femaleSaleEquip[equip.part];
                }
                else
                {
                    tmp = new Dictionary<int, sCEquip>();
                    femaleSaleEquip.Add(equip.part, tmp);
                }
                tmp.Add(equip.id, equip);
            }

            AvailableSaleEquip.Add(equip.id, equip);
            
        }
        
            
        // Suits tolerate repeated ids: the first record is kept in every dictionary, and each
        // later duplicate is only logged.
        for (int i = 0; i < _suits.datas.Count; i++)
        {
            sCSuit suit = _suits.datas[i];
            if (suit.gender == "male")
            {
                if (!maleSuitDic.ContainsKey(suit.id))
                {
                    maleSuitDic.Add(suit.id, suit);
                }
            }
            else if (suit.gender == "female")
            {
                if (!femaleSuitDic.ContainsKey(suit.id))
                {
                    femaleSuitDic.Add(suit.id, suit);
                }
            }
            if (!AvailableSaleSuit.ContainsKey(suit.id))
            {
                AvailableSaleSuit.Add(suit.id, suit);
            }
            else
            {
                ATrace.LogError("item excel error!");
            }
        }
    }

    /// <summary>
    /// 获取装备
    /// </summary>
    /// <param name="cid" size="4">装备的配置ID</param>
    /// <returns></returns>
    public sCEquip Get(int cid)
    {
        // Searches across all genders, including records with an unrecognised gender, and returns
        // null for an unknown cid.
        if (AvailableSaleEquip.ContainsKey(cid))
            return AvailableSaleEquip[cid];

        return null;
    }

    /// <summary>
    /// 获取套装
    /// </summary>
    /// <param name="cid" size="4">套装的配置ID</param>
    /// <returns></returns>
    public sCSuit GetCSuit(int cid)
    {
        if (AvailableSaleSuit.ContainsKey(cid))
            return AvailableSaleSuit[cid];
        return null;
    }

    /// <summary>
    /// 获取部位装备
    /// </summary>
    /// <param name="gender" size="7">male|female</param>
    /// <param name="part" size="4">ePOS_SLOT_ID</param>
    /// <returns></returns>
    public List<sCEquip> GetPartEquipList(string gender,int part)
    {
        // Returns an empty list for an unknown gender or for a part with no equipment; the order
        // follows the dictionary's enumeration.
        List<sCEquip> datas = new List<sCEquip>();
        if (gender == "male" && maleSaleEquip.ContainsKey(part))
        {
            foreach (var kvp in maleSaleEquip[part])
            {
                datas.Add(kvp.Value);
            }
        }
        else if (gender == "female" && femaleSaleEquip.ContainsKey(part))
        {
            foreach (var kvp in femaleSaleEquip[part])
            {
                datas.Add(kvp.Value);
            }
        }
        return datas;
    }

    /// <summary>
    /// 获取人物Suit
    /// </summary>
    /// <param name="gender"></param>
    /// <returns></returns>
    public List<sCSuit> GetSuitEquipList(string gender)
    {
        
        // A suit with patent 0 is listed for everyone. Any other patent must equal the current
        // role's id, which is fetched from the runtime player data for each such suit.
        List<sCSuit> datas = new List<sCSuit>();
        if (gender == "male")
        {
            foreach (var kvp in maleSuitDic)
            {
                if(kvp.Value.patent!=0 && kvp.Value.patent != MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().id)
                {
                    continue;
                }
                datas.Add(kvp.Value);
            }
        }
        else if (gender == "female")
        {
            foreach (var kvp in femaleSuitDic)
            {
                if (kvp.Value.patent != 0 && kvp.Value.patent != MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().id)
                {
                    continue;
                }
                datas.Add(kvp.Value);
            }
        }
        return datas;
    }

    /// <summary>
    /// 得到默认装备
    /// </summary>
    /// <param name="roleconfig"></param>
    /// <param name="part"></param>
    /// <returns></returns>
    public  sCEquip GetDefault(sCRole roleconfig, int part)
    {
        // Only hair, top, glove, pants and shoe map to a role field. Any other unit leaves id at
        // 0, so the result is the equip with id 0 if one exists, and null otherwise.
        CharacterEntireAvater.ECA_PART_UNIT unit = CharacterEntireAvater.Identifier2Enum(part);
        int id = 0;
        switch (unit)
        {
            case CharacterEntireAvater.ECA_PART_UNIT.ECA_HAIR:
                id = roleconfig.hairid;
                break;
            case CharacterEntireAvater.ECA_PART_UNIT.ECA_TOP:
                id = roleconfig.topid;
                break;
            case CharacterEntireAvater.ECA_PART_UNIT.ECA_GLOVE:
                id = roleconfig.gloveid;
                break;
            case CharacterEntireAvater.ECA_PART_UNIT.ECA_PANTS:
                id = roleconfig.pantsid;
                break;
            case CharacterEntireAvater.ECA_PART_UNIT.ECA_SHOE:
                id = roleconfig.shoeid;
                break;
            default:
                break;
        }


        // The default is looked up across all equips, not in the role's gender dictionaries.
        if (AvailableSaleEquip.ContainsKey(id))
        {
            sCEquip equip = AvailableSaleEquip[id];
            return equip;
        }
        return null;
    }
}
