/*
 * Full-screen guide overlay for one step. It stretches itself over the UI root, shows the step's
 * talk lines in a reusable speech bubble, and attaches highlight prefabs to targets. ShowTalkLine
 * pulls the next line and hands OnEndTalkLine to the bubble, which reports back to GuideSystem to
 * choose between waiting for another line and waiting for the operation. Clicks on the overlay go
 * to whatever _OperationCallback the current state installed, and EndStep hides the bubble and
 * destroys the highlights.
 */
using UnityEngine;

public class GuideStepBehavior : MonoSingleton<GuideStepBehavior> 
{
    public delegate void OnOperationDelegate();

    private GuideConfig.GuideStep _StepData;
    public GameObject _SpeechBubblePrefab;
    public GameObject _SceneHighLight;
    public GameObject _UIHighLight;

    private GuideSpeechBubble _CurrentBubble = null;
    private GuideSceneHighLight _CurrentSceneHighLight = null;
    private GuideUIHighLight _CurrentUIHighLight = null;

    public Transform _LeftPoint = null;
    public Transform _RightPoint = null;
    public Transform _TopPoint = null;
    public Transform _BottomPoint = null;

    public PetCharacterBehavior _LitteFan = null;
    public PetCharacterBehavior _Rabbit = null;

    public OnOperationDelegate _OperationCallback = null;

    private bool _LastLine = false;

	// Use this for initialization
	void Start () 
	{
        // Anchors all four sides to the UI root with zero offset so the widget covers the screen,
        // and depth 2000 draws it above lower widgets; ResetAnchors applies the new anchors.
        UIWidget w = GetComponent<UIWidget>();
        
        UIRoot tUIRoot = MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.gameObject.GetComponentInParent<UIRoot>();
        w.topAnchor.target      = tUIRoot.transform;
        w.bottomAnchor.target   = tUIRoot.transform;
        w.leftAnchor.target     = tUIRoot.transform;
        w.rightAnchor.target    = tUIRoot.transform;

        w.topAnchor.SetVertical(tUIRoot.transform, 0.0f);//relative y = 0
        w.bottomAnchor.SetVertical(tUIRoot.transform, 0.0f);//relative y = 0
        w.leftAnchor.SetHorizontal(tUIRoot.transform, 0.0f);//relative x = 0
        w.rightAnchor.SetHorizontal(tUIRoot.transform, 0.0f);//relative x = 0
        w.depth = 2000;
        w.ResetAnchors();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// Rewinds the talk section so ShowTalkLine starts from the step's first line.
    /// </summary>
    public void SetStep(GuideConfig.GuideStep step)
    {
        _StepData = step;
        _StepData._TalkSection.Reset();
    }

    /// <summary>
    /// The bubble is only hidden so ShowTalkLine can reuse it, while highlights are destroyed
    /// because each step attaches new ones.
    /// </summary>
    public void EndStep()
    {
        if (_CurrentBubble != null)
        {
            _CurrentBubble.gameObject.SetActive(false);
        }

        if (_CurrentSceneHighLight != null)
        {
            GameObject.Destroy(_CurrentSceneHighLight.gameObject);
            _CurrentSceneHighLight = null;
        }

        if (_CurrentUIHighLight != null)
        {
            GameObject.Destroy(_CurrentUIHighLight.gameObject);
            _CurrentUIHighLight = null;
        }
    }

    public void ShowTalkLine()
    {
        TalkLineData data;
        // GetNextLine reports whether this is the section's last line; the flag is kept for
        // OnEndTalkLine, which runs only after typing ends. A null line shows nothing and never
        // reaches OnEndTalkLine.
        _LastLine = _StepData._TalkSection.GetNextLine(out data);

        if (data != null)
        {
            // Only role ids 110001 and 110002 play a 3D character; any other id shows the bubble
            // alone.
            if (data._RoleID == 110001)
            {
                MonoSingleton<Guide3DPlayer>.Instance.PlayLittleFans(Guide3DPlayer.ENUMSCREENPOS.ESP_BOTTOM);
            }
            else if (data._RoleID == 110002)
            {
                MonoSingleton<Guide3DPlayer>.Instance.PlayRabbit(Guide3DPlayer.ENUMSCREENPOS.ESP_RIGHT);
            }

            // The bubble is created once, parented at zero under this overlay, and reused for
            // later lines.
            if (_CurrentBubble == null)
            {
                GameObject bubble = GameObject.Instantiate(_SpeechBubblePrefab);
                MiscUtility.ChangeTransformParentZero(this.transform, bubble.transform);
                _CurrentBubble = bubble.GetComponent<GuideSpeechBubble>();
            }

            _CurrentBubble.gameObject.SetActive(true);
            _CurrentBubble.SetContent(data._Content, OnEndTalkLine);
        }
    }

    /// <summary>
    /// Bubble callback: after the last line the step moves to WaitOperation, otherwise to WaitTalk
    /// to wait for a click before the next line.
    /// </summary>
    public void OnEndTalkLine()
    {
        if (_LastLine)
        {
            MonoSingleton<GuideSystem>.Instance.ToWaitOperation();
        }
        else
        {
            MonoSingleton<GuideSystem>.Instance.ToWaitTalk();
        }
    }

    /// <summary>
    /// Enabling the target unlocks a base target through its OnEnable; the highlight is parented at
    /// zero under the target and put on the ScenePhysics layer. A null target gets nothing.
    /// </summary>
    public void HighLightScene(GuideTargetBase target)
    {
        if (target != null)
        {
            //make it enable
            target.enabled = true;

            GameObject highLight = GameObject.Instantiate(_SceneHighLight);
            MiscUtility.ChangeTransformParentZero(target.transform, highLight.transform);
            MiscUtility.SetLayerRecuresive(highLight.transform, "ScenePhysics");

            _CurrentSceneHighLight = highLight.GetComponent<GuideSceneHighLight>();
        }
        
    }

    /// <summary>
    /// Same as HighLightScene, but the highlight goes on the UI layer.
    /// </summary>
    public void HighLightUI(GuideTargetBase target)
    {
        if (target != null)
        {
            //make it enable
            target.enabled = true;

            GameObject UItarget = GameObject.Instantiate(_UIHighLight);
            MiscUtility.ChangeTransformParentZero(target.transform, UItarget.transform);
            MiscUtility.SetLayerRecuresive(UItarget.transform, "UI");

            _CurrentUIHighLight = UItarget.GetComponent<GuideUIHighLight>();
        }
    }

    public void ShowAllContentImmediately()
    {
        if (_CurrentBubble != null)
        {
            _CurrentBubble.ShowAllContentImmediately();
        }
    }

    /// <summary>
    /// Background click; does nothing when no state has installed a callback.
    /// </summary>
    public void OnClickStepBg()
    {
        if (_OperationCallback != null)
        {
            _OperationCallback();
        }
    }

    /// <summary>
    /// Turns the overlay's UIButton and Collider on or off; with the collider off, physics raycasts
    /// pass through the overlay.
    /// </summary>
    public void SetOperationButtonEnable(bool b)
    {
        UIButton scriptBtn = GetComponent<UIButton>();
        if (scriptBtn != null)
        {
            scriptBtn.enabled = b;
        }

        Collider col = GetComponent<Collider>();
        if (col != null)
        {
            col.enabled = b;
        }
    }
}
