/*
 * The notice screen's root, which hands incoming notice data to its receive-list frame after
 * looking that frame up by name in mFrameCollection.
 */
using UnityEngine;
using AllStarProto;
using System.Collections.Generic;

/// <summary>
/// 告示场景脚本
/// </summary>
public class NotificationUI : UIBase
{
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        base.Start();

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnReceiveAnnoucement(object obj,int errorcode)
    {
        // A null result is ignored. Otherwise it is cast to a notice list and handed to the frame
        // stored under "Notification".
        if (obj != null)
        {
            List<sNotice> sNoticelist = obj as List<sNotice>;

            UIFrameNotificationReceiveList nofitationReceive = mFrameCollection.Get("Notification") as UIFrameNotificationReceiveList;
            if (nofitationReceive)
            {
                nofitationReceive.StartFill(sNoticelist);
            }
           
        }
        else
        {
            return;
        }

    }

    private void OnDoUpdate(RuntimeDataBase data)
    {
        RuntimeNotifyData notifydata = data as RuntimeNotifyData;
        // Uses a different lookup key from OnReceiveAnnoucement, then passes the notify data on so
        // the list and its labels refresh together.
        UIFrameNotificationReceiveList receivelist = mFrameCollection.Get<UIFrameNotificationReceiveList>("UIFrameNotificationReceiveList");

        if (receivelist!=null)
        {
            receivelist.OnDoUpdate(notifydata);
        }

    }


}
