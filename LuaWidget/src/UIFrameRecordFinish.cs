/*
 * The frame shown when a recording ends. Its confirm button returns to the Choose frame and tells
 * RuntimeNotifyData to finish the recording.
 */
using UnityEngine;
using System.Collections;
using AllStarProto;
/// <summary>
/// 录制完成界面
/// </summary>
public class UIFrameRecordFinish : UIFrameBase
{
    /// <summary>
    /// 初始化
    /// </summary>
    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        sNotice notice = data as sNotice;

    }

    /// <summary>
    /// 确定录制完成按钮
    /// </summary>
    public void OnSure()
    {
        _ParentCollection.Show("Choose", null);
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().FinishRecordingFinally();
    }
   
    

}
