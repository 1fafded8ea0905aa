/*
 * A dialogue frame that types out the lines of RuntimeNotifyData's current talk section one
 * character at a time. Show starts the TypeText coroutine, which fetches the next line through
 * SetNewLine and lengthens the label every 0.1 seconds. OnNextTalk does one of three things:
 * finishes a line still being typed, starts the next line, or, after the last line, fires the
 * finish callback set by SetFinishEvent with its param. A line can also load an NPC or switch the
 * 2D scene through NotificationLogic, and the NPC is cleared when the frame is disabled.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 告示文字描述界面
/// </summary>
public class UIFrameNotificationTalk : UIFrameBase
{
    /// <summary>
    /// 内容
    /// </summary>
    public UILabel _Content;

    /// <summary>
    /// The full text of the line being typed, built as the speaker's name, a colon, then the
    /// content.
    /// </summary>
    private string _CurrentContent;

    private string _CurrentShow;

    /// <summary>
    /// The number of characters shown so far. TypeText raises it each step, and OnNextTalk jumps it
    /// to the end.
    /// </summary>
    private int _CurrentShowLength;

    /// <summary>
    /// True while TypeText is still typing, and it decides which branch OnNextTalk takes.
    /// </summary>
    private bool _IsShowing;

    // Whether the line on show is the talk's last, as GetNextLine told when it was taken.
    private bool _IsLastLine;

    private object FinishParam;

    public delegate void OnTalkFinishDelegate(object param);
    private event OnTalkFinishDelegate OnTalkFinishEvent;

    void OnDisable()
    {
        base.OnDisable();
        NotificationLogic notilogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
        if (notilogic != null)
        {
            notilogic.ClearNPC();
        }
    }

    void Update()
    {
    }


    public void SetFinishEvent(OnTalkFinishDelegate cb,object param)
    {
        // Earlier handlers are cleared, so only cb fires when the talk ends.
        OnTalkFinishEvent = null;
        OnTalkFinishEvent += cb;
        FinishParam = param;
    }

    public override void Show()
    {
        base.Show();
        StartCoroutine(TypeText());
    }

    /// <summary>
    /// 打印一行文字
    /// </summary>
    private void SetNewLine()
    {    
        //设置发言内容

        //得到下一行
        _CurrentShow = string.Empty;
        _CurrentShowLength = 0;

        TalkSection ts = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentTalkSection;
        if (ts != null)
        {
            TalkLineData curline;
            _IsLastLine = ts.GetNextLine(out curline);//判断有没有下一行

            StoryConfig.Role role = Singleton<StoryConfig>.Instance.GetRole(curline._RoleID);

            // When the line's role id has no role config, the player's current role is the
            // speaker, so that role's name is used.
            if (role == null)
            {
                _CurrentContent = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().name + ":" + curline._Content;
            }
            else
            {
                _CurrentContent = role._Name + ":" + curline._Content;
            }



            if (curline._EType == TalkLineData.ENUMLINEEVENT.ENUMLE_SHOWROLE)
            {
                NotificationLogic notilogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
                if (notilogic != null)
                {
                    // _Arg is converted to an int id and passed to NotificationLogic for the NPC
                    // to load.
                    notilogic.LoadNPCCharacterBehavior(System.Convert.ToInt32(curline._Arg));

                }
            }
            else if(curline._EType == TalkLineData.ENUMLINEEVENT.ENUMLE_SWITCHSCENE)
            {
                NotificationLogic notilogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
                if (notilogic != null)
                {
                    notilogic.Change2DScene(System.Convert.ToInt32(curline._Arg));

                }
            }

        }

    }


    /// <summary>
    /// 文字闪烁
    /// </summary>
    /// <returns>IEnumerator</returns>
    private IEnumerator TypeText()
    {
        SetNewLine();

        _IsShowing = true;
        // The loop runs up to and including the full length, starting from empty, so a
        // 10-character line takes 11 steps of 0.1 s each.
        while (_CurrentContent != null && _CurrentShowLength <= _CurrentContent.Length)
        {
          
            _CurrentShow = _CurrentContent.Substring(0, _CurrentShowLength);

            _CurrentShowLength++;

            _Content.text = _CurrentShow;

            yield return new WaitForSeconds(0.1f);
        }
        _IsShowing = false;
    }

    /// <summary>
    /// 下一段发言
    /// </summary>
	public void OnNextTalk()
	{
        if (!_IsShowing)
        {
            TalkSection ts = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentTalkSection;

            if (ts != null)
            {
                // After the last line the dialogue ends and fires the finish event; otherwise the
                // next line is typed.
                if (_IsLastLine)
                {
                    if (OnTalkFinishEvent != null)
                        OnTalkFinishEvent(FinishParam);
                }
                else
                {
                    StartCoroutine(TypeText());
                }
            }

        }
        else
        {
            // Jumps to the full length, so the next step prints the whole line, and the loop ends
            // after one more 0.1 s wait.
            _CurrentShowLength = _CurrentContent.Length;
        }
    }

}
