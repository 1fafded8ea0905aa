using System.Collections.Generic;
using AllStarProto;
/// <summary>
/// 邮件
/// </summary>
public class RuntimeMailData : RuntimeDataBase
{
    /// <summary>
    /// This stays null until the first fetch or push. OnSetMail creates it if a push arrives before
    /// a fetch.
    /// </summary>
    public List<sMail> _MailList;
    public sMail _CurrentMail;

    public RuntimeMailData()
        : base()
    {
        SetMailCmd setMailCmd = Singleton<NetworkUtility>.Instance.GetCmd<SetMailCmd>();
        setMailCmd.RegisterListen(OnSetMail);
    }

    public override void DoAllRequestFromServer()
    {
        if (bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();
        GetMailFromServer();
    }

    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 从网络请求邮件
    /// </summary>
    public void GetMailFromServer()
    {
        GetMailCmd getMailCmd = Singleton<NetworkUtility>.Instance.GetCmd<GetMailCmd>();
        getMailCmd.Send(OnGetMail);
    }

    /// <summary>
    /// 收到服务器返回邮件的处理
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorCode"></param>
    public void OnGetMail(object obj, int errorCode)
    {
        sGetMailResp sGetMailResp = obj as sGetMailResp;
        // The response's list instance is kept as is, not copied, and later pushes append to it.
        _MailList = sGetMailResp.mails;
        SetDirty();
    }

    /// <summary>
    /// 收到服务器返回设置邮件信息的处理
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorcode"></param>
    public void OnSetMail(object obj, int errorcode)
    {
        sSetMailResp remail = obj as sSetMailResp;
        if (remail != null)
        {
            if (errorcode == 0)
            {
                // A pushed mail is appended only on error code 0. SetDirty still fires on failure.
                if (_MailList == null)
                {
                    _MailList = new List<sMail>();
                }
                _MailList.Add(remail.mail);
            }
        }
        SetDirty();
    }

    /// <summary>
    /// 向服务器请求领奖
    /// </summary>
    public void GetMailAwardFromServer()
    {
        if (_CurrentMail != null)
        {
            GetMailAwardCmd getMailAwardCmd = Singleton<NetworkUtility>.Instance.GetCmd<GetMailAwardCmd>();
            // The current mail is identified to the server by its name. If no mail is selected,
            // nothing is sent.
            getMailAwardCmd.Send(_CurrentMail.name, OnGetMailAward);
        }
    }

    /// <summary>
    /// 领奖成功后的处理
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorCode"></param>
    public void OnGetMailAward(object obj, int errorCode)
    {
        SetDirty();
    }
}
