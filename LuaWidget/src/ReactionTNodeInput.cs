/*
 * Lets the user type a greeting on the on-screen keyboard outside AR show and mirrors the text on
 * the greetings theater with a blinking caret. A non-AR DoReaction clears _IsAR so Update starts
 * working, then toggles input: the first tap opens the keyboard seeded with UploadDataTool._texts
 * and the next tap commits. Update polls the keyboard and commits when it is done or inactive.
 * OnInputCompleted stores the text, notifies ARUploadUI and ARUploadSystem, and resets the state
 * so the next tap opens the keyboard again.
 */
using UnityEngine;

public class ReactionTNodeInput : ReactionTNodeBase
{
    public ReactionTheater greetings;                                 

    [HideInInspector]
    public string words;                                        // 用一个字符串作为用户输入的备份

    bool touched;

    /// <summary>
    /// Starts true so Update does nothing until a non-AR DoReaction sets it false. No shown code
    /// sets it back to true.
    /// </summary>
    bool _IsAR = true;

    TouchScreenKeyboard mKeyboard;

    //文本显示效果定时器
    CrudeElapsedTimer timer = new CrudeElapsedTimer(0.5f);

    protected override void Start()
    {
    }

    void Update()
    {
        if (_IsAR)
        {
            return;
        }

        if (null == greetings)
        {
            return;
        }
        // 如果keyboard已经done或者没有激活，则取回输入并结束

        if (mKeyboard != null && (mKeyboard.done || !mKeyboard.active))
        {
            words = mKeyboard.text;
            greetings.ShowText(words);

            // OnInputCompleted sets mKeyboard to null, so the caret block below is skipped in the
            // same frame.
            OnInputCompleted();
        }

        // 如果keyboard不为空，则接收它的文本
        if (mKeyboard != null)
        {
            words = mKeyboard.text;
            timer.Advance(Time.deltaTime);
            if (timer.TimeOutCount == 0)
            {
                greetings.ShowText(words + "|");
            }
            else if (timer.TimeOutCount == 1)
            {
                greetings.ShowText(words);
            }
            else
            {
                timer.Reset();
            }
        }
    }

    void OnInputStart()
    {
        if (!touched)
        {
            // 如果文字没触碰过则设置可以输入
            TouchScreenKeyboard.hideInput = false;
            words = MonoSingleton<UploadDataTool>.Instance._texts;
            mKeyboard = TouchScreenKeyboard.Open(words, TouchScreenKeyboardType.Default);

            MiscSystemLogic aml = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();

            ARUploadSystem _ARUploadSystem = aml.GetCurrentMiscSystem<ARUploadSystem>();

            _ARUploadSystem.InputStart();

            touched = true;

            ATrace.Log("OnInputStart begin");
        }
        else
        {
            // 如果消息框被触碰过则隐藏输入库
            OnInputCompleted();
        }
    }

    void OnInputCompleted()
    {
        MonoSingleton<UploadDataTool>.Instance._texts = words;
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        ui.InputCompleted(words);

        mKeyboard = null;

        MiscSystemLogic aml = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();

        ARUploadSystem _ARUploadSystem = aml.GetCurrentMiscSystem<ARUploadSystem>();

        _ARUploadSystem.InputCompleted();

        // Reset so the next tap opens the keyboard again.
        touched = false;

        ATrace.Log("OnInputCompleted end");
        greetings.ShowText(words, true);
    }

    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        if (!isAR)
        {
            _IsAR = isAR;
            OnInputStart();
        }
    }
}
