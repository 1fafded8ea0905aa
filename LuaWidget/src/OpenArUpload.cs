/*
 * Makes the attached button switch to the AR upload scene. Before switching it records the linked
 * bag item's order in the static order field, which stays readable after the scene change.
 */
using UnityEngine;

public class OpenArUpload : MonoBehaviour
{
    public ARBagItem item;

    public static int order = 0;

    // Use this for initialization
    void Start()
    {
        UIButton btn = GetComponent<UIButton>();
        EventDelegate.Add(btn.onClick, OpenPanle);
    }

    void OpenPanle()
    {
        // Without an item, order keeps its previous value, starting at 0.
        if(item != null)
        {
            order = item.GetOrder();
        }

        GameStateController.Instance.SwitchToARUploadScene();
    }
}
