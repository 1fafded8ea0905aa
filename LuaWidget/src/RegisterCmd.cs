using AllStarProto;

/// <summary>
/// Registers a new account; the reply carries the same game server and token as a login.
/// </summary>
public class RegisterCmd : NetworkCommand<sRegisterUserReq, sRegisterUserResp>
{
    public RegisterCmd() { }

    public void Send(string account, string pass, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sRegisterUserReq();
        req.account = account;
        req.due = (int)MiscUtility.GetTimeLong();
        req.pass = EncryptHelper.MD5Encrypt(account + req.channel + pass + "allstarplayer");
        req.kind = LoginNum.num;
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().sAccount = account;

        parser.Send(req);
    }
}
