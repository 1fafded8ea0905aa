/*
 * Shows ShowObject the first time the attached UIButton is clicked, then marks GuideName as done
 * in ARGuideCache so that later Start calls disable this component before hooking the click.
 */
using UnityEngine;

public class ARGuideButton : MonoBehaviour
{
    public string GuideName;
    public GameObject ShowObject;

    private UIButton _Btn;

    // Use this for initialization
    void Start () 
    {
        if (MonoSingleton<ARGuideCache>.Instance.IsGuideDone(GuideName))
        {
            this.enabled = false;

            return;
        }

        _Btn = this.GetComponent<UIButton>();
        if (_Btn != null)
        {
            EventDelegate.Add(_Btn.onClick, OnBtnClick);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

     void OnBtnClick()
     {
         if (ShowObject != null)
         {
             ShowObject.SetActive(true);
         }
         
         if (_Btn != null)
         {
             // The handler unhooks itself, so a second click does nothing more.
             EventDelegate.Remove(_Btn.onClick, OnBtnClick);
         }

         MonoSingleton<ARGuideCache>.Instance.GuideDone(GuideName);
     }
}
