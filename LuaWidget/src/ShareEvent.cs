/*
 * Button handlers for a share panel. They share a screenshot to WeChat Moments or a WeChat chat
 * through ShareSDKHelper and show the image or GIF frames in _ShareShotTexture. They can also save
 * the image locally, or close the panel and destroy the current theater's recorder. GIF sharing
 * asks the current theater to save its recording, and its callback shares the saved file to WeChat
 * after the frame ends.
 */
using System.Collections;
using System.Collections.Generic;
using cn.sharesdk.unity3d;
using UnityEngine;


public class ShareEvent : MonoBehaviour
{
    public UITexture _ShareShotTexture;
    /// <summary>
    /// Stops this behaviour's coroutines, such as SaveLocal and ShareWeChat, when the panel goes
    /// away.
    /// </summary>
    void OnDestroy()
    {
        this.StopAllCoroutines();
    }

	public void OnShareWeChatTimeline()
	{
		MonoSingleton<ShareSDKHelper>.Instance.DoShareImage(PlatformType.WeChatMoments, OnSetTex);
	}

	public void OnShareWeChatSession()
	{
		MonoSingleton<ShareSDKHelper>.Instance.DoShareImage(PlatformType.WeChat, OnSetTex);
	}

	public void OnSaveLocal()
	{
        StartCoroutine(MonoSingleton<ShareSDKHelper>.Instance.SaveLocal());
    }

	/// <summary>
	/// Callback from DoShareImage that shows the shared image in the preview, when one is assigned.
	/// </summary>
	void OnSetTex(Texture tex)
	{
		if(_ShareShotTexture!=null)
		{
			_ShareShotTexture.mainTexture = tex;
		}
    }

    public void OnCloseShare()
    {
        MonoSingleton<ShareSDKHelper>.Instance.Hide();
        DestoryRecorder();
    }

    private void DestoryRecorder()
    {
        TheaterBase theater = MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity();
        if(theater && theater!=null)
        {
            theater.DestoryRecorder();
        }
    }

    /// <summary>
    /// Hands the recorded frames to the AnimatedGifDrawer on the preview object, then hides the
    /// object named "Waitting".
    /// </summary>
    public void SetGifData(List<Texture2D> gifs)
    {
        AnimatedGifDrawer dra =_ShareShotTexture.gameObject.GetComponent<AnimatedGifDrawer>();
        dra.SetGifFrame(gifs);
        HideWaitting();
    }

    private void HideWaitting()
    {
        GameObject wait = GameObject.Find("Waitting");
        if(wait!=null)
        {
            wait.SetActive(false);
        }
    }

    public void SetTexture(Texture tex)
    {
        if (tex == null)
        {
            ATrace.LogError("Share Event SetTexture is nil");
            return;
        }
        _ShareShotTexture.mainTexture = tex;
    }

    /// <summary>
    /// The waiting object stays visible until SaveRecord calls back with the saved file's path; the
    /// share then starts in a coroutine.
    /// </summary>
    public void OnShareGif(GameObject Waitting)
    {
        if (Waitting != null)
        {
            Waitting.SetActive(true);
        }

        TheaterBase theater = MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity();
        theater.SaveRecord((int id,string path)=> 
        {
            if (Waitting != null)
            {
                Waitting.SetActive(false);
            }
            StartCoroutine(ShareWeChat(path));
        });
    }

    /// <summary>
    /// Same share step as the OnShareGif callback, without touching the waiting object.
    /// </summary>
    private void OnFileSave(int id, string path)
    {
        StartCoroutine(ShareWeChat(path));
    }

    IEnumerator ShareWeChat(string path)
    {
        yield return new WaitForEndOfFrame();
        ATrace.Log("gif path:"+path);
        MonoSingleton<ShareSDKHelper>.Instance.DoShareGif(PlatformType.WeChat, path);
    }

    //测试分享gif
    void testGif()
    {
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        string gifid = ui._currentConfig.gifid;
        BaseLoader<CommonLoader>.Instance.StartLoad("basetextures/sharegif", gifid,
            (objloaded, callbackparam) =>
            {
                if(objloaded == null) 
                {
                    ATrace.Log("save sharegif fail,load gif fail:" + gifid);
                    return;
                }
                TextAsset textAsset = objloaded as TextAsset;
                var path = MonoSingleton<ShareSDKHelper>.Instance.SaveGifToLocal(textAsset.bytes);
                MonoSingleton<ShareSDKHelper>.Instance.DoShareGif(PlatformType.WeChat, path);
            }, null, true);
    }
}
