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
    /// _MessageLabel is found in Start, so Fill must run after Start. Data is expected to be a
    /// string.
    /// </summary>
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        _MessageLabel.text = data as string;
    }
}
