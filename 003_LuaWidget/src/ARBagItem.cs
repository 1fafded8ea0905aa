using AllStarProto;
using UnityEngine;

/// <summary>
/// One slot of the AR bag. A filled slot shows its package's name and code and, on click, opens
/// the package in the AR show scene; the highlight marks the slots while a new package is made.
/// </summary>
public class ARBagItem : UIItemBase
{
    public UILabel _NameLabel;
    public UILabel _PassLabel;
    public GameObject _HighLight;

    private int _Order;
    private ItemClickDelegate _ClickCallback;

    public override void Fill(object data, ItemClickDelegate cb)
    {
        _ClickCallback = cb;
        base.Fill(data, OnBagClick);
        sRoleArInfo info = data as sRoleArInfo;
        SetLabel(_NameLabel, info.name);
        SetLabel(_PassLabel, info.pass.ToString());
    }

    void OnBagClick(UIItemBase item)
    {
        if (_ClickCallback != null)
        {
            _ClickCallback(item);
        }
        Singleton<ARBagsMgr>.Instance.SetPreView((GetData() as sRoleArInfo).pass);
        GameStateController.Instance.SwitchToARShowScene();
    }

    public void OnHighLightVisible(bool visible)
    {
        if (_HighLight != null)
        {
            _HighLight.SetActive(visible);
        }
    }

    public void SetOrder(int order)
    {
        _Order = order;
    }

    public int GetOrder()
    {
        return _Order;
    }
}
