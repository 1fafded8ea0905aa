/*
 * Requests the search list for one kind value and delivers the server's reply to the registered
 * callback.
 */
using UnityEngine;


using AllStarProto;

public class UpdateNotifyListCmd : NetworkCommand<sGetSearchReq, sGetSearchResp>
{
    public UpdateNotifyListCmd() { }

    public void Send(int kind, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetSearchReq();
        req.kind = kind;

        parser.Send(req);
    }
    
}
