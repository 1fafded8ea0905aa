/*
 * Hides its own GameObject when the UIButton on that object is clicked; without a UIButton nothing
 * is hooked.
 */
using UnityEngine;

public class ARGuideCloseSelf : MonoBehaviour
{
    // Use this for initialization
    void Start () 
    {
        _Btn = this.GetComponent<UIButton>();
        if (_Btn != null)
        {
            EventDelegate.Add(_Btn.onClick, OnBtnClick);
        } 
    }

    void OnBtnClick()
    {
        this.gameObject.SetActive(false);
    }

    private UIButton _Btn;
}
