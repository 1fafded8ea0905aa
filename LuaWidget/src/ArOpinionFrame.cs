/*
 * Feedback frame. Missing widget references are found by child path. Send posts the feedback and
 * contact text through a network command. Close returns to the "Main" frame.
 */
using System;
using UnityEngine;
using System.Text;

public class ArOpinionFrame : UIFrameWithScrollView {

	public UIButton _BtnSend;
	public UIButton _BtnClose;
	public UIInput _InputFeedback;
	public UIInput _InputContact;

	// Use this for initialization
	void Start () {
        
        base.Start();
        
        WidgetInit();
        
        EventInit();
	}
       
    void WidgetInit()
    {
        // The Unity bool conversion is false for both null and destroyed objects, so either case
        // triggers the lookup.
        if(!_BtnSend)
        {
            _BtnSend = transform.FindChild("Upload-BT").GetComponent<UIButton>();
        }
        if(!_BtnClose)
        {
            _BtnClose = transform.FindChild("Back-BT").GetComponent<UIButton>(); 
        }
        if(!_InputFeedback)
        {
            _InputFeedback = transform.FindChild("OpinionInput-Bg/Input").GetComponent<UIInput>();
        }
        if(!_InputContact)
        {
            _InputContact = transform.FindChild("Contact-Bg/Input").GetComponent<UIInput>();
        }
    }

    void EventInit()
    {
        _BtnSend.onClick.Add(new EventDelegate(() =>
        {
            // Empty feedback shows a prompt and sends nothing; the contact field may be empty.
            if (_InputFeedback.value.Length <= 0)
            {
				MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("INPUT_FEEDBACK"), 2.0f);
                return;
            }

            var cmd = Singleton<NetworkUtility>.Instance.GetCmd<NofityFeedbackCmd>();
            cmd.Send(_InputFeedback.value, _InputContact.value,
                (rsp, code) =>
                {
                    // Only code 0 counts as success and clears both inputs. Any other code shows
                    // the generic error and keeps the text for a retry.
                    if (code == 0)
                    {
                        _InputFeedback.value = String.Empty;
                        _InputContact.value = String.Empty;
						MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("SEND_SUCCESS"), 2.0f);
                    }
                    else
					MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("UNKNOW_ERROR"), 2.0f);
                });
        }));

        _BtnClose.onClick.Add(new EventDelegate(() =>
        {
            var ui = GameStateController.Instance.GetCurrentUI<ArSetupUi>();
            ui.GetFrameCollection().Show("Main");
        }));
    }
}
