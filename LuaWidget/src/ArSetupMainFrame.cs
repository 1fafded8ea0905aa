/*
 * Main settings frame showing the player id, the app version and the asset cache size, with
 * buttons for clearing the cache, the FAQ and feedback. Widgets missing from the inspector are
 * found by scene-wide name lookup. Clearing asks for confirmation, then runs a coroutine that
 * clears the cache, shows a wait indicator until the asset bundle manifest is present again, and
 * refreshes the size label. Frame switches go through the lazily resolved ArSetupUi.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ArSetupMainFrame : UIFrameWithScrollView
{
    public UILabel _LabelCacheSize;
    public UIButton _BtnCleanCache;
    public UIButton _BtnOpenFAQ;
    public UIButton _BtnOpenOpinion;
    public UILabel _LabelUID;
    public UILabel _LabelVersion;
    private ArSetupUi ui;

    // Use this for initialization
    void Start()
    {

        base.Start();

        WidgetInit();

        EventInit();
    }

    void WidgetInit()
    {
        // Any exception is logged and the remaining setup is skipped. Buttons left unassigned then
        // fail later in EventInit.
        try
        {
            //widget find
            if(_LabelUID == null)
            {
                _LabelUID = GameObject.Find("UID-label").GetComponent<UILabel>();
            }
            if (_LabelVersion == null)
            {
                _LabelVersion = GameObject.Find("Version-label").GetComponent<UILabel>();
            }
            _LabelUID.text = RuntimeDataManager.Instance.Get<RuntimePlayerData>().GetRoid().ToString();
            // Concatenating with an empty string turns the version ticks into label text.
            _LabelVersion.text = string.Empty + MonoSingleton<AppMain>.Instance.GetVersionTicks();
            if (_BtnCleanCache == null)
            {
                _BtnCleanCache = GameObject.Find("Cache-BT").GetComponent<UIButton>();
            }
            if (_BtnOpenFAQ == null)
            {
                _BtnOpenFAQ = GameObject.Find("FAQ-BT").GetComponent<UIButton>();
            }
            if (_BtnOpenOpinion == null)
            {
                _BtnOpenOpinion = GameObject.Find("Opinion-BT").GetComponent<UIButton>();
            }
            UIInit();
            if(_LabelCacheSize == null)
            {
                _LabelCacheSize = GameObject.Find("MB-label").GetComponent<UILabel>();
            }
            SetCacheSizeLable();
        }
        catch(Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    void UIInit()
    {
        if(ui == null)
        {
            ui = GameStateController.Instance.GetCurrentUI<ArSetupUi>();
        }
    }
    
    void EventInit()
    {
        _BtnCleanCache.onClick.Add(new EventDelegate(() =>
        {
            ShowCleanCachePanle();
        }));
        _BtnOpenFAQ.onClick.Add(new EventDelegate(() =>
        {
            OpenPanle("FAQ");
        }));
        _BtnOpenOpinion.onClick.Add(new EventDelegate(() =>
        {
            OpenPanle("Opinion");
        }));
    }

    void ShowCleanCachePanle()
    {
        // The prompt warns that AR content must reload after clearing. Confirm starts the clear
        // and cancel hides the dialog.
        MonoSingleton<UIMessageChoose>.Instance.Show("清除缓存后，扫描观看AR内容需要重新加载哦，您确定吗?", BeginCleanCache, hideAlertPanel);
    }

    void BeginCleanCache()
    {
        StartCoroutine(CleanCache());
    }

    void hideAlertPanel()
    {
        MonoSingleton<UIMessageChoose>.Instance.Hide();
    }

    void OpenPanle(string panleanme)
    {
        // Re-resolves the UI on each call, in case it was not yet available during Start.
        UIInit();
        if (ui != null)
        {
            ui.GetFrameCollection().Show(panleanme);
        }
    }
    
    void SetCacheSizeLable()
    {
        if(_LabelCacheSize == null)
        {
            return;
        }
        _LabelCacheSize.text = AssetBundlePlatformPathManager.ConverCacheFileSize();
    }
    
    IEnumerator CleanCache()
    {
        AssetBundlePlatformPathManager.CleanCache();
        MonoSingleton<UIWait>.Instance.Show();
        // Polled once per frame; the wait indicator stays up until the manifest object exists.
        while (MonoSingleton<AssetBundleManager>.Instance.AssetBundleManifestObject == null)
        {
            ATrace.Log("Loading Asset Manifest ...");
            yield return 0;
        }
        
        MonoSingleton<UIWait>.Instance.Hide();
        // One extra frame passes before the cache size is read again.
        yield return 0;
        SetCacheSizeLable();
    }
}
