/*
 * Runs the login screen with two lists, each paired with equipment responses: the player's
 * existing roles (sRole) and the role configs that can be created (sCRole). NextRole and PreRole
 * step through existing roles, and at either end they hide the model and show the create-role
 * button instead. Creating or selecting a role sends a network command. Its response stores the
 * current role, and OnSelectAndEnterGame then switches to the first scene. After sign-in,
 * OnSigninPlayerRsp creates a role or enters with one without user input, and dragging rotates the
 * shown model.
 */
using UnityEngine;
using AllStarProto;

public class LoginLogic : BaseLogic
{
    /// <summary>
    /// True while a role model is visible; NextRole and PreRole use it to tell the role view from
    /// the create-button state, and OnDrag only rotates when it is set.
    /// </summary>
    bool IsRoleShow;
    sCRole _currentRole;

    /// <summary>
    /// Existing roles mapped to their equipment; a null value means the equipment has not been
    /// fetched yet, so ShowMyRole requests it from the server.
    /// </summary>
    LoopDataHelper<sRole, sGetRoleEquipResp> myRoleListHelper = new LoopDataHelper<sRole, sGetRoleEquipResp>();
    LoopDataHelper<sCRole, sGetRoleEquipResp> newRoleListHelper = new LoopDataHelper<sCRole, sGetRoleEquipResp>();

	public LoginLogic()
	{
	}
	
	protected override void Start()
	{
        MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);
		_Character = gameObject.GetComponentInChildren<CharacterBehavior>();
	}

    /// <summary>
    /// Fills both lists from local player data with empty equipment responses, so later Show calls
    /// change the model directly instead of asking the server.
    /// </summary>
    public void LocalModeRole_InitHelper()
    {
        newRoleListHelper.Clear();
        myRoleListHelper.Clear();

        foreach (var aKV in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetAllAvailableRole())
        {
            newRoleListHelper.SetData(aKV, new sGetRoleEquipResp());
        }

        foreach (var aKV in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerData().roles)
        {
            myRoleListHelper.SetData(aKV, new sGetRoleEquipResp());
        }
    }

    /// <summary>
    /// For each available role config, builds a default equipment response from the optional suit
    /// plus every slot item the suit does not cover. The suit's part mask is tested against each
    /// slot bit. Example: if the suit's mask holds the top and pants bits, only the hair, glove and
    /// shoe items are added next to the suit. With no suit, part stays 0, so all five slot items
    /// are added.
    /// </summary>
    public void CreateRole_InitHelper()
    {
        newRoleListHelper.Clear();
        foreach (var aKV in Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig())
        {
            sGetRoleEquipResp defaultResp = new sGetRoleEquipResp();
            int part = 0;
            // The suit counts only when the field is marked present and its id is nonzero.
            if (aKV.suitidSpecified && aKV.suitid != 0)
            {
                sCSuit csuit = Singleton<EquipConfig>.Instance.GetCSuit(aKV.suitid);
                part = CharacterEntireAvater.Str2Part(csuit.suitstrs);

                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.suitid;
                anEquip.isSuit = true;
                defaultResp.equips.Add(anEquip);
            }

            if ((CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_HAIR) & part) == 0)
            {
                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.hairid;
                defaultResp.equips.Add(anEquip);
            }
            if ((CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_TOP) & part) == 0)
            {
                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.topid;
                defaultResp.equips.Add(anEquip);
            }
            if ((CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_GLOVE) & part) == 0)
            {
                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.gloveid;
                defaultResp.equips.Add(anEquip);
            }
            if ((CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_PANTS) & part) == 0)
            {
                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.pantsid;
                defaultResp.equips.Add(anEquip);
            }
            if ((CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_SHOE) & part) == 0)
            {
                sEquip anEquip = new sEquip();
                anEquip.cid = aKV.shoeid;
                defaultResp.equips.Add(anEquip);
            }
            newRoleListHelper.SetData(aKV, defaultResp);
        }
    }

    /// <summary>
    /// Stores null values so equipment is fetched lazily on first show, then makes the given role
    /// the current entry.
    /// </summary>
    void SelectRole_InitHelper(sRole curCr)
    {
        myRoleListHelper.Clear();
        foreach (var aKV in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerData().roles)
        {
            myRoleListHelper.SetData(aKV, null);
        }
        myRoleListHelper.SetIndexByKey(curCr);
    }

    public void HideRole()
    {
        _Character.gameObject.SetActive(false);
        IsRoleShow = false;
    }

    /// <summary>
    /// Shows the current existing role. Cached equipment is applied at once; otherwise
    /// LoadRoleEquip applies the server reply. A wait indicator opens and OnLoadedCompleted closes
    /// it. If the role's config is not found, the model is still activated but nothing is loaded
    /// and no wait is shown.
    /// </summary>
    public void ShowMyRole()
    {
        IsRoleShow = true;
        _Character.gameObject.SetActive(true);
        sRole aKey = myRoleListHelper.GetCurrentKey();
        sGetRoleEquipResp aValue = myRoleListHelper.GetData(aKey);
        (_UI as LoginUI).ShowName(aKey.name);
        sCRole aCRole = Singleton<RoleConfig>.Instance.GetCRole(aKey.cid);
        if (aCRole != null)
        {
            (_UI as LoginUI).ShowIcon(aCRole);
            if (aValue != null)
            {
                _Character.ChangeCharacter(aCRole, aValue.equips, OnLoadedCompleted);
            }
            else
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoleEquipFromServer(aKey.id, LoadRoleEquip);
            }
            //!刷新等待倒计时
            MonoSingleton<UIWait>.Instance.Show(0.0f);
        }
    }

    /// <summary>
    /// Shows a creatable role, defaulting to the first config in the list, and remembers it in
    /// _currentRole.
    /// </summary>
    public void ShowNewRole(sCRole cr = null)
    {
        IsRoleShow = true;
        _Character.gameObject.SetActive(true);
        if (cr == null)
        {
            cr = newRoleListHelper.GetKeyByIndex(0);
        }
        _currentRole = cr;
        sGetRoleEquipResp aValue = newRoleListHelper.GetData(cr);
        if (aValue != null)
        {
            _Character.ChangeCharacter(cr, aValue.equips, OnLoadedCompleted);
        }
        //!刷新等待倒计时
        MonoSingleton<UIWait>.Instance.Show(0.0f);
    }

    void OnLoadedCompleted(object obj, object param)
    {
        MonoSingleton<UIWait>.Instance.Hide();
    }

    public void SetRoleEquipRsp(sGetRoleEquipResp rsp)
    {
        sRole aRole = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoleByID(rsp.roleid);
        myRoleListHelper.SetData(aRole, rsp);
    }

    public sGetRoleEquipResp GetRoleEquipRsp(long roleid)
    {
        sRole aRole = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoleByID(roleid);
        return myRoleListHelper.GetData(aRole);
    }

    /// <summary>
    /// The error code is not read; only a reply that casts to sGetRoleEquipResp is cached and
    /// applied to the role that is current when it arrives.
    /// </summary>
    void LoadRoleEquip(object obj, int errorcode)
    {
        sGetRoleEquipResp rsp = obj as sGetRoleEquipResp;
        if (rsp != null)
        {
            SetRoleEquipRsp(rsp);
            sRole aKey = myRoleListHelper.GetCurrentKey();
            sCRole aCRole = Singleton<RoleConfig>.Instance.GetCRole(aKey.cid);

            _Character.ChangeCharacter(aCRole, rsp.equips, OnLoadedCompleted);
        }
    }

    /// <summary>
    /// Example with three roles: while index 2 is shown, Next hides the model and shows the create
    /// button instead of moving. The following Next calls GetNext once, because the index is above
    /// zero, hides the button and shows that role.
    /// </summary>
    public void NextRole()
    {
        // Unity's object truth test, false when the behaviour is missing or destroyed.
        if (_Character)
        {
            if (IsRoleShow)
            {
                if (myRoleListHelper.GetCurrentIndex() + 1 >= myRoleListHelper.GetLength())
                {
                    HideRole();
                    (_UI as LoginUI).ShowCreateRoleButton();
                }
                else
                {
                    myRoleListHelper.GetNext();
                    ShowMyRole();
                }
            }
            else
            {
                if (myRoleListHelper.GetCurrentIndex() > 0)
                {
                    myRoleListHelper.GetNext();
                }
                (_UI as LoginUI).HideCreateRoleButton();
                ShowMyRole();
            }
        }
    }

    /// <summary>
    /// Mirrors NextRole: at index 0, Pre hides the model and shows the create button. The next Pre
    /// calls GetPre only when the index is not the last one, then shows the role.
    /// </summary>
    public void PreRole()
    {
        if (_Character)
        {
            if (IsRoleShow)
            {
                if (myRoleListHelper.GetCurrentIndex() - 1 < 0)
                {
                    HideRole();
                    (_UI as LoginUI).ShowCreateRoleButton();
                }
                else
                {
                    myRoleListHelper.GetPre();
                    ShowMyRole();
                }
            }
            else
            {
                if (myRoleListHelper.GetCurrentIndex() + 1 < myRoleListHelper.GetLength())
                {
                    myRoleListHelper.GetPre();
                }
                (_UI as LoginUI).HideCreateRoleButton();
                ShowMyRole();
            }
        }
    }

    /// <summary>
    /// An empty or null name is ignored. The new-role list is rebuilt and its first config is
    /// always used. The command is sent only when the player owns no role of that config.
    /// </summary>
    public void CreateRole(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        CreateRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<CreateRoleCmd>();
        CreateRole_InitHelper();
        sCRole role = newRoleListHelper.GetKeyByIndex(0);
        if (CheckCIDValid(role.id))
        {
            cmd.Send(role.id, name, OnCreateRoleResp);
        }
    }

    /// <summary>
    /// Returns false when any existing role already uses this config id, and true when the player
    /// has no roles.
    /// </summary>
    bool CheckCIDValid(int cID)
    {
        foreach (var aKV in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerData().roles)
        {
            if (aKV.cid == cID)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Picks a random name for the current creatable role's gender and writes it straight into the
    /// UI's name field.
    /// </summary>
    public void RandomName()
    {
        sCRole aCRole = newRoleListHelper.GetCurrentKey();

        (_UI as LoginUI)._ChangeName.value = Singleton<RandomNameConfig>.Instance.GetName(aCRole.gender);
    }

    /// <summary>
    /// Renames the current role object in place; nothing is sent to the server here.
    /// </summary>
    public void ChangeRoleName(string name)
    {
        sRole aRole = myRoleListHelper.GetCurrentKey();
        aRole.name = name;
    }

    /// <summary>
    /// Ignores the error code and does nothing without a role in the reply. Otherwise it stores and
    /// adds the role, then selects it through the LoginLogic registered with GameStateController:
    /// OnCreatedRole sends SelectRoleCmd, whose reply goes to OnSelectRoleResp.
    /// </summary>
    public void OnCreateRoleResp(object obj, int errorcode)
    {
        sNewRoleResp rsp = obj as sNewRoleResp;
        sRole aRole = rsp != null ? rsp.role : null;
        if (aRole != null)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentRole(aRole);
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().AddNewRole(aRole);
            LoginLogic logic = GameStateController.Instance.GetLogicInstance<LoginLogic>();
            if (logic != null)
            {
                logic.OnCreatedRole(aRole);
            }
        }
    }

    //! 请求登录
    public void SelectAndEnterGame(long id = 0)
    {
        // In network mode the server picks up the role by id. In local mode the current helper
        // entry and its cached equipment become the player data, and the scene switches at once.
        if(GameStateController.Instance.IsNetWorkMode)
        {
            SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
            cmd.Send(id, OnSelectRoleResp);
        }
        else
        {
            int index = myRoleListHelper.GetCurrentIndex();
            sRole aRole = myRoleListHelper.GetCurrentKey();
            sCRole aCRole = Singleton<RoleConfig>.Instance.GetIndexCRole(index);
            sGetRoleEquipResp rsp = myRoleListHelper.GetData(aRole);
            MonoSingleton<RuntimeDataManager>.Instance.SetPlayerData(aRole, rsp);
            GameStateController.Instance.SwitchToFirstScene();
        }
    }

    public void OnSelectRoleResp(object obj, int errorcode)
    {
        sSigninRoleResp rsp = obj as sSigninRoleResp;
        sRole aRole = rsp != null ? rsp.role : null;
        if (aRole != null)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentRole(aRole);
            LoginLogic logic = GameStateController.Instance.GetLogicInstance<LoginLogic>();
            if (logic != null)
            {
                logic.OnSelectAndEnterGame(aRole);
            }
        }
    }

    /// <summary>
    /// Same path as OnSelectRoleResp, taking the role from a change-role reply instead.
    /// </summary>
    public void OnChangeRoleResp(object obj, int errorcode)
    {
        sReChangeRoleResp rsp = obj as sReChangeRoleResp;
        sRole aRole = rsp != null ? rsp.role : null;
        if (aRole != null)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentRole(aRole);
            LoginLogic logic = GameStateController.Instance.GetLogicInstance<LoginLogic>();
            if (logic != null)
            {
                logic.OnSelectAndEnterGame(aRole);
            }
        }   
    }

    /// <summary>
    /// Sets the role with an empty equipment response, switches scene, and only then requests the
    /// rest of the data from the server.
    /// </summary>
    public void OnSelectAndEnterGame(sRole r)
    {
        sGetRoleEquipResp Data = new sGetRoleEquipResp();
        MonoSingleton<RuntimeDataManager>.Instance.SetPlayerData(r, Data);
        GameStateController.Instance.SwitchToFirstScene();
        MonoSingleton<RuntimeDataManager>.Instance.DoAllRequestFromServer();
    }

    public void OnCreatedRole(sRole r)
    {
        SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
        cmd.Send(r.id, OnSelectRoleResp);
    }

    /// <summary>
    /// With zero roles, a role is created under a fixed name. Otherwise a lastRoleid of 0 falls
    /// back to the first role in the reply, any other id is looked up, and that role is made
    /// current and entered.
    /// </summary>
    public override void OnSigninPlayerRsp(sSigninPlayerResp rsp)
    {
        //!如果没有角色，请求创建角色
        if(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetPlayerRoleCount() == 0)
        {
            CreateRole("视视");
        }
        else
        {
            sRole aRole = null;
            if (rsp.player.lastRoleid == 0)
            {
                aRole = rsp.roles[0];
            }
            else
            {
                aRole = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoleByID(rsp.player.lastRoleid);
            }
            SelectRole_InitHelper(aRole);
            SelectAndEnterGame(aRole.id);
        }
    }

    protected override void OnDrag(DragGesture gesture)
    {
        base.OnDrag(gesture);
        
        if (IsRoleShow)
        {
            // Horizontal drag turns the model around its local up axis by the negated delta; a
            // 15-pixel drag to the right turns it by -15 degrees.
            float aRotVal = -gesture.LastDelta.x;
            if (_Character &&
                _Character.mCharacterObject)
            {
                _Character.mCharacterObject.transform.Rotate(Vector3.up, aRotVal);
            }
        }
    }
}
