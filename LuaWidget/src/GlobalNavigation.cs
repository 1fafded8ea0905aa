/*
 * A singleton navigation bar with download, upload and setup buttons, whose handlers ask
 * GameStateController to switch to the matching scene or system. Each Set*State method marks one
 * section as current by setting its toggle on and the other two off.
 */
using UnityEngine;

public class GlobalNavigation : MonoSingleton<GlobalNavigation>
{
    public UIButton _DownloadBtn;
    public UIButton _UploadBtn;
    public UIButton _SetupBtn;

	void Start () 
    {	
	}

	void Update () 
    {
	    if(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninUserRsp != null)
        {
        }
	}
    public void OnDownload()
    {
        GameStateController.Instance.SwitchToARShowScene();
    }
    public void OnUpload()
    {
        GameStateController.Instance.SwitchToARUploadScene();
    }
    public void OnSetup()
    {
        // Setup opens the misc system with the "arsetup" key and an empty first argument.
        GameStateController.Instance.SwitchToMiscSystem(string.Empty, "arsetup");      
    }
    public void SetDownloadState()
    {
        _DownloadBtn.gameObject.GetComponent<UIToggle>().value = true;
        _UploadBtn.gameObject.GetComponent<UIToggle>().value = false;
        _SetupBtn.gameObject.GetComponent<UIToggle>().value = false;
        
        // The current section's UIButton component is disabled and the other two are enabled, so
        // after any of the three methods exactly one is disabled.
        _DownloadBtn.enabled = false;
        _UploadBtn.enabled = true;
        _SetupBtn.enabled = true;
    }
    public void SetUploadState()
    {
        _DownloadBtn.gameObject.GetComponent<UIToggle>().value = false;
        _UploadBtn.gameObject.GetComponent<UIToggle>().value = true;
        _SetupBtn.gameObject.GetComponent<UIToggle>().value = false;

        _DownloadBtn.enabled = true;
        _UploadBtn.enabled = false;
        _SetupBtn.enabled = true;
    }
    public void SetSetupState()
    {
        _DownloadBtn.gameObject.GetComponent<UIToggle>().value = false;
        _UploadBtn.gameObject.GetComponent<UIToggle>().value = false;
        _SetupBtn.gameObject.GetComponent<UIToggle>().value = true;
        
        _DownloadBtn.enabled = true;
        _UploadBtn.enabled = true;
        _SetupBtn.enabled = false;
    }
}
