/*
 * Drives a screen for choosing avatar equipment, where two flags select buy mode or owned mode and
 * suit lists or single-part lists, and the current part tab is a name mapped to a part unit.
 * Toggle handlers set these flags and call StartGetAvatarFromServer, which fetches data in network
 * mode and refreshes in the reply callback, and otherwise refreshes at once. UpdateListByMode then
 * fills the scroll list from EquipConfig in buy mode or from player data in owned mode. Clicking
 * an item previews it in buy mode or saves it in owned mode, and the operation button buys or
 * unloads the selection. Server replies reset the character to the player's current equips.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarProto;


public class AvatarUI : UIBase {

    public UIItemCollection _Collection;
    
    /// <summary>
    /// Maps tab names to part units. _CurrentPartMode is set from the toggled tab GameObject's
    /// name, so those objects must be named like these keys; "Suit" is not a key.
    /// </summary>
    private TwoWayDict<string, CharacterEntireAvater.ECA_PART_UNIT> _PartTabDic = new TwoWayDict<string, CharacterEntireAvater.ECA_PART_UNIT>();
    private string _CurrentPartMode;
    /// <summary>
    /// Guards UpdateBuyList until Start has filled the tab map and chosen the default tab.
    /// </summary>
    private bool _HasInit = false;
    /// <summary>
    /// IsSuitMode picks suit lists over single-part lists; IsBuyMode picks items not yet owned over
    /// what the player already owns.
    /// </summary>
    private bool IsSuitMode = false;
    private bool IsBuyMode = true;

    public UIButton _OperationBtn;
    public UILabel _OperationLabel;

	void Start ()
    {
        _PartTabDic.Add("Hair", CharacterEntireAvater.ECA_PART_UNIT.ECA_HAIR);
        _PartTabDic.Add("Top", CharacterEntireAvater.ECA_PART_UNIT.ECA_TOP);
        _PartTabDic.Add("Pants", CharacterEntireAvater.ECA_PART_UNIT.ECA_PANTS);
        _PartTabDic.Add("Shoes", CharacterEntireAvater.ECA_PART_UNIT.ECA_SHOE);

        _PartTabDic.Add("Glove", CharacterEntireAvater.ECA_PART_UNIT.ECA_GLOVE);
        _PartTabDic.Add("Headware", CharacterEntireAvater.ECA_PART_UNIT.ECA_HEADWARE);
        _PartTabDic.Add("Faceware", CharacterEntireAvater.ECA_PART_UNIT.ECA_FACEWARE);

        _PartTabDic.Add("Earring", CharacterEntireAvater.ECA_PART_UNIT.ECA_EARRING);
        _PartTabDic.Add("Necklace", CharacterEntireAvater.ECA_PART_UNIT.ECA_NECKLACE);

        _CurrentPartMode = "Hair";
        _HasInit = true;
	}
	

	void Update ()
    {
	
	}
    /// <summary>
    /// Builds the owned list: each sEquip's cid is looked up in EquipConfig as a suit or as a part
    /// according to rsp.isSuit, then one AvatarItem is created per entry and item i is filled with
    /// entry i.
    /// </summary>
    public void FillScrollList(sGetEquipsResp rsp)
    {
        _Collection.ClearItems();
        if(rsp.isSuit)
        {
            List<sCSuit> suitlist = new List<sCSuit>();
            foreach(sEquip eq in rsp.equips)
            {
                sCSuit csuit = EquipConfig.Instance.GetCSuit(eq.cid);
                suitlist.Add(csuit);
            }
            if(suitlist.Count > 0)
            {
                List<UIItemBase> itemlist = _Collection.CreateItems<AvatarItem>(suitlist.Count);
                for(int i = 0; i < itemlist.Count; ++i)
                {
                    AvatarItem item = itemlist[i] as AvatarItem;
                    if(item != null)
                    {
                       item.Fill(suitlist[i] , OnItemClick);
                    }
                }
                
            }
        }
        else
        {
            List<sCEquip> eqlist = new List<sCEquip>();
            foreach(sEquip eq in  rsp.equips)
            {
                sCEquip ceq = EquipConfig.Instance.Get(eq.cid);
                eqlist.Add(ceq);
            }

            if(eqlist.Count > 0)
            {
                List<UIItemBase> itemlist = _Collection.CreateItems<AvatarItem>(eqlist.Count);
                for(int i = 0; i < itemlist.Count; ++i)
                {
                    AvatarItem item = itemlist[i] as AvatarItem;
                    if(item != null)
                    {
                        item.Fill(eqlist[i], OnItemClick);
                    }
                }             
            } 
        }
        GetComponentInChildren<UIScrollView>().Press(false);
    }
    public void FillScrollListSuit()
    {
        _Collection.ClearItems();
        // Candidates are all suits for the current role's gender, with the ones the player already
        // has removed.
        List<sCSuit> suitlist = EquipConfig.Instance.GetSuitEquipList(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleGender());
        suitlist = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().CheckAlreadyHaveAndRemove(suitlist);
        if(suitlist.Count > 0)
        {
            List<UIItemBase> itemlist = _Collection.CreateItems<AvatarItem>(suitlist.Count);
            for(int i = 0; i < itemlist.Count; ++i)
            {
                AvatarItem item = itemlist[i] as AvatarItem;
                if(item != null)
                {
                    item.Fill(suitlist[i] , OnItemClick);
                }
            } 
        }
        
        GetComponentInChildren<UIScrollView>().Press(false);
    }
    public void FillScrollList(int part)
    {
        _Collection.ClearItems();
        // Same as the suit list, but limited to the given part identifier before owned items are
        // removed.
        List<sCEquip> eqlist = EquipConfig.Instance.GetPartEquipList(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleGender(), part);
        eqlist = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().CheckAlreadyHaveAndRemove(eqlist, part);
        if(eqlist.Count > 0)
        {
            List<UIItemBase> itemlist = _Collection.CreateItems<AvatarItem>(eqlist.Count);
            for(int i = 0; i < itemlist.Count; ++i)
            {
                AvatarItem item = itemlist[i] as AvatarItem;
                if(item != null)
                {
                    item.Fill(eqlist[i], OnItemClick);
                }
            }   
        }
        else
        {
            // With nothing to show, the list stays cleared and the part number is logged.
            ATrace.Log("Not Exist Part In Excel - Part :" + part);
        }
        GetComponentInChildren<UIScrollView>().Press(false);
    }


    /// <summary>
    /// Turns the clicked item's data into a single sEquip marked as loaded. In buy mode it is only
    /// previewed on the character through ChangeAvatar, with no server call. In owned mode
    /// LoadAvatar saves the collection's current selection instead of using eqitem. Nothing happens
    /// without a logic object.
    /// </summary>
    public void OnItemClick(UIItemBase eqitem)
    {
        if(_Logic)
        {
            List<sEquip> eqs = new List<sEquip>();
            sCEquip dat0 = eqitem.GetData() as sCEquip;
            if(dat0 != null)
            {
                sEquip equip = new sEquip();
                equip.cid = dat0.id;
                equip.isSuit = false;
                equip.isLoad = true;
                eqs.Add(equip);
            }
            sCSuit dat1 = eqitem.GetData() as sCSuit;
            if(dat1 != null)
            {
                sEquip equip = new sEquip();
                equip.cid = dat1.id;
                equip.isSuit = true;
                equip.isLoad = true;
                eqs.Add(equip);                
            }

            if(IsBuyMode)
            {
                _Logic._Character.AvatarBehavior.ChangeAvatar(eqs, true);
            }
            else
            {
                LoadAvatar();
            }
        }
    }
    /// <summary>
    /// Asks the server for the role's current equipment and switches to the map in SaveQuit;
    /// outside network mode it also switches at once.
    /// </summary>
    public void OnQuit()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleEquipFromServer(SaveQuit);
        if(!GameStateController.Instance.IsNetWorkMode)
        {
            GameStateController.Instance.SwitchToMap();
        }
    }
    public void SaveQuit(object obj, int errorcode)
    {
        GameStateController.Instance.SwitchToMap();
    }
    /// <summary>
    /// Entry point after every mode change. In network mode the list is rebuilt in
    /// OnReceiveResponseData once the requested suits or parts arrive; otherwise it is rebuilt at
    /// once from local data.
    /// </summary>
    void StartGetAvatarFromServer(bool issuit , int part)
    {
        if(GameStateController.Instance.IsNetWorkMode)
        {
            if(issuit)
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetAvatarSuitFromServer(OnReceiveResponseData);
            }
            else
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetAvatarPartFromServer(part, OnReceiveResponseData);
            }
        }
        else
        {
            UpdateListByMode(); 
        }
    }
    int GetCurrentPartIdentifier()
    {
        // Returns 0 when the current tab name is not in the map, as happens after switching to
        // suit mode.
        int part = 0;
        if(_PartTabDic.ContainsKey(_CurrentPartMode))
        {
            CharacterEntireAvater.ECA_PART_UNIT unit = _PartTabDic[_CurrentPartMode];
            part = CharacterEntireAvater.Enum2Identifier(unit); 
        }
        return part;
    }   
    void UpdateListByMode()
    {
        if(IsBuyMode)
        {
            UpdateBuyList();
        }
        else
        {
            UpdateHaveList();
        }  
    }
    void UpdateBuyList()
    {
        // Before Start runs the map is empty, so buy lists are not built.
        if(!_HasInit)
        {
            return;
        }
  
        if(IsBuyMode)
        {
            if(IsSuitMode)
            {
                FillScrollListSuit();
            }
            else//part
            {
                FillScrollList(GetCurrentPartIdentifier());
            }
        }   

    }
    void UpdateHaveList()
    {
        // Owned lists come from RuntimePlayerData as a response object and are shown through
        // FillScrollList(rsp).
        if(!IsBuyMode)
        {
            if(IsSuitMode)
            {
                sGetEquipsResp rsp = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetAvatarSuit();
                FillScrollList(rsp);
            }
            else
            {
                sGetEquipsResp rsp = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetAvatarPart(GetCurrentPartIdentifier());
                FillScrollList(rsp);
            }           
        }
    }
    void OnReceiveResponseData(object rsp, int errorcode)
    {
        // Both the response and the error code are ignored; the list is rebuilt whatever the
        // outcome.
        UpdateListByMode();
    }

    public void OnSwitchHaveMode()
    {
        // Toggle callbacks also fire when a toggle turns off, so only the toggle turning on acts.
        if(UIToggle.current.value)
        {
            IsBuyMode = false;
            _OperationBtn.gameObject.SetActive(true);
            _OperationLabel.text = "脱下";
        
            List<sEquip> currentequip = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
            if(_Logic)
            {
                // Entering owned mode puts the character back in the equips it currently wears,
                // dropping any buy-mode preview.
                _Logic._Character.AvatarBehavior.ResetAvatar(currentequip);
            }
            StartGetAvatarFromServer(IsSuitMode, GetCurrentPartIdentifier());
        }
    }
    public void OnSwitchBuyMode()
    {
        if(UIToggle.current.value)
        {
            IsBuyMode = true;
            _OperationBtn.gameObject.SetActive(true);
            _OperationLabel.text = "购买";
            StartGetAvatarFromServer(IsSuitMode, GetCurrentPartIdentifier());
        }
    }
    public void OnSwitchSuitMode()
    {
        if(UIToggle.current.value)
        {
            IsSuitMode = true;
            // "Suit" is not a map key, so GetCurrentPartIdentifier yields 0 while suit mode is
            // active.
            _CurrentPartMode = "Suit";
            StartGetAvatarFromServer(IsSuitMode, GetCurrentPartIdentifier());
        }
    }
    public void OnSwitchPartMode(GameObject srcGO)
    {
        if(UIToggle.current.value)
        {            
            // The tab's GameObject name is the map key, so a toggle named "Top" selects the top
            // part.
            _CurrentPartMode = srcGO.name;
            IsSuitMode = false;
            StartGetAvatarFromServer(IsSuitMode, GetCurrentPartIdentifier());
        }
    }
    public void OnOperation()
    {
        if(IsBuyMode)
        {
            OnBuyAvatar();
        }
        else
        {
            OnUnloadAvatar();
        }
    }
    void LoadAvatar()
    {
        // Nothing is saved when the selection is neither an equip nor a suit.
        object obj = _Collection.GetSeletData();
         sCEquip eq = obj as sCEquip;
         sCSuit suit = obj as sCSuit;

         if(eq != null)
         {
             MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SaveAvatar(eq.id, IsSuitMode, OnReceiveSaveData);
         }
         else if(suit != null)
         {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SaveAvatar(suit.id, IsSuitMode, OnReceiveSaveData);
         }
    }
    void OnBuyAvatar()
    {
        // The request carries the selected id with the current suit flag, and the reply goes to
        // OnReceiveBuyData.
        object obj = _Collection.GetSeletData();
        sCEquip eq = obj as sCEquip;
        sCSuit suit = obj as sCSuit;
        
        if(eq != null)
        {
            if(IsBuyMode)
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().BuyAvatarFromServer(eq.id, IsSuitMode, OnReceiveBuyData);
            }         
        }
        else if(suit != null)
        {
            if(IsBuyMode)
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().BuyAvatarFromServer(suit.id, IsSuitMode, OnReceiveBuyData);
            }      
        }
    }
    void OnUnloadAvatar()
    {
        if(IsBuyMode)
        {
        }
        else
        {
            // In owned mode, finds what to take off. In suit mode it is the first worn equip
            // flagged as a suit; otherwise it is the first worn equip whose config part matches
            // the current tab. When none matches, cid stays 0 and the request is still sent.
            int cid = 0;
            List<sEquip> eqs = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
            if(IsSuitMode)
            {
                foreach(sEquip eq in eqs)
                {
                    if(eq.isSuit)
                    {
                        cid = eq.cid;
                        break;
                    }
                }   
            }
            else
            {
                int part = GetCurrentPartIdentifier();
                
                foreach(sEquip eq in eqs)
                {
                    sCEquip ceq = EquipConfig.Instance.Get(eq.cid);
                    if(ceq != null && ceq.part == part)
                    {
                        cid = ceq.id;
                        break;
                    }
                }  
            }
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().UnloadAvatar(cid, IsSuitMode, OnReceiveUnloadData);
        }
    }
    public void OnReceiveBuyData(object obj, int errorcode)
    {
        sBuyEquipResp rsp0 = obj as sBuyEquipResp;
        // The list is refreshed for the kind of item just bought, taken from the reply. The
        // character is then reset to its worn equips, which drops the preview.
        StartGetAvatarFromServer(rsp0.equip.isSuit, GetCurrentPartIdentifier());

        List<sEquip> currentequip = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
        if(_Logic)
        {
            _Logic._Character.AvatarBehavior.ResetAvatar(currentequip);
        }    
    }  
    public void OnReceiveSaveData(object obj, int errorcode)
    {
        sLoadEquipResp rsp = obj as sLoadEquipResp;
        List<sEquip> eqs = rsp.equips;
        // The reply's equip list replaces the current equips before the character is reset from
        // them.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentEquips(eqs);
        
        List<sEquip> currentequip = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
        if(_Logic)
        {
            _Logic._Character.AvatarBehavior.ResetAvatar(currentequip);
        }
    }
    public void OnReceiveUnloadData(object obj, int errorcode)
    {
        sUnLoadEquipResp rsp = obj as sUnLoadEquipResp;
        // A missing reply or missing equip leaves both the player data and the character
        // untouched.
        if(rsp != null)
        {
            if(rsp.equip != null)
            {
                List<sEquip> eqs = new List<sEquip>();
                eqs.Add(rsp.equip);
                // The returned equip comes back unloaded, so SetCurrentEquips takes only it off.
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentEquips(eqs);
                
                List<sEquip> currentequip = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
                if(_Logic)
                {
                    _Logic._Character.AvatarBehavior.ResetAvatar(currentequip);
                }
            }
            else
            {
            }
        }
        else
        {
        }
    }
}
