using AllStarProto;

/// <summary>
/// Signs the player in at the game server with the user id, token and due from the login reply.
/// </summary>
public class LoginPlayerCmd : NetworkCommand<sSigninPlayerReq, sSigninPlayerResp>
{
    public LoginPlayerCmd() { }

    public void Send(string account, sSigninUserResp userrsp, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sSigninPlayerReq();
        req.userid = userrsp.userid;
        req.account = account;
        req.channel = "allstar";
        req.token = userrsp.token;
        req.due = userrsp.due;

        parser.Send(req);
    }
}
