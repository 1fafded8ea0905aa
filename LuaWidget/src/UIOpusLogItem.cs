using UnityEngine;

public class UIOpusLogItem : UIItemBase
{

    #region controller
    /// <summary>
    /// 消息
    /// </summary>
    UILabel _MessageLabel;
    #endregion
    // Use this for initialization
    void Start()
    {
        _MessageLabel = base.GetComponentInChildren<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// _MessageLabel is found in Start, or in Fill if Start has not run yet. Data is expected to be a
    /// string.
    /// </summary>
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        if (_MessageLabel == null)
            _MessageLabel = base.GetComponentInChildren<UILabel>();
        _MessageLabel.text = data as string;
    }
}
