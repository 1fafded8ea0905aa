/*
 * Holds the signed-in player's data on the client: the sign-in role list, the selected role's
 * stats, its equipped items, and caches of equipment lists fetched per part and for suits. Server
 * requests register a callback under a string key with SetCallback before sending, and the reply
 * handler answers it through DoCallback with the same key. Cached lists are returned directly
 * unless their dirty flag is set, and a purchase sets that flag so the next read asks the server
 * again. In offline mode InitializeLocal builds the sign-in response from role configs and
 * PlayerPrefs, so InitializeData must run first. Consume and Condition check a cost or requirement
 * against the current role, and the static Parse helpers and nested Stuff turn the same records
 * into label/amount pairs.
 */
using UnityEngine;
using System.Net.Sockets;
using AllStarProto;
using System.Collections.Generic;

//当前模拟人生的角色数据
public class RuntimePlayerData : RuntimeDataBase
{
	#region ==public
	#endregion


    /// <summary>
    /// Result codes for Consume and Condition, turned into display text by GetEnumErrorStr. An _Out
    /// value means the role is below a required amount, and an _Over value means it is above a set
    /// cap. Consume returns only None and _Out values. Condition also returns _Over values and the
    /// skill-level codes. LV_Out, Worth_Out and PiecesPower_Out are not returned by either method
    /// here.
    /// </summary>
    public enum ENUM_CONSUME_ERROR
    {
        None,
        Exp_Out,
        LV_Out,
        Worth_Out,
        Gold_Out,
        Pay_Out,
        Energy_Out,
        Energy_Over,
        Mood_Out,
        Mood_Over,
        PiecesPower_Out,
        Talent_Out,
        Talent_Over,
        Music_Out,
        Music_Over,
        Acting_Out,
        Action_Over,
        Physique_Out,
        Physique_Over,
        Look_Out,
        Look_Over,
        Rap_Out,
        Rap_Over,
        Wit_Out,
        Wit_Over,
        Vit_Out,
        Vit_Over,
        Luck_Out,
        Luck_Over,
        Repute_Out,
        Repute_Over,
        Movie_Out,
        Movie_Over,
        Sing_Out,
        Sing_Over,
        Variety_Out,
        Variety_Over
    }

    #region ==serverdata
    /// <summary>
    /// Set to null by ClearCurrentRole along with the rest of the sign-in state.
    /// </summary>
    public sSigninUserResp _SigninUserRsp;
    /// <summary>
    /// Sign-in response whose roles list backs GetRoleByID, GetRoleByIndex, GetPlayerRoleCount and
    /// AddNewRole. It is null before sign-in data is set and after ClearCurrentRole, and those
    /// methods read it without a null check.
    /// </summary>
    public sSigninPlayerResp _SigninPlayerRsp;
    /// <summary>
    /// Cached suit list from the last GetAvatarSuitFromServer reply. It is null until the first
    /// reply arrives.
    /// </summary>
    private sGetEquipsResp _GetEquitpsRsp_Suits;
    /// <summary>
    /// Role configs loaded by InitializeData. InitializeLocal iterates this list, so it must be
    /// filled first. ClearCurrentRole empties it in place.
    /// </summary>
    private List<sCRole> _AllRoleAvailableSelect;
    #endregion

    #region ==localdata
    /// <summary>
    /// The selected role. SetCurrentRole merges into it field by field, and Consume and Condition
    /// read it without a null check.
    /// </summary>
    private sRole _CurrentRole;
    #endregion

    public string sAccount;
    /// <summary>
    /// Subscribes to the role, gold and pay commands at construction, so their replies reach this
    /// object for its whole lifetime.
    /// </summary>
    public RuntimePlayerData()
    {
        SetRoleCmd setrole = Singleton<NetworkUtility>.Instance.GetCmd<SetRoleCmd>();
        setrole.RegisterListen(OnSetRole);
        SetGoldCmd setgold = Singleton<NetworkUtility>.Instance.GetCmd<SetGoldCmd>();
        setgold.RegisterListen(OnSetGold);
        SetPayCmd setpay = Singleton<NetworkUtility>.Instance.GetCmd<SetPayCmd>();
        setpay.RegisterListen(OnSetPay);
    }

    #region ==RuntimeData
    /// <summary>
    /// Loads the selectable role configs that InitializeLocal later turns into offline roles.
    /// </summary>
    public override bool InitializeData()
    {
        _AllRoleAvailableSelect = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig();
        return true;
    }
    /// <summary>
    /// In network mode this does nothing, because the sign-in response comes from the server
    /// through SetPlayerData.
    /// </summary>
    public override bool InitializeLocal()
    {
        if (!GameStateController.Instance.IsNetWorkMode)
        {
            _SigninPlayerRsp = new sSigninPlayerResp();
            // Offline role ids start at 1 and follow config order. With three available configs,
            // the roles get ids 1, 2 and 3, and each cid is copied from its config.
            int i = 1;
            foreach (sCRole r in _AllRoleAvailableSelect)
            {
                sRole role = new sRole();
                role.id = i;
                role.cid = r.id;
                // Every role reads the same PlayerPrefs keys, so every offline role starts with
                // the same stats. When no key is stored, the defaults apply: 999999 gold, 99999
                // pay, 99 energy, and zero for the rest.
                role.exp = PlayerPrefs.GetInt("sRole_exp", 0);
                role.lv = PlayerPrefs.GetInt("sRole_lv", 0);
                role.worth = PlayerPrefs.GetInt("sRole_worth", 0);
                role.gold = PlayerPrefs.GetInt("sRole_gold", 999999);
                role.pay = PlayerPrefs.GetInt("sRole_pay", 99999);
                role.energy = PlayerPrefs.GetInt("sRole_energy", 99);
                role.mood = PlayerPrefs.GetInt("sRole_mood", 0);
                role.piecesPower = PlayerPrefs.GetInt("sRole_piecesPower", 0);
                role.talent = PlayerPrefs.GetInt("sRole_talent", 0);
                role.music = PlayerPrefs.GetInt("sRole_music", 0);
                role.acting = PlayerPrefs.GetInt("sRole_acting", 0);
                role.physique = PlayerPrefs.GetInt("sRole_physique", 0);
                role.look = PlayerPrefs.GetInt("sRole_look", 0);
                role.rap = PlayerPrefs.GetInt("sRole_rap", 0);
                role.wit = PlayerPrefs.GetInt("sRole_wit", 0);
                role.vit = PlayerPrefs.GetInt("sRole_vit", 0);
                role.luck = PlayerPrefs.GetInt("sRole_luck", 0);
                role.repute = PlayerPrefs.GetInt("sRole_repute", 0);
                _SigninPlayerRsp.roles.Add(role);
                i++;
            }
            _CurrentSkill = new sSkill();
        }
       
        return true;
    }
    public override void FinalizeLocalData()
    {
    }
    #endregion
    #region ==
    /// <summary>
    /// Reads the gender through GetCurrentRoleConfig, which returns null when no role is selected.
    /// </summary>
    public string GetCurrentRoleGender()
    {
        return GetCurrentRoleConfig().gender;
    }
    /// <summary>
    /// Returns -1 when no sign-in player response is held. Otherwise it returns the player id from
    /// that response.
    /// </summary>
    public long GetRoid()
    {
        if (_SigninPlayerRsp == null)
        {
            return -1;
        }
        return _SigninPlayerRsp.player.id;

    }
    #region ==OperateRole
    /// <summary>
    /// On the first call, r itself becomes the current role, so the field copies that follow write
    /// it onto itself. On later calls, only the fields whose Specified flag is set overwrite the
    /// stored role, so a partial update leaves the other stats untouched.
    /// </summary>
    public void SetCurrentRole(sRole r)
    {
        // Because this stores the caller's object by reference, later changes the caller makes to
        // r also show in the current role.
        if (_CurrentRole == null)
        {
            _CurrentRole = r;
        }
        if (r.idSpecified) { _CurrentRole.id = r.id; }
        if (r.cidSpecified) { _CurrentRole.cid = r.cid; }
        if (r.nameSpecified) { _CurrentRole.name = r.name; }
        if (r.expSpecified) { _CurrentRole.exp = r.exp; }
        if (r.lvSpecified) { _CurrentRole.lv = r.lv; }
        if (r.worthSpecified) { _CurrentRole.worth = r.worth; }
        if (r.goldSpecified) { _CurrentRole.gold = r.gold; }
        if (r.paySpecified) { _CurrentRole.pay = r.pay; }
        if (r.energySpecified) { _CurrentRole.energy = r.energy; }
        if (r.moodSpecified) { _CurrentRole.mood = r.mood; }
        if (r.piecesPowerSpecified) { _CurrentRole.piecesPower = r.piecesPower; }
        if (r.talentSpecified) { _CurrentRole.talent = r.talent; }
        if (r.musicSpecified) { _CurrentRole.music = r.music; }
        if (r.actingSpecified) { _CurrentRole.acting = r.acting; }
        if (r.physiqueSpecified) { _CurrentRole.physique = r.physique; }
        if (r.lookSpecified) { _CurrentRole.look = r.look; }
        if (r.rapSpecified) { _CurrentRole.rap = r.rap; }
        if (r.witSpecified) { _CurrentRole.wit = r.wit; }
        if (r.vitSpecified) { _CurrentRole.vit = r.vit; }
        if (r.luckSpecified) { _CurrentRole.luck = r.luck; }
        if (r.reputeSpecified) { _CurrentRole.repute = r.repute; }
    }
    /// <summary>
    /// Appends to the sign-in role list, so sign-in data must already be set.
    /// </summary>
    public void AddNewRole(sRole r)
    {
        _SigninPlayerRsp.roles.Add(r);
    }
    /// <summary>
    /// Resets everything tied to the signed-in player, including the equipment caches. Their dirty
    /// flags are cleared too and the suit list is marked dirty, so every part and the suits are
    /// fetched again next time.
    /// </summary>
    public void ClearCurrentRole()
    {
        _CurrentRole = null;
        _SigninUserRsp = null;
        _SigninPlayerRsp = null;
        _GetEquipsRsp_Dic.Clear();
        _GetEquipsRsp_DirtyDic.Clear();
        _GetEquitpsRsp_Suits = null;
        _GetEquitpsRsp_Suits_Dirty = true;
        _AllRoleAvailableSelect.Clear();
        _CurrentEquip = new List<sEquip>();
        _CurrentSkill = null;
    }
    #endregion
    #region ==EquipOperation
    /// <summary>
    /// Finds the equipped item with the same config id (cid). It returns null when none matches, so
    /// equipped items are identified by cid, not by instance.
    /// </summary>
    private sEquip GetCurrentExist(sEquip eq)
    {
        foreach (sEquip e in _CurrentEquip)
        {
            if (e.cid == eq.cid)
            {
                return e;
            }
        }
        return null;
    }
    /// <summary>
    /// Applies equip state from a list. An item with isLoad is added only if no equipped item
    /// shares its cid, and an item without it removes the equipped item with the same cid. For
    /// example, with cid 7 equipped, {cid 7 loaded, cid 9 unloaded} leaves only cid 7, while {cid 7
    /// unloaded} empties the list.
    /// </summary>
    public void SetCurrentEquips(List<sEquip> eqs)
    {
        foreach (sEquip e in eqs)
        {
            if (e.isLoad)
            {
                sEquip temp = GetCurrentExist(e);
                if (temp == null)
                {
                    _CurrentEquip.Add(e);
                }
            }
            else
            {
                sEquip temp = GetCurrentExist(e);
                if (temp != null)
                {
                    _CurrentEquip.Remove(temp);
                }
            }
        }
    }
    #endregion
    #region ==get_function
    public sRole GetCurrentRole()
    {
        return _CurrentRole;
    }
    /// <summary>
    /// Returns the live list, not a copy, so callers that change it change the equipped state.
    /// </summary>
    public List<sEquip> GetCurrentEquips()
    {
        return _CurrentEquip;
    }
    /// <summary>
    /// Looks up the config by the current role's cid. Returns null when no role is selected.
    /// </summary>
    public sCRole GetCurrentRoleConfig()
    {
        if (_CurrentRole != null)
        {
            sCRole crole = Singleton<RoleConfig>.Instance.GetCRole(_CurrentRole.cid);
            return crole;
        }
        return null;
    }
    /// <summary>
    /// Linear search over the sign-in roles. Returns null when no id matches.
    /// </summary>
    public sRole GetRoleByID(long id)
    {
        List<sRole> roles = _SigninPlayerRsp.roles;
        //根据ID获得某个角色
        foreach (sRole r in roles)
        {
            if (r.id == id) { return r; }
        }
        return null;
    }
    /// <summary>
    /// Out-of-range indexes, including negatives, return null instead of throwing.
    /// </summary>
    public sRole GetRoleByIndex(int index)
    {
        List<sRole> roles = _SigninPlayerRsp.roles;
        if (index >= 0 && index < roles.Count) {
            return roles[index];
        }
        return null;
    }
    public int GetPlayerRoleCount()
    {
        return _SigninPlayerRsp.roles.Count;
    }
    public List<sCRole> GetAllAvailableRole()
    {
        return _AllRoleAvailableSelect;
    }
    #endregion
    /// <summary>
    /// If SetCallback rejects the key, nothing is sent. Otherwise the reply goes to OnGetRoleEquip,
    /// which answers cb under the same key.
    /// </summary>
    public void GetRoleEquipFromServer(long roleid, NetworkCommandBase.OnReceiveDelegate cb)
    {
        if (!SetCallback("GetRoleEquipFromServer", cb))
        {
            return;
        }
        GetRoleEquipCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetRoleEquipCmd>();
        cmd.Send(roleid, OnGetRoleEquip);
    }
    /// <summary>
    /// Requires a selected role, because it reads _CurrentRole.id directly.
    /// </summary>
    public void GetCurrentRoleEquipFromServer(NetworkCommandBase.OnReceiveDelegate cb)
    {
        GetRoleEquipFromServer(this._CurrentRole.id, cb);
    }

    /// <summary>
    /// 获取角色装备
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorcode"></param>
    public void OnGetRoleEquip(System.Object obj, int errorcode)
    {
        sGetRoleEquipResp rsp = obj as sGetRoleEquipResp;
        // The equip list is applied to the RuntimePlayerData registered with RuntimeDataManager,
        // and only while that instance has a selected role. Either way the caller still receives
        // the raw response.
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData> ().GetCurrentRole () != null) {
			MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData> ().SetCurrentEquips (rsp.equips);
        }

        DoCallback("GetRoleEquipFromServer", rsp, errorcode);
    }

    /// <summary>
    /// The reply goes to OnBuyVIP. This method registers no callback, so the caller gets no answer.
    /// </summary>
    public void BuyVIPFromServer(int vip)
    {
        VipCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<VipCmd>();
        cmd.Send(vip, OnBuyVIP);
    }
    public void OnBuyVIP(System.Object obj, int errorcode)
    {
        if (errorcode != 0)
        {
            sBuyVipResp resp = obj as sBuyVipResp;
            SetDirty();
        }
    }


    /// <summary>
    /// Replaces the whole sign-in response that the role queries read from.
    /// </summary>
    public void SetPlayerData(sSigninPlayerResp rsp)
    {
        _SigninPlayerRsp = rsp;
    }
    public sSigninPlayerResp GetPlayerData()
    {
        return _SigninPlayerRsp;
    }
    /// <summary>
    /// Push handler registered in the constructor. On success it merges the sent role into the
    /// current one and marks the data dirty. On failure it ignores the reply.
    /// </summary>
    private void OnSetRole(System.Object obj, int errorcode)
    {
        if (errorcode == 0)
        {
            sSetRole rsp = obj as sSetRole;
            SetCurrentRole(rsp.role);
            SetDirty();
        }
    }
    /// <summary>
    /// Marks the data dirty on success. The response itself is not read.
    /// </summary>
    private void OnSetGold(System.Object obj, int errorcode)
    {
        if (errorcode == 0)
        {
            sSetGoldResp rsp = obj as sSetGoldResp;
            SetDirty();
        }
    }
    private void OnSetPay(System.Object obj, int errorcode)
    {
        if (errorcode == 0)
        {
            sSetPayResp rsp = obj as sSetPayResp;
            SetDirty();
        }
    }
    #endregion
    #region ==装备相关
    /// <summary>
    /// When the suit cache is clean, this answers at once with the cached response and error code
    /// 0. Otherwise it sends a request for all suits (part 0, suit flag true) and shows the wait
    /// overlay, which the reply handler hides.
    /// </summary>
    public void GetAvatarSuitFromServer(NetworkCommandBase.OnReceiveDelegate cb)
    {
        if (!SetCallback("GetAvatarSuitFromServer", cb))
        {
            return;
        }
        if (_GetEquitpsRsp_Suits_Dirty)
        {
            GetAvatarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAvatarCmd>();
            cmd.Send(0, true, OnGetAvatarSuitFromServer);
            MonoSingleton<UIWait>.Instance.Show(0.0f);
        }
        else
        {
            DoCallback("GetAvatarSuitFromServer", GetAvatarSuit(), 0);
        }
    }
    /// <summary>
    /// Caches the suit response, clears its dirty flag unless the request failed, answers the
    /// caller, then hides the wait overlay shown by the request.
    /// </summary>
    private void OnGetAvatarSuitFromServer(System.Object obj, int errorcode)
    {
        _GetEquitpsRsp_Suits = obj as sGetEquipsResp;
        _GetEquitpsRsp_Suits_Dirty = errorcode != 0;
        DoCallback("GetAvatarSuitFromServer", GetAvatarSuit(), errorcode);
        MonoSingleton<UIWait>.Instance.Hide();
    }

    #region 读取装备
    /// <summary>
    /// A part is fetched when it has no dirty entry, meaning it was never fetched, or when its flag
    /// is true. Otherwise the cached response is returned at once with error code 0.
    /// </summary>
    public void GetAvatarPartFromServer(int part, NetworkCommandBase.OnReceiveDelegate cb)
    {
        if (!SetCallback("GetAvatarPartFromServer", cb))
        {
            return;
        }
        if (!_GetEquipsRsp_DirtyDic.ContainsKey(part) || _GetEquipsRsp_DirtyDic[part])
        {
            GetAvatarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAvatarCmd>();
            cmd.Send(part, false, OnGetAvatarPartFromServer);
            MonoSingleton<UIWait>.Instance.Show(0.0f);
        }
        else
        {
            DoCallback("GetAvatarPartFromServer", GetAvatarPart(part), 0);
        }
    }
    /// <summary>
    /// The cache is keyed by the part in the response, not the part that was requested. The entry
    /// is stored and marked clean regardless of errorcode, and then the wait overlay shown by the
    /// request is hidden.
    /// </summary>
    private void OnGetAvatarPartFromServer(System.Object obj, int errorcode)
    {
        sGetEquipsResp rsp = obj as sGetEquipsResp;
        if (_GetEquipsRsp_Dic.ContainsKey(rsp.part))
        {
            _GetEquipsRsp_Dic[rsp.part] = rsp;
            _GetEquipsRsp_DirtyDic[rsp.part] = false;
        }
        else
        {
            _GetEquipsRsp_Dic.Add(rsp.part, rsp);
            _GetEquipsRsp_DirtyDic.Add(rsp.part, false);
        }
        DoCallback("GetAvatarPartFromServer", GetAvatarPart(rsp.part), errorcode);
        MonoSingleton<UIWait>.Instance.Hide();
    }
    /// <summary>
    /// Returns null for a part that has not been fetched yet.
    /// </summary>
    public sGetEquipsResp GetAvatarPart(int part)
    {
        if (_GetEquipsRsp_Dic.ContainsKey(part))
        {
            return _GetEquipsRsp_Dic[part];
        }
        return null;
    }
    public sGetEquipsResp GetAvatarSuit()
    {
        return _GetEquitpsRsp_Suits;
    }
    #endregion
    #region 穿装备
    /// <summary>
    /// Sends directly and passes cb to the command, with no callback key and no cache update here.
    /// </summary>
    public void SaveAvatar(int cid, bool issuit, NetworkCommandBase.OnReceiveDelegate cb)
    {
        LoadAvatarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<LoadAvatarCmd>();
        cmd.Send(cid, issuit, cb);
    }
    #endregion
    #region 脱装备
    /// <summary>
    /// Like SaveAvatar, this hands cb straight to the command and leaves the equipment caches
    /// unchanged.
    /// </summary>
    public void UnloadAvatar(int cid, bool issuit, NetworkCommandBase.OnReceiveDelegate cb)
    {
        UnloadAvatarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<UnloadAvatarCmd>();
        cmd.Send(cid, issuit, cb);
    }
    
    /// <summary>
    /// If SetCallback rejects the key, the purchase is not sent. On reply, OnBuySetDirty
    /// invalidates the matching cache before answering cb.
    /// </summary>
    public void BuyAvatarFromServer(int cid, bool issuit, NetworkCommandBase.OnReceiveDelegate cb)
    {
        if (!SetCallback("BuyAvatarFromServer", cb))
        {
            return;
        }
        BuyAvatarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<BuyAvatarCmd>();
        cmd.Send(cid, issuit, OnBuySetDirty);

    }
    /// <summary>
    /// Dereferences rsp.equip without checking errorcode, so it expects a response object even on
    /// failure.
    /// </summary>
    public void OnBuySetDirty(System.Object obj, int errorcode)
    {
        sBuyEquipResp rsp = obj as sBuyEquipResp;
        if (rsp.equip.isSuit)
        {
            sCSuit cs = Singleton<EquipConfig>.Instance.GetCSuit(rsp.equip.cid);
            // A bought suit marks the whole suit cache dirty, so the next GetAvatarSuitFromServer
            // call goes to the server.
            SetDirty(0, true, true);
        }
        else
        {
            // For a single item, the part and suit flag come from the equip config, so only that
            // part's cache is invalidated.
            sCEquip ce = Singleton<EquipConfig>.Instance.Get(rsp.equip.cid);
            SetDirty(ce.part, ce.isSuit, true);
        }
        DoCallback("BuyAvatarFromServer", rsp, errorcode);
    }

    /// <summary>
    /// A suit sets the single suit flag. A part only has its flag changed if it already has an
    /// entry. A part that was never fetched has no entry and is fetched on its next request anyway.
    /// </summary>
    private void SetDirty(int part, bool issuit, bool dirty)
    {
        if (issuit)
        {
            _GetEquitpsRsp_Suits_Dirty = dirty;
        }
        else
        {
            if (_GetEquipsRsp_DirtyDic.ContainsKey(part))
            {
                _GetEquipsRsp_DirtyDic[part] = dirty;
            }
        }
    }

    /// <summary>
    /// Removes from the given list, in place, every config whose id matches an owned item in the
    /// cached response for part, then returns the same list. Nothing is removed if that part was
    /// never fetched. An owned item with no matching config makes Find return null, and removing
    /// null leaves the list unchanged.
    /// </summary>
    public List<sCEquip> CheckAlreadyHaveAndRemove(List<sCEquip> list, int part)
    {
        if (_GetEquipsRsp_Dic.ContainsKey(part))
        {
            sGetEquipsResp rsp = _GetEquipsRsp_Dic[part];
            foreach (sEquip eq in rsp.equips)
            {
                sCEquip ce = list.Find((sCEquip s) => s.id == eq.cid);
                list.Remove(ce);
            }
        }
        return list;
    }
    /// <summary>
    /// Suit version of the same filter. It uses the cached suit response and leaves the list
    /// untouched until suits have been fetched.
    /// </summary>
    public List<sCSuit> CheckAlreadyHaveAndRemove(List<sCSuit> list)
    {
        if (_GetEquitpsRsp_Suits != null)
        {
            foreach (sEquip eq in _GetEquitpsRsp_Suits.equips)
            {
                sCSuit cs = list.Find((sCSuit s) => s.id == eq.cid);
                list.Remove(cs);
            }
        }
        return list;
    }
    #endregion
    #endregion

    #region  判断是否能消耗sStuff
    /// <summary>
    /// Maps each code to its display text. None and any value without a case return an empty
    /// string.
    /// </summary>
    public static string GetEnumErrorStr(ENUM_CONSUME_ERROR error)
    {
        switch (error)
        {
            case ENUM_CONSUME_ERROR.None: return string.Empty;
            case ENUM_CONSUME_ERROR.Exp_Out: return "经验不足";
            case ENUM_CONSUME_ERROR.LV_Out: return "等级不足";
            case ENUM_CONSUME_ERROR.Worth_Out: return "身价不足";
            case ENUM_CONSUME_ERROR.Gold_Out: return "金币不足";
            case ENUM_CONSUME_ERROR.Pay_Out: return "元宝不足";
            case ENUM_CONSUME_ERROR.Energy_Out: return "精力不足";
            case ENUM_CONSUME_ERROR.Energy_Over: return "精力过高";
            case ENUM_CONSUME_ERROR.Mood_Out: return "心情不足";
            case ENUM_CONSUME_ERROR.Mood_Over: return "心情过高";
            case ENUM_CONSUME_ERROR.PiecesPower_Out: return "碎片能力不足";
            case ENUM_CONSUME_ERROR.Talent_Out: return "才艺不足";
            case ENUM_CONSUME_ERROR.Talent_Over: return "才艺过高";
            case ENUM_CONSUME_ERROR.Music_Out: return "歌艺不足";
            case ENUM_CONSUME_ERROR.Music_Over: return "歌艺过高";
            case ENUM_CONSUME_ERROR.Acting_Out: return "演技不足";
            case ENUM_CONSUME_ERROR.Action_Over: return "演技过高";
            case ENUM_CONSUME_ERROR.Physique_Out: return "体能不足";
            case ENUM_CONSUME_ERROR.Physique_Over: return "体能过高";
            case ENUM_CONSUME_ERROR.Look_Out: return "气质不足";
            case ENUM_CONSUME_ERROR.Look_Over: return "气质过来";
            case ENUM_CONSUME_ERROR.Rap_Out: return "交际不足";
            case ENUM_CONSUME_ERROR.Rap_Over: return "交际过高";
            case ENUM_CONSUME_ERROR.Wit_Out: return "智慧不足";
            case ENUM_CONSUME_ERROR.Wit_Over: return "智慧过高";
            case ENUM_CONSUME_ERROR.Vit_Out: return "活力不足";
            case ENUM_CONSUME_ERROR.Vit_Over: return "活力过高";
            case ENUM_CONSUME_ERROR.Luck_Out: return "幸运值不足";
            case ENUM_CONSUME_ERROR.Luck_Over: return "幸运值过高";
            case ENUM_CONSUME_ERROR.Repute_Out: return "人气不足";
            case ENUM_CONSUME_ERROR.Repute_Over: return "人气过高";
            case ENUM_CONSUME_ERROR.Movie_Out: return "演艺等级不足";
            case ENUM_CONSUME_ERROR.Movie_Over: return "演艺等级过高";
            case ENUM_CONSUME_ERROR.Sing_Out: return "音乐等级不足";
            case ENUM_CONSUME_ERROR.Sing_Over: return "音乐等级过高";
            case ENUM_CONSUME_ERROR.Variety_Out: return "综艺等级不足";
            case ENUM_CONSUME_ERROR.Variety_Over: return "综艺等级过高";
        }
        return string.Empty;
    }
    /// <summary>
    /// Checks run in a fixed order and the first shortfall is returned. For example, a cost of gold
    /// 100 and pay 10 against a role with gold 50 and pay 0 returns Gold_Out, never Pay_Out. Only
    /// the fields compared here are checked; the stats are not changed.
    /// </summary>
    public ENUM_CONSUME_ERROR Consume(sStuff sstuff)
    {
        if (sstuff.gold > _CurrentRole.gold)
        {
            return ENUM_CONSUME_ERROR.Gold_Out;
        }
        if (sstuff.pay > _CurrentRole.pay)
        {
            return ENUM_CONSUME_ERROR.Pay_Out;
        }
        if (sstuff.energy > _CurrentRole.energy)
        {
            return ENUM_CONSUME_ERROR.Energy_Out;
        }
        if (sstuff.mood > _CurrentRole.mood)
        {
            return ENUM_CONSUME_ERROR.Mood_Out;
        }
        if (sstuff.exp > _CurrentRole.exp)
        {
            return ENUM_CONSUME_ERROR.Exp_Out;
        }
        if (sstuff.look > _CurrentRole.look)
        {
            return ENUM_CONSUME_ERROR.Look_Out;
        }
        if (sstuff.talent > _CurrentRole.talent)
        {
            return ENUM_CONSUME_ERROR.Talent_Out;
        }
        if (sstuff.repute > _CurrentRole.repute)
        {
            return ENUM_CONSUME_ERROR.Repute_Out;
        }
        if (sstuff.music > _CurrentRole.music)
        {
            return ENUM_CONSUME_ERROR.Music_Out;
        }
        if (sstuff.acting > _CurrentRole.acting)
        {
            return ENUM_CONSUME_ERROR.Acting_Out;
        }
        if (sstuff.rap > _CurrentRole.rap)
        {
            return ENUM_CONSUME_ERROR.Rap_Out;
        }
        if (sstuff.physique > _CurrentRole.physique)
        {
            return ENUM_CONSUME_ERROR.Physique_Out;
        }
        if (sstuff.wit > _CurrentRole.wit)
        {
            return ENUM_CONSUME_ERROR.Wit_Out;
        }
        if (sstuff.vit > _CurrentRole.vit)
        {
            return ENUM_CONSUME_ERROR.Vit_Out;
        }
        if (sstuff.luck > _CurrentRole.luck)
        {
            return ENUM_CONSUME_ERROR.Luck_Out;
        }

        return ENUM_CONSUME_ERROR.None;
    }
    #endregion

    #region 判断是否能以prize的value来条件性消耗sStuff

    /// <summary>
    /// Each stat first has its minimum checked. Its maximum, the field ending in 9, is checked only
    /// when that field is flagged Specified. For example, energy 10 and energy9 50 against role
    /// energy 60 passes the minimum and returns Energy_Over. After the stats, the movie, music and
    /// variety requirements are compared with the levels of the current trained skills.
    /// </summary>
    public ENUM_CONSUME_ERROR Condition(sTry stry)
    {
        if (stry.energy > _CurrentRole.energy) {
            return ENUM_CONSUME_ERROR.Energy_Out; 
        }
        if (stry.energy9Specified&&(stry.energy9<_CurrentRole.energy)) {
            return ENUM_CONSUME_ERROR.Energy_Over;
        }
        if (stry.mood > _CurrentRole.mood) {
            return ENUM_CONSUME_ERROR.Mood_Out; 
        }
        if (stry.mood9Specified && (stry.mood9 < _CurrentRole.mood)) {
            return ENUM_CONSUME_ERROR.Mood_Over;
        }
        if (stry.look > _CurrentRole.look) {
            return ENUM_CONSUME_ERROR.Look_Out; 
        }
        if (stry.look9Specified && (stry.look9 < _CurrentRole.look)) {
            return ENUM_CONSUME_ERROR.Look_Over;
        }
        if (stry.talent > _CurrentRole.talent) {
            return ENUM_CONSUME_ERROR.Talent_Out; 
        }
        if (stry.talent9Specified && (stry.talent9 < _CurrentRole.talent)) {
            return ENUM_CONSUME_ERROR.Talent_Over;
        }
        if (stry.repute > _CurrentRole.repute) {
            return ENUM_CONSUME_ERROR.Repute_Out; 
        }
        if (stry.repute9Specified && (stry.repute9 < _CurrentRole.repute)) {
            return ENUM_CONSUME_ERROR.Repute_Over;
        }
        if (stry.music > _CurrentRole.music) {
            return ENUM_CONSUME_ERROR.Music_Out; 
        }
        if (stry.music9Specified && (stry.music9 < _CurrentRole.music)) {
            return ENUM_CONSUME_ERROR.Music_Over;
        }
        if (stry.acting > _CurrentRole.acting) {
            return ENUM_CONSUME_ERROR.Acting_Out; 
        }
        if (stry.acting9Specified && (stry.acting9 < _CurrentRole.acting)) {
            return ENUM_CONSUME_ERROR.Action_Over;
        }
        if (stry.rap > _CurrentRole.rap) {
            return ENUM_CONSUME_ERROR.Rap_Out; 
        }
        if (stry.rap9Specified && (stry.rap9 < _CurrentRole.rap)) {
            return ENUM_CONSUME_ERROR.Rap_Over;
        }
        if (stry.physique > _CurrentRole.physique) {
            return ENUM_CONSUME_ERROR.Physique_Out; 
        }
        if (stry.physique9Specified && (stry.physique9 < _CurrentRole.physique)) {
            return ENUM_CONSUME_ERROR.Physique_Over;
        }

        if (stry.wit > _CurrentRole.wit) {
            return ENUM_CONSUME_ERROR.Wit_Out; 
        }
        if (stry.wit9Specified && (stry.wit9 < _CurrentRole.wit)) {
            return ENUM_CONSUME_ERROR.Wit_Over;
        }
        if (stry.vit > _CurrentRole.vit) {
            return ENUM_CONSUME_ERROR.Vit_Out; 
        }
        if (stry.vit9Specified && (stry.vit9 < _CurrentRole.vit)) {
            return ENUM_CONSUME_ERROR.Vit_Over;
        }
        if (stry.luck > _CurrentRole.luck) {
            return ENUM_CONSUME_ERROR.Luck_Out; 
        }
        if (stry.luck9Specified && (stry.luck9 < _CurrentRole.luck)) {
            return ENUM_CONSUME_ERROR.Luck_Over;
        }

        // Requires RuntimeTrainData to hold a current skill for each of the three train types,
        // because each skill's cid is read without a null check.
        RuntimeTrainData trainData = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>();
        sCSkill cskill = Singleton<TrainConfig>.Instance.GetCSkill(trainData.GetCurrentSkill(TrainConfig.ENUM_TRAINTYPE.ETT_Movie).cid);
        if (stry.movies > cskill.lv)
        {
            return ENUM_CONSUME_ERROR.Movie_Out;
        }
        cskill = Singleton<TrainConfig>.Instance.GetCSkill(trainData.GetCurrentSkill(TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC).cid);
        if (stry.sing > cskill.lv)
        {
            return ENUM_CONSUME_ERROR.Sing_Out;
        }
        cskill = Singleton<TrainConfig>.Instance.GetCSkill(trainData.GetCurrentSkill(TrainConfig.ENUM_TRAINTYPE.ETT_VAR).cid);
        if (stry.variety > cskill.lv)
        {
            return ENUM_CONSUME_ERROR.Variety_Out;
        }

        return ENUM_CONSUME_ERROR.None;
    }
    #endregion

    /// <summary>
    /// Builds display label/amount pairs for the stat fields that are both flagged Specified and
    /// positive. Opuses and pieces are added by list count, and vipday is added when positive, with
    /// no Specified check for those three. Each label is distinct, so Dictionary.Add never meets a
    /// duplicate key here.
    /// </summary>
    public static Dictionary<string, long> ParseStuffDescription(sStuff sstuff)
    {
        Dictionary<string, long> dic = new Dictionary<string, long>();
        if (sstuff.goldSpecified&&sstuff.gold > 0)
        {
            dic.Add("金币", sstuff.gold);
        }
        if (sstuff.paySpecified && sstuff.pay > 0)
        {
            dic.Add("钻石", sstuff.pay);
        }
        if (sstuff.energySpecified && sstuff.energy > 0)
        {
            dic.Add("精力", sstuff.energy);
        }
        if (sstuff.moodSpecified && sstuff.mood > 0)
        {
            dic.Add("心情", sstuff.mood);
        }
        if (sstuff.expSpecified && sstuff.exp > 0)
        {
            dic.Add("经验", sstuff.exp);
        }
        if (sstuff.lookSpecified && sstuff.look > 0)
        {
            dic.Add("气质", sstuff.look);
        }
        if (sstuff.talentSpecified && sstuff.talent > 0)
        {
            dic.Add("才艺",  sstuff.talent);
        }
        if (sstuff.reputeSpecified && sstuff.repute > 0)
        {
            dic.Add("人气", sstuff.repute);
        }
        if (sstuff.musicSpecified && sstuff.music > 0)
        {
            dic.Add("歌艺", sstuff.music);
        }
        if (sstuff.actingSpecified && sstuff.acting > 0)
        {
            dic.Add("演技", sstuff.acting);
        }
        if (sstuff.rapSpecified && sstuff.rap > 0)
        {
            dic.Add("交际", sstuff.rap);
        }
        if (sstuff.physiqueSpecified && sstuff.physique > 0)
        {
            dic.Add("体能", sstuff.physique);
        }
        if (sstuff.witSpecified && sstuff.wit > 0)
        {
            dic.Add("智慧", sstuff.wit);
        }
        if (sstuff.vitSpecified && sstuff.vit > 0)
        {
            dic.Add("活力", sstuff.vit);
        }
        if (sstuff.luckSpecified && sstuff.luck > 0)
        {
            dic.Add("幸运", sstuff.luck);
        }

        if (sstuff.opuses.Count > 0) {
            dic.Add("作品集合", sstuff.opuses.Count);
        }
        if (sstuff.pieces.Count > 0) {
            dic.Add("碎片集合", sstuff.pieces.Count);
        }
        if (sstuff.vipday > 0) {
            dic.Add("vip天数", sstuff.vipday);
        }

        return dic;
    }



    /// <summary>
    /// Unlike ParseStuffDescription, this adds any field flagged Specified, including zero values.
    /// Its labels are distinct, so no key is added twice.
    /// </summary>
    public static Dictionary<string, long> ParseTryDescription(sTry stry)
    {
        Dictionary<string, long> dic = new Dictionary<string, long>();
        if (stry.energySpecified)
        {
            dic.Add("精力", stry.energy);
        }
        if (stry.moodSpecified)
        {
            dic.Add("心情", stry.mood);
        }
        if (stry.lookSpecified)
        {
            dic.Add("形象等级", stry.look);
        }
        if (stry.talentSpecified)
        {
            dic.Add("才艺",  stry.talent);
        }
        if (stry.reputeSpecified)
        {
            dic.Add("人气", stry.repute);
        }
        if (stry.musicSpecified)
        {
            dic.Add("歌艺", stry.music);
        }
        if (stry.actingSpecified)
        {
            dic.Add("演技", stry.acting);
        }
        if (stry.rapSpecified)
        {
            dic.Add("交际", stry.rap);
        }
        if (stry.physiqueSpecified)
        {
            dic.Add("体能", stry.physique);
        }
        if (stry.witSpecified)
        {
            dic.Add("智慧", stry.wit);
        }
        if (stry.vitSpecified)
        {
            dic.Add("活力", stry.vit);
        }
        if (stry.luckSpecified)
        {
            dic.Add("幸运", stry.luck);
        }
        if (stry.moviesSpecified)
        {
            dic.Add("影视技能等级", stry.movies);
        }
        if (stry.singSpecified)
        {
            dic.Add("歌唱技能等级", stry.sing);
        }
        if (stry.varietySpecified)
        {
            dic.Add("综艺技能等级", stry.variety);
        }

        return dic;
    }
    /// <summary>
    /// Joins each label directly to its number, with a space after each pair. For example, {金币:100,
    /// 精力:5} gives "金币100 精力5 ", including the trailing space. An empty dictionary gives an empty
    /// string.
    /// </summary>
    public static string ParseDic2String(Dictionary<string, long> dic)
    {
        string str = string.Empty;
        foreach (KeyValuePair<string, long> kv in dic)
        {
            str = str + kv.Key + kv.Value.ToString();
            str += " ";
        }
        return str;
    }
    /// <summary>
    /// Wraps an sStuff as a dictionary of key/amount entries, filled once by the constructor.
    /// </summary>
    public class Stuff
    {
        public Dictionary<string, StuffOne> dic = new Dictionary<string, StuffOne>();

        public Stuff(sStuff s)
        {
            ConsumeAwardDescription(s);
        }
        public class StuffOne
        {
            public string KeyName;
            public long Amount;
        }
        /// <summary>
        /// Adds an entry only when the field is flagged and its amount is positive. Because each
        /// key is passed once, Add never meets a duplicate key.
        /// </summary>
        private void CheckAdd(bool specified, long amount, string key)
        {
            if (specified && amount > 0)
            {
                Stuff.StuffOne stuffone = new Stuff.StuffOne();
                stuffone.KeyName = key;
                stuffone.Amount = amount;

                dic.Add(key, stuffone);
            }
        }
        private void ConsumeAwardDescription(sStuff sstuff)
        {
            // Clearing first means the dictionary holds only entries from this sStuff.
            dic.Clear();
            CheckAdd(sstuff.goldSpecified, sstuff.gold, "CONSUME_GOLD");
            CheckAdd(sstuff.paySpecified, sstuff.pay, "CONSUME_PAY");

            CheckAdd(sstuff.energySpecified, sstuff.energy, "CHARACTER_PEOPERTY_ENERGY");
            CheckAdd(sstuff.moodSpecified, sstuff.mood, "CHARACTER_PEOPERTY_MOOD");
            CheckAdd(sstuff.expSpecified, sstuff.exp, "CHARACTER_PEOPERTY_EXP"); 


            CheckAdd(sstuff.talentSpecified, sstuff.talent, "CHARACTER_PEOPERTY_TALENT");
            CheckAdd(sstuff.musicSpecified, sstuff.music, "CHARACTER_PEOPERTY_MUSIC");
            CheckAdd(sstuff.actingSpecified, sstuff.acting, "CHARACTER_PEOPERTY_ACTING");
            CheckAdd(sstuff.physiqueSpecified, sstuff.physique, "CHARACTER_PEOPERTY_PHYSIQUE");
            CheckAdd(sstuff.lookSpecified, sstuff.look, "CHARACTER_PEOPERTY_LOOK");
            CheckAdd(sstuff.rapSpecified, sstuff.rap, "CHARACTER_PEOPERTY_RAP");
            CheckAdd(sstuff.witSpecified, sstuff.wit, "CHARACTER_PEOPERTY_WIT");
            CheckAdd(sstuff.vitSpecified, sstuff.vit, "CHARACTER_PEOPERTY_VIT");
            CheckAdd(sstuff.luckSpecified, sstuff.luck, "CHARACTER_PEOPERTY_LUCK");
            CheckAdd(sstuff.reputeSpecified, sstuff.repute, "CHARACTER_PEOPERTY_REPUTE");

            // For opuses and pieces, the amount is the list's element count, so an empty list adds
            // no entry.
            CheckAdd(sstuff.opuses != null, sstuff.opuses.Count, "CHARACTER_PEOPERTY_OPUSES");
            CheckAdd(sstuff.pieces != null, sstuff.pieces.Count, "CHARACTER_PEOPERTY_PIECES");
        }
    }

    #region ==private member（这些东西不对外公开，需要只能通过接口获得）
    /// <summary>
    /// Cached equipment responses, keyed by part. They are filled by OnGetAvatarPartFromServer and
    /// read by GetAvatarPart and CheckAlreadyHaveAndRemove.
    /// </summary>
    private Dictionary<int, sGetEquipsResp> _GetEquipsRsp_Dic = new Dictionary<int, sGetEquipsResp>();
    /// <summary>
    /// Per-part dirty flags. A missing key means the part was never fetched, and
    /// GetAvatarPartFromServer treats that the same as dirty.
    /// </summary>
    private Dictionary<int, bool> _GetEquipsRsp_DirtyDic = new Dictionary<int, bool>();
    /// <summary>
    /// Starts true, so the first suit request always goes to the server.
    /// </summary>
    private bool _GetEquitpsRsp_Suits_Dirty = true;
    /// <summary>
    /// Equipped items, kept unique by cid through SetCurrentEquips. ClearCurrentRole replaces it
    /// with a new empty list.
    /// </summary>
    private List<sEquip> _CurrentEquip = new List<sEquip>();
    /// <summary>
    /// Set to a new sSkill in offline initialization and cleared by ClearCurrentRole.
    /// </summary>
    private sSkill _CurrentSkill;

    public int _CurrentUserType;
    #endregion

}
