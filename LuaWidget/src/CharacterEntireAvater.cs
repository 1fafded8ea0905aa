/*
 * Tracks the current role's list of avatar parts. Each part carries a bitmask identifier in which
 * enum value n stands for bit 1 << n. SetPart, AddPart and RemovePart edit the list, mark new
 * parts as loading, and then call CheckLost. CheckLost finds which of the seven low bits (face
 * through shoe) no part covers. It fills them from the role's configured suit when that suit fits
 * entirely inside the gaps, and from per-part defaults in EquipConfig otherwise. Static helpers
 * convert between enum values and identifiers, sort identifiers into categories, and parse suit
 * strings.
 */
using System.Collections.Generic;
using AllStarProto;
using UnityEngine;

/// <summary>
///     角色整体的骨骼和蒙皮信息
/// </summary>
public class CharacterEntireAvater
{
    /// <summary>
    /// Each value is a bit index. ECA_HAIR = 2, for example, has identifier 1 &lt;&lt; 2 = 4.
    /// </summary>
    public enum ECA_PART_UNIT
    {
        ECA_INVAILD = -1,
        ECA_FACE = 0, // 脸
        ECA_EYES,
        ECA_HAIR, // 头发
        ECA_TOP,
        ECA_GLOVE, // 手
        ECA_PANTS,
        ECA_SHOE,
        ECA_HEADWARE, // 头饰
        ECA_FACEWARE,
        ECA_EARRING,
        ECA_NECKLACE
    }

    // 当前角色ID信息
    public sCRole _CurrentRoleConfig;

    // 当前角色的所有部件（脸 头发 衣服 鞋 首饰...）
    public List<CharacterAvaterPartData> _PartList = new List<CharacterAvaterPartData>();

    /// <summary>
    /// Tries face through necklace in order. Only a single-bit identifier can match, so a combined
    /// mask such as 12 returns ECA_INVAILD.
    /// </summary>
    public static ECA_PART_UNIT Identifier2Enum(int part)
    {
        ECA_PART_UNIT eca = ECA_PART_UNIT.ECA_FACE;
        for (; eca <= ECA_PART_UNIT.ECA_NECKLACE; eca++)
            if (IDEqualsEnum(part, eca))
                return eca;

        return ECA_PART_UNIT.ECA_INVAILD;
    }

    public static int Enum2Identifier(ECA_PART_UNIT epart)
    {
        var over = (int) epart;
        var ret = 1 << over;
        return ret;
    }

    public static bool IDEqualsEnum(int identifier, ECA_PART_UNIT e)
    {
        var ID = Enum2Identifier(e);
        if (ID == identifier) return true;
        return false;
    }

    /// <summary>
    /// Headware, faceware and earring count as dummy parts.
    /// </summary>
    public static bool IsPartDummy(int identifier)
    {
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_HEADWARE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_FACEWARE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_EARRING)) return true;
        return false;
    }

    public static bool IsPartBone(int identifier)
    {
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_HAIR)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_TOP)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_GLOVE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_PANTS)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_SHOE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_NECKLACE)) return true;
        return false;
    }

    /// <summary>
    /// Necessary parts are hair, top, glove, pants and shoe. IsPartBone is the same set plus
    /// necklace.
    /// </summary>
    public static bool IsPartNecessary(int identifier)
    {
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_HAIR)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_TOP)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_GLOVE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_PANTS)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_SHOE)) return true;
        return false;
    }

    public static bool IsPartBase(int identifier)
    {
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_FACE)) return true;
        if (IDEqualsEnum(identifier, ECA_PART_UNIT.ECA_EYES)) return true;
        return false;
    }

    /// <summary>
    /// Group means anything that is not base, dummy or necessary. That covers necklace and any
    /// multi-bit or unknown identifier.
    /// </summary>
    public static bool IsPartGroup(int identifier)
    {
        if (IsPartBase(identifier)) return false;
        if (IsPartDummy(identifier)) return false;
        if (IsPartNecessary(identifier)) return false;
        return true;
    }

    public static int Str2Part(string str)
    {
        // Empty pieces are dropped, and pieces that fail to parse count as 0. The numbers are
        // added, which equals a bitwise OR only when they are distinct single bits.
        var subs = str.Split(new[] {"#"}, System.StringSplitOptions.RemoveEmptyEntries);

        var subsnum = new int[subs.Length];

        for (var i = 0; i < subsnum.Length; i++)
            try
            {
                subsnum[i] = System.Convert.ToInt32(subs[i]);
            }
            catch (System.Exception)
            {
                subsnum[i] = 0;
            }

        var ret = 0;
        foreach (var part in subsnum) ret += part;

        return ret;
    }

    // 设置某个部位的服装
    public void SetPart(List<CharacterAvaterPartData> datas)
    {
        // Only parts whose identifier is exactly face or eyes survive. Everything else is replaced
        // by the new list.
        var lastList = new List<CharacterAvaterPartData>();
        foreach (var e in _PartList)
            if (IDEqualsEnum(e.PartIdentifier, ECA_PART_UNIT.ECA_FACE))
                lastList.Add(e);
            else if (IDEqualsEnum(e.PartIdentifier, ECA_PART_UNIT.ECA_EYES))
                lastList.Add(e);
        _PartList = lastList;

        foreach (var d in datas)
        {
            _PartList.Add(d);
            d.SetLoading(true);
        }

        CheckLost();
    }

    // 增加(替换)一些服装
    public void AddPart(List<CharacterAvaterPartData> datas)
    {
        // Any existing part that shares at least one bit with a new part is removed. For example,
        // adding a top (8) removes a suit whose identifier is 12 (hair plus top).
        var ListToRemove = new List<CharacterAvaterPartData>();
        foreach (var d in datas)
        foreach (var e in _PartList)
            if ((e.PartIdentifier & d.PartIdentifier) != 0)
                ListToRemove.Add(e);

        foreach (var e in ListToRemove) _PartList.Remove(e);

        foreach (var d in datas)
        {
            _PartList.Add(d);
            d.SetLoading(true);
        }

        CheckLost();
    }

    // 移除一些服装
    public void RemovePart(List<CharacterAvaterPartData> datas)
    {
        // Only parts actually in the list are destroyed and removed. Other entries are ignored.
        foreach (var d in datas)
            if (_PartList.Contains(d))
            {
                Object.DestroyImmediate(d.Go);
                _PartList.Remove(d);
            }

        CheckLost();
    }

    private void CheckLost()
    {
        var losts = CheckPart();

        // 检查新引入的suit，是否包含了lost的服装
        var suitmask = 0;

        var bupdatesuit = false;
        // A suit is considered only when the role has a suit id set and that id is non-zero.
        if (_CurrentRoleConfig.suitidSpecified)
            if (_CurrentRoleConfig.suitid != 0)
            {
                var thesuit = Singleton<EquipConfig>.Instance.GetCSuit(_CurrentRoleConfig.suitid);

                suitmask = Str2Part(thesuit.suitstrs);

                var suitlostmask = 0;
                foreach (var i in losts)
                {
                    var part = Enum2Identifier((ECA_PART_UNIT) i);
                    suitlostmask += part;
                }

                // The suit is added only if every bit it covers is missing. For example, a suit of
                // 12 with missing indexes {2,3,5} gives a lost mask of 44, and 12 & 44 = 12, so
                // the suit is used.
                if ((suitmask & suitlostmask) == suitmask)
                {
                    var data = new CharacterAvaterPartData(thesuit);
                    _PartList.Add(data);
                    data.SetLoading(true);
                    bupdatesuit = true;
                }
            }

        // A missing index outside the suit mask always gets its default. One inside the mask gets
        // a default only when the suit was not added. If the default lookup returns null, the gap
        // stays empty.
        foreach (var i in losts)
        {
            var part = Enum2Identifier((ECA_PART_UNIT) i);

            if ((part & suitmask) == 0)
            {
                // 根据default装备信息创建缺少的服装，并且创建组件，载入模型
                var equip = Singleton<EquipConfig>.Instance.GetDefault(_CurrentRoleConfig, part);
                if (equip != null)
                {
                    var cavater = new CharacterAvaterPartData(equip);
                    _PartList.Add(cavater);
                    cavater.SetLoading(true);
                }
            }
            else
            {
                if (!bupdatesuit)
                {
                    var equip = Singleton<EquipConfig>.Instance.GetDefault(_CurrentRoleConfig, part);
                    if (equip != null)
                    {
                        var cavater = new CharacterAvaterPartData(equip);
                        _PartList.Add(cavater);
                        cavater.SetLoading(true);
                    }
                }
            }
        }
    }

    // 移除指定的部件
    public void RemovePart(int identifier)
    {
        // Matching goes through GetData, so any part sharing a bit with the identifier is removed.
        var removelist = GetData(identifier);
        RemovePart(removelist);
    }

    // 移除所有
    public void RemoveAll()
    {
        // Destroys every part's GameObject, then empties the list. CheckLost is not run, so no
        // defaults are refilled.
        foreach (var e in _PartList)
            Object.DestroyImmediate(e.Go);
        _PartList.Clear();
    }

    public int GetPartCount()
    {
        return _PartList.Count;
    }

    // 获取的一个部件的数据
    public List<CharacterAvaterPartData> GetData(int partIdentifier)
    {
        var ret = new List<CharacterAvaterPartData>();

        foreach (var part in _PartList)
            if (part.PartIdentifier == partIdentifier)
                ret.Add(part);
            else if ((part.PartIdentifier & partIdentifier) != 0) ret.Add(part);

        return ret;
    }

    public bool IsAvatarLoading()
    {
        // True while at least one part still has its loading flag set.
        foreach (var part in _PartList)
            if (part.GetLoading())
                return true;
        return false;
    }

    // 检查缺少哪个服装信息
    private List<int> CheckPart()
    {
        // ORs all identifiers together and keeps bits 0–6 (face through shoe). The complement
        // within those seven bits gives the missing indexes, in ascending order. For example,
        // parts 1, 2, 4 and 8 give 15 and a lost mask of 0x70, so the result is [4,5,6]: glove,
        // pants and shoe.
        uint current = 0;
        foreach (var data in _PartList) current |= (uint) data.PartIdentifier;
        var necessaryPart = current & 0x7f;
        var lost = ~necessaryPart & 0x7f;

        var ret = new List<int>();

        int i = 0;
        while (lost > 0)
        {
            if ((lost & 0x1) == 1) ret.Add(i);
            lost = lost >> 1;
            i++;
        }

        return ret;
    }
}
