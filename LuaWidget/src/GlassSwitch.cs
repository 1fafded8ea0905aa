/*
 * Shows or hides its own GameObject through Open and Close.
 */
using UnityEngine;

public class GlassSwitch : MonoBehaviour 
{
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
         gameObject.SetActive(false);
    }
}
