/*
 * Static helpers that report user actions to the game server, through command objects fetched from
 * NetworkUtility, and to Umeng analytics. Each server report fetches its command with GetCmd and
 * calls its Send, and most also log a matching Umeng event. The video and share reports first
 * inspect the current theater entity to choose how the content is identified. The choice is a user
 * item's mode, a packaged item's name and package, or the upload screen's scene config. Only
 * SendDownLoadInfoToServer catches exceptions; the other helpers let them reach the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarProto;
using System;

public class StatisticalDataHelp
{
    /// <summary>
    /// 统计明星
    /// </summary>
    /// <param name="zipdata"></param>
    /// <param name="isDownload"></param>
    /// <param name="isUnZip"></param>
    public static void SendDownLoadInfoToServer(object zipdata, bool isDownload, bool isUnZip)
    {
        // Any exception is logged and the report is dropped. This includes zipdata that is not an
        // sAllStarArZip, since the as cast then yields null.
        try
        {
            sAllStarArZip tempZip = zipdata as sAllStarArZip;
            // Star packages are reported through the download command under the star's name. Other
            // packages become a user scan report, with the star id as the pass and the zip id as
            // both tempId and kind.
            if (tempZip.isStar)
            {
                NotifyServerDownloadCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<NotifyServerDownloadCmd>();
                RuntimeARPackageData m_datalist = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
                // The star's display name is looked up by starid in the runtime AR package data.
                AllStarProto.sAllStarInfo starinfo = m_datalist.GetStarInfo(tempZip.starid);
                cmd.Send(starinfo.name, tempZip.name, isDownload, isUnZip);
                Umeng.Analytics.Event("FodderStarDownloadEvent", starinfo.name);
            }
            else
            {
                SendUserScanInfoToServer(tempZip.starid.ToString(), tempZip.id.ToString(), tempZip.name, tempZip.id.ToString(), isDownload, isUnZip);
                Umeng.Analytics.Event("FodderDownloadEvent", tempZip.name);
            }
        }
        catch (Exception e)
        {
            ATrace.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 统计整体效果
    /// </summary>
    /// <param name="starName"></param>
    /// <param name="titlePackageName"></param>
    /// <param name="photoName"></param>
    public static void SendScanStarImageInfoToServer(string starName, string titlePackageName, string photoName)
    {
        NotifyServerARShowCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<NotifyServerARShowCmd>();
        cmd.Send(starName, titlePackageName, photoName);

        // The GA event carries the same three values as a keyed parameter map.
        Dictionary<string, string> eventParam = new Dictionary<string, string>();
        eventParam["starName"] = starName;
        eventParam["PackageName"] = titlePackageName;
        eventParam["photoName"] = photoName;
        Umeng.GA.Event("FodderStarShowEvent", eventParam);
    }

    /// <summary>
    /// 用户下载
    /// </summary>
    /// <param name="pass"></param>
    /// <param name="tempId"></param>
    /// <param name="name"></param>
    /// <param name="kind"></param>
    /// <param name="isDown"></param>
    /// <param name="isUnzip"></param>
    public static void SendUserScanInfoToServer(string pass, string tempId, string name, string kind, bool isDown, bool isUnzip)
    {
        NotifyServerUserScanPhoto ntfy = Singleton<NetworkUtility>.Instance.GetCmd<NotifyServerUserScanPhoto>();
        ntfy.Send(pass, tempId, name, kind, isDown, isUnzip);
        Dictionary<string, string> eventParam = new Dictionary<string, string>();
        // The pass argument is logged under the key "password".
        eventParam["password"] = pass;
        eventParam["tempId"] = tempId;
        eventParam["name"] = name;
        Umeng.GA.Event("FodderShowEvent", eventParam);
    }

    /// <summary>
    /// 制作模板统计
    /// </summary>
    /// <param name="name"></param>
    /// <param name="kind"></param>
    /// <param name="editWord"></param>
    /// <param name="isSound"></param>
    /// <param name="isImage"></param>
    public static void SendUserMakeTempInfoToServer(string id, string name, int kind, string editWord, bool isSound, bool isImage = false)
    {
        NofityServerMakeTemp cmd = Singleton<NetworkUtility>.Instance.GetCmd<NofityServerMakeTemp>();
        cmd.Send(id, name, kind, editWord, isSound, isImage);
        // The feature events are independent, so a template with text, image and sound logs all
        // three. TemplateCreatedEvent is logged on every call.
        if (!String.IsNullOrEmpty(editWord))
        {
            Umeng.Analytics.Event("TextTemplateCreatedEvent", name);
        }
        if (isImage)
        {
            Umeng.Analytics.Event("ImageTemplateCreatedEvent", name);
        }
        if (isSound)
        {
            Umeng.Analytics.Event("SoundTemplateCreatedEvent", name);
        }
        Umeng.Analytics.Event("TemplateCreatedEvent", name);
    }

    /// <summary>
    /// 发送程序错误
    /// </summary>
    /// <param name="code"></param>
    public static void SendCodeBugToServer(string code)
    {
        // This report goes to the server only; no analytics event is logged.
        SendCodeError cmd = Singleton<NetworkUtility>.Instance.GetCmd<SendCodeError>();
        cmd.Send(code);
    }
    /// <summary>
    /// 切换场景统计
    /// </summary>
    /// <param name="eventName"></param>
    public static void SwitchSceneEvent(string eventName)
    {
        // The event id is whatever name the caller passes.
        Umeng.Analytics.Event(eventName);
    }

    /// <summary>
    /// 点击模板的统计
    /// </summary>
    /// <param name="templateName"></param>
    public static void TemplateStartEvent(string templateName)
    {
        Umeng.Analytics.Event("ShowTemplateEven", templateName);
    }
    /// <summary>
    /// 点击搜素的统计
    /// </summary>
    public static void SearchBoxEvent()
    {
        Umeng.Analytics.Event("SearchBoxEvent");
    }
    
    /// <summary>
    /// 发送新手步骤数据
    /// </summary>
    /// <param name="step"></param>
    public static void SetGreenHandsSteps(int step)
    {
        // Start and finish are logged back to back with the step number as the level name, so each
        // call records one completed level.
        Umeng.GA.StartLevel(step.ToString());
        Umeng.GA.FinishLevel(step.ToString());
    }

    /// <summary>
    /// 发送模板ID和Name
    /// </summary>
    /// <param name="id"></param>
    /// <param name="name"></param>
    public static void NofityReadyTemplateToServer(int id, string name)
    {
        // Server only, with no analytics event.
        NofityReadyTemplateCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<NofityReadyTemplateCmd>();
        cmd.Send(id, name);
    }

    /// <summary>
    /// 请求模板数据
    /// </summary>
    public static void NofityVideoTemplateToServer()
    {
        // Nothing is sent when there is no current container or entity.
        TheaterContainer container = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        if (null != container)
        {
            TheaterBase entity = container.GetEntity();
            if (null != entity)
            {
                // AR show items send either a user item's mode as the name, or the item's name and
                // package with id 0. Non-AR entries send the upload screen's scene config name and
                // id instead.
                if (entity._IsARShow)
                {
                    if (entity._Item._isUser)
                    {
                        NofityVideo(entity._Item._Mode);
                    }
                    else
                    {
                        NofityVideo(string.Empty, 0, entity._Item._Name, entity._Item._PkgName);
                    }
                }
                else
                {
                    ARUploadUI m_currentUI = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
                    SceneConfig currentConfig = m_currentUI._currentConfig;
                    NofityVideo(currentConfig.name, currentConfig.id);
                }
            }
        }
    }

    /// <summary>
    /// The defaults are id 0 and empty star and folder names. The command takes the values in the
    /// order id, name, starName, floderName.
    /// </summary>
    private static void NofityVideo(string name, int id = 0 , string starName = "", string floderName = "")
    {
        NofityVideoTemplateCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<NofityVideoTemplateCmd>();
        cmd.Send(id, name, starName, floderName);
    }

    /// <summary>
    /// 请求模板数据
    /// </summary>
    public static void NofityShareTemplateToServer(int kind,int shareType)
    {
        // The content is identified the same way as in NofityVideoTemplateToServer, with kind and
        // shareType passed through unchanged.
        TheaterContainer container = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        if (null != container)
        {
            TheaterBase entity = container.GetEntity();
            if (null != entity)
            {
                if (entity._IsARShow)
                {
                    if (entity._Item._isUser)
                    {
                        NofityShare(kind, entity._Item._Mode, shareType);
                    }
                    else
                    {
                        NofityShare(kind, string.Empty, shareType, 0, entity._Item._Name, entity._Item._PkgName);
                    }
                }
                else
                {
                    ARUploadUI m_currentUI = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
                    SceneConfig currentConfig = m_currentUI._currentConfig;
                    NofityShare(kind, currentConfig.name, shareType, currentConfig.id);
                }
            }
        }
    }

    /// <summary>
    /// kind is sent to the server as given. For analytics, 0 logs ShareFriendsEvent, 1 logs
    /// ShareEvent, and other kinds log nothing.
    /// </summary>
    private static void NofityShare(int kind,string name, int shareType, int id = 0, string starName = "", string floderName = "")
    {
        NofityServerUserShareCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<NofityServerUserShareCmd>();
        cmd.Send(kind, id, name, starName, floderName, shareType);
        
        if (kind == 0)
        {
            Umeng.GA.Event("ShareFriendsEvent");
        }
        else if (kind == 1)
        {
            Umeng.GA.Event("ShareEvent");
        }
    }
}
