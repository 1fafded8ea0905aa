/*
 * Settings screen. Its sound and music toggles mirror the SoundManager state each time the frame
 * starts or is re-enabled, and changes are passed back. Other buttons switch game state to role
 * select or account, or return to "Systems".
 */
using UnityEngine;

public class UIFrameSetup : UIFrameBase
{
    public UIToggle _SoundToggle;
    public UIToggle _MusicToggle;
	// Use this for initialization
	void Start () {
        ResetUI();
	}

    /// <summary>
    /// Show activates the GameObject, so this resyncs the toggles on every show, not just the
    /// first.
    /// </summary>
    void OnEnable()
    {
        ResetUI();
    }

    void ResetUI()
    {
       
        // The Unity null check skips a toggle that is unassigned or destroyed.
        if (_SoundToggle)
        {
            _SoundToggle.value = MonoSingleton<SoundManager>.Instance.IsSoundOn();
        }
        if (_MusicToggle)
        {
            _MusicToggle.value = MonoSingleton<SoundManager>.Instance.IsMusicOn();
        }
    }	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnToggleMusic()
    {
        // UIToggle.current is the toggle raising the change; outside such a callback it is null
        // and nothing is sent.
        if (UIToggle.current != null)
        {
            MonoSingleton<SoundManager>.Instance.ToggleMusic(UIToggle.current.value);
        }

    }

    public void OnToggleSound()
    {
        if (UIToggle.current != null)
        {
            MonoSingleton<SoundManager>.Instance.ToggleSound(UIToggle.current.value);
        }
    }

    public void OnTradeKey()
    {

    }

    public void OnAgree()
    {

    }
    public void OnPrivacy()
    {

    }

    public void OnService()
    {

    }
    public void OnChangeRole()
    {
        GameStateController.Instance.SwitchToSelectRole();
    }

    public void OnLogout()
    {	
        GameStateController.Instance.SwitchToAccount();
    }

    public void OnClose()
    {
        _ParentCollection.Show("Systems");
    }
}
