/*
 * A role picker. It loads the role config, adds one portrait per available role, resets the scroll
 * view, and shows the first role's name and description. Clicking a portrait asks LoginLogic to
 * show that role and updates the same two labels.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarProto;


public class UIRoleList : MonoBehaviour
{

    public UIGrid _Grid;
    public UIPanel _ScrollPanel;
    public UIItemCollection _Collection;
    public UILabel _Desc;
    public UILabel _RoleName;

    void Start()
    {
        // The config is loaded first, because both the list and the first role below are read from
        // it.
        Singleton<RoleConfig>.Instance.Load();
        List<AllStarProto.sCRole> list = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig();

        for (int i = 0; i < list.Count; i++)
        {
            AllStarProto.sCRole item = list[i];

            CreateItem(item);
        }
        _Grid.Reposition();
        UIScrollView sv = GetComponentInChildren<UIScrollView>();
        if (sv != null)
        {
            sv.ResetPosition();
            sv.Press(false);
        }
        // The starting text comes from config index 0 through GetIndexCRole, not from the list
        // built above.
        AllStarProto.sCRole first=Singleton<RoleConfig>.Instance.GetIndexCRole(0);
        _Desc.text = first.desc;
        _RoleName.text = first.name;

    }

    public UIPortraitItem CreateItem(AllStarProto.sCRole data)
    {
        UIPortraitItem item = _Collection.CreateItem<UIPortraitItem>();
        item.Fill(data, OnPortraitItemClick);
        return null;
    }

    /// <summary>
    /// 点击回调
    /// </summary>
    /// <param name="item"></param>
    public void OnPortraitItemClick(UIItemBase item)
    {
        LoginLogic loginLogic = GameStateController.Instance.GetLogicInstance<LoginLogic>();

        UIPortraitItem portrait = item as UIPortraitItem;

        // The clicked item is cast to UIPortraitItem, and its crole drives both the shown model
        // and the labels.
        loginLogic.ShowNewRole(portrait.crole);
        _Desc.text = portrait.crole.desc;
        _RoleName.text = portrait.crole.name;

    }


}
