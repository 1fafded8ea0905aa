/*
 * A menu frame whose buttons either show a sibling frame by name through _ParentCollection or
 * leave for the map state through GameStateController.
 */
using UnityEngine;
using AllStarProto;
/// <summary>
/// 告示选择界面
/// </summary>
public class UIFrameNotificationChoose : UIFrameBase
{
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        base.Start();

    }

    void Update()
    {
    }
    /// <summary>
    ///收到通告  按钮回调
    /// </summary>
    public void OnReceive()
    {
        // No data is passed to the shown frame, which reads what it needs on its own.
        _ParentCollection.Show("ReceiveList", null);
    }

    public void OnRecord()
    {
        _ParentCollection.Show("RecordList", null);
    }
    public void OnOpus()
    {
        _ParentCollection.Show("Opus", null);
    }


    public void OnExit()
    {
        GameStateController.Instance.SwitchToMap();
    }
}
