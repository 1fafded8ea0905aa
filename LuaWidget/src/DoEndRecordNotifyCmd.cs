/*
 * Declares a command typed on sDeleteNoticeResp for both its request and its response.
 */
using UnityEngine;




using AllStarProto;

public class DoEndRecordNotifyCmd : NetworkCommand<sDeleteNoticeResp, sDeleteNoticeResp> 
{
    public DoEndRecordNotifyCmd() { }
}
