/*
 * Holds the latest cooldown and quota snapshots from the server. They are fetched once through
 * DoAllRequestFromServer and replaced by pushes handled in the listener registered in the
 * constructor. Each snapshot is replaced only when a reply carries a non-null value for it.
 */
using AllStarProto;

/// <summary>
/// 冷却与配额数据
/// </summary>
public class RuntimeCdData : RuntimeDataBase
{
    public sCds SCDs { get; private set; }
    public sQuotas SQuotas { get; private set; }

    #region 公开接口
    public RuntimeCdData() : base()
    {
        UpdateQuotaCdCmd updateQuotaCmd = Singleton<NetworkUtility>.Instance.GetCmd<UpdateQuotaCdCmd>();
        updateQuotaCmd.RegisterListen(OnSetQuotaCd);
    }

    public void OnSetQuotaCd(object obj, int errorCode)
    {
        sSetQuotaCdResp rsp = obj as sSetQuotaCdResp;
        // A null part keeps its previous value, so a push can update only the cooldowns or only
        // the quotas.
        if (rsp.cds != null)
        {
            SCDs = rsp.cds;
        }

        if (rsp.quotas != null)
        {
            SQuotas = rsp.quotas;
        }

        // Marks dirty so RuntimeDataManager notifies listeners on its next Update.
        SetDirty();
    }

    public override void Update()
    {
        base.Update();
    }
    #endregion 公开接口

    public override void DoAllRequestFromServer()
    {
        if (bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();
        ReqQuotaCdFromSvr();
    }

    #region 私有函数
    //从服务器拉CdData
    private void ReqQuotaCdFromSvr()
    {
        GetQuotaCdCmd getCDCmd = Singleton<NetworkUtility>.Instance.GetCmd<GetQuotaCdCmd>();
        getCDCmd.Send(RespQuotaCdFromSvr);
    }

    //响应CdData
    private void RespQuotaCdFromSvr(object obj, int errorCode)
    {
        // An error reply is logged and leaves both snapshots unchanged.
        if (errorCode != 0)
        {
            ATrace.LogError("响应通告列表请求发生错误，错误码:" + errorCode);
            return;
        }
        // Unlike the push handler, this path does not call SetDirty, so no update event is raised
        // for the fetched values.
        sGetQuotaCdResp quotaCd = obj as sGetQuotaCdResp;
        if (quotaCd.cds != null)
        {
            SCDs = quotaCd.cds;
        }

        if (quotaCd.quotas != null)
        {
            SQuotas = quotaCd.quotas;
        }
    }

    #endregion 私有函数
}
