/*
 * Singleton that builds a tip box from TipPrefab under the current 2D UI camera. It fills a
 * message label and one or two of the left, middle and right buttons. Each Set call creates a new
 * panel, wires each shown button to run the caller's callback and then Close, and hides buttons
 * with no callback. Close destroys only the panel made last.
 */
using UnityEngine;

/// <summary>
/// 这个是有一点特殊性的UIFrameKuang
/// 用预设TipPrefab,来创建一个框来做提示
/// </summary>
public class UIFrameTip : MonoSingleton<UIFrameTip>
{
    public GameObject TipPrefab;
    private GameObject tipPanel;
    private UIButton LeftBtn;
    private UILabel LeftLabel;
    private UIButton MiddleBtn;
    private UILabel MiddleLabel;
    private UIButton RightBtn;
    private UILabel RightLabel;

    private UILabel tipLabel;

    /// <summary>
    /// Every call instantiates a new panel and replaces tipPanel, so Close can reach only the
    /// latest one.
    /// </summary>
    private void Show()
    {
        tipPanel = GameObject.Instantiate(TipPrefab);
        MiscUtility.ChangeTransformParentZero(MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.gameObject.transform,
                                tipPanel.transform, true);

        Transform tipChild = tipPanel.transform.FindChild("BeiJing-BG");
        // If the prefab lacks the "BeiJing-BG" child, the lookups are skipped and the button and
        // label fields keep their earlier values.
        if (tipChild == null) return;

        LeftBtn = tipChild.FindChild("Left-BT").GetComponent<UIButton>();
        LeftLabel = LeftBtn.GetComponentInChildren<UILabel>();

        MiddleBtn = tipChild.FindChild("Middle-BT").GetComponent<UIButton>();
        MiddleLabel = MiddleBtn.GetComponentInChildren<UILabel>();

        RightBtn = tipChild.FindChild("Right-BT").GetComponent<UIButton>();
        RightLabel = RightBtn.GetComponentInChildren<UILabel>();

        tipLabel = tipChild.FindChild("TiShiWenZi-Label").GetComponent<UILabel>();
    }

    public void Close()
    {
        if (tipPanel != null)
        {
            Destroy(tipPanel);
        }
    }

    /// <summary>
    /// 设置只有中间一个按钮
    /// </summary>
    /// <param name="tipText">提示文本</param>
    /// <param name="middleEvent">按钮事件</param>
    public void SetSingleBtn(string tipText, EventDelegate.Callback middleEvent)
    {
        Show();

        if (LeftBtn != null)
        {
            LeftBtn.gameObject.SetActive(false);
        }

        if (RightBtn != null)
        {
            RightBtn.gameObject.SetActive(false);
        }

        SetBtn(MiddleBtn, middleEvent, MiddleLabel, "关闭");

        SetTipText(tipText);
    }

    /// <summary>
    /// 设置两个按钮
    /// </summary>
    /// <param name="tipText">提示文本</param>
    /// <param name="leftEvent">左边事件</param>
    /// <param name="rightEvent">右边</param>
    public void SetBothBtn(string tipText, EventDelegate.Callback leftEvent, EventDelegate.Callback rightEvent, string rightBtnName)
    {
        Show();

        SetBtn(LeftBtn, leftEvent, LeftLabel, "关闭");

        SetBtn(RightBtn, rightEvent, RightLabel, rightBtnName);

        if (MiddleBtn != null)
        {
            MiddleBtn.gameObject.SetActive(false);
        }

        SetTipText(tipText);
    }

    /// <summary>
    /// Clears existing handlers first, so handlers from earlier panels do not stack. Then it adds
    /// the caller's callback before Close, so the callback runs before the panel is destroyed.
    /// </summary>
    private void SetBtn(UIButton btn, EventDelegate.Callback aEvent, UILabel label, string text)
    {
        if (btn == null) return;

        if (aEvent != null)
        {
            btn.onClick.Clear();
            EventDelegate.Add(btn.onClick, aEvent);
            EventDelegate.Add(btn.onClick, Close);

            if (label != null)
            {
                label.text = text;
            }

            btn.gameObject.SetActive(true);
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
    }

    private void SetTipText(string text)
    {
        if (tipLabel != null)
        {
            tipLabel.text = text;
        }
    }
}
