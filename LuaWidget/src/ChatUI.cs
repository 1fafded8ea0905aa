/*
 * Shows chat text above two characters. Start registers this screen with ChatLogic and subscribes
 * to the load events of the main and AI characters. Each load callback points that side's follow
 * component at the loaded character, using the current scene camera and 2D UI camera, and caches
 * its HUD text component. OnSendText puts the input above the main character and clears the field.
 */
using UnityEngine;
public class ChatUI : UIBase
{
    public GameObject AIHud;
    public GameObject MainHud;
    public UIInput Input;

    UIFollowTarget AIFollow;
    UIFollowTarget MainFollow;
    HUDText AIHudText;
    HUDText MainHudText;

    ChatLogic _Logic;

    void Start ()
    {
        _Logic = GameStateController.Instance.GetLogicInstance<ChatLogic>();
        _Logic._ChatUI = this;

        _Logic.GetMainCharacter().OnLoadedEvent += OnMainCharacterLoaded;
        _Logic.GetAICharacter().OnLoadedEvent += OnAICharacterLoaded;
	}
	void Update () 
    {
	}
   
    public void OnMainCharacterLoaded(GameObject obj, object param)
    {
        if(MainHud != null && obj != null)
        {
            MainFollow = MainHud.gameObject.GetComponentInChildren<UIFollowTarget>();
            MainHudText = MainHud.gameObject.GetComponentInChildren<HUDText>();
            MainFollow.SetTargetAndCamera(obj.transform,
                                          MonoSingleton<CameraManager>.Instance.mCurrentCamera,
                                          MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera);
        }
    }
    public void OnAICharacterLoaded(GameObject obj, object param)
    {
        if(AIHud != null && obj != null)
        {
            AIFollow = AIHud.gameObject.GetComponentInChildren<UIFollowTarget>();
            AIHudText = AIHud.gameObject.GetComponentInChildren<HUDText>();  
            AIFollow.SetTargetAndCamera(obj.transform,
                                        MonoSingleton<CameraManager>.Instance.mCurrentCamera,
                                        MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera);
        }
    }
    /// <summary>
    /// Uses the follow and text components cached in OnMainCharacterLoaded, so that callback must
    /// have run first; SetAIHud likewise depends on OnAICharacterLoaded.
    /// </summary>
    public void SetMainHud(string text)
    {
        if(MainHud)
        {
            if(!MainFollow.enabled)
            {
                MainFollow.enabled = true;
            }       
            MainHudText.Add(text, Color.white, 2);
        }
    }
    public void SetAIHud(string text)
    {
        if(AIHud)
        {
            if(!AIFollow.enabled)
            {
                AIFollow.enabled = true;
            }     
            AIHudText.Add(text, Color.white, 2);
        }
    }
    public void OnSendText()
    {
        // Empty input is ignored, so nothing is shown and the field is left as it is.
        if(Input != null && Input.value != string.Empty)
        {
            SetMainHud(Input.value);
            Input.value = string.Empty;
        }
    }
}
