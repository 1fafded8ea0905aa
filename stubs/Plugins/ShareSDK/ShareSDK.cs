// Stand-in for the ShareSDK Unity plugin (cn.sharesdk.unity3d): no social service here; every share answers Cancel through shareHandler.
using System.Collections;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType { SinaWeibo = 1, QZone = 6, WeChat = 22, WeChatMoments = 23, WeChatFavorites = 37, QQ = 24, Mail = 18, SMS = 19, Bluetooth = 52 }

    public enum ResponseState { Begin, Success, Fail, Cancel }

    /// <summary>Shares content to social platforms; here every request ends cancelled.</summary>
    public class ShareSDK : UnityEngine.MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler shareHandler;

        public void ShareContent(int reqID, PlatformType platform, Hashtable content)
        {
            if (shareHandler != null) shareHandler(reqID, ResponseState.Cancel, platform, null);
        }

        public void ShowShareMenu(int reqID, PlatformType[] platforms, Hashtable content, int x, int y)
        {
            PlatformType platform = platforms != null && platforms.Length > 0 ? platforms[0] : PlatformType.WeChat;
            if (shareHandler != null) shareHandler(reqID, ResponseState.Cancel, platform, null);
        }
    }
}
