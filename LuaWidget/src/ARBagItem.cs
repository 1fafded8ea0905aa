using AllStarProto;
using UnityEngine;

/// <summary>
/// One slot of the AR bag. A filled slot shows its package's name and code and its delete button,
/// and on click opens the package in the AR show scene; an empty slot shows its new button (an
/// OpenArUpload, which makes a package for this slot). The highlight marks the slots while a new
/// package is made.
/// </summary>
public class ARBagItem : UIItemBase
{
    public UILabel _NameLabel;
    public UILabel _PassLabel;
    public GameObject _HighLight;
    public UIButton _DeleteBtn;
    public GameObject _NewBtn;

    private int _Order;
    private ItemClickDelegate _ClickCallback;

    protected override void Start()
    {
        base.Start();
        if (_DeleteBtn != null)
        {
            EventDelegate.Add(_DeleteBtn.onClick, OnDelete);
        }
        ShowButtons();
    }

    public override void Fill(object data, ItemClickDelegate cb)
    {
        _ClickCallback = cb;
        base.Fill(data, OnBagClick);
        sRoleArInfo info = data as sRoleArInfo;
        SetLabel(_NameLabel, info.name);
        SetLabel(_PassLabel, info.pass.ToString());
        ShowButtons();
    }

    /// <summary>
    /// A filled slot whose package has left the bag data (deleted) becomes empty again.
    /// </summary>
    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        RuntimeBagsData bags = data as RuntimeBagsData;
        if (bags != null && GetData() != null && !bags._CurrentBagsInfoDict.ContainsKey(_Order))
        {
            _ClickCallback = null;
            base.Fill(null, null);
            SetLabel(_NameLabel, string.Empty);
            SetLabel(_PassLabel, string.Empty);
            ShowButtons();
        }
    }

    /// <summary>
    /// Asks the server to remove this slot's package; the slot empties when the bag data changes.
    /// </summary>
    public void OnDelete()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().Delete(_Order, null);
    }

    void ShowButtons()
    {
        bool filled = GetData() != null;
        if (_DeleteBtn != null)
        {
            _DeleteBtn.gameObject.SetActive(filled);
        }
        if (_NewBtn != null)
        {
            _NewBtn.SetActive(!filled);
        }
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
