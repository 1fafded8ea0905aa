using AllStarProto;

/// <summary>
/// Signs the user in at the login server; the reply names the game server and carries the token.
/// </summary>
public class LoginCmd : NetworkCommand<sSigninUserReq, sSigninUserResp>
{
    public LoginCmd() { }

    public void Send(string account, string pass, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sSigninUserReq();
        req.account = account;
        req.due = (int)MiscUtility.GetTimeLong();
        req.pass = EncryptHelper.MD5Encrypt(account + req.channel + pass + "allstarplayer");
        req.channel = "allstar";
        req.kind = LoginNum.num;

        parser.Send(req);
    }
}
