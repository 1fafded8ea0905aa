/*
 * On start, shows the waiting panel and hides the picture, each only when assigned.
 */
using UnityEngine;

public class ShareGifPanel : MonoBehaviour
{
    public GameObject _WatitingPanle;
    public GameObject _Pic;

    private void Start()
    {
        if(_WatitingPanle != null)
        {
            _WatitingPanle.SetActive(true);
        }

        if(_Pic != null)
        {
            _Pic.SetActive(false);
        }
    }
}
