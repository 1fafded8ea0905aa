using metaio;
using UnityEngine;

/// <summary>
/// Gives the AR scenes the metaio SDK object of the running scene (null if there is none) and
/// switches the rendering of its cameras on or off.
/// </summary>
public class metaioSDKMgr : MonoSingleton<metaioSDKMgr>
{
    private metaioSDK _SDK;

    public metaioSDK GetSDK()
    {
        if (_SDK == null)
        {
            _SDK = FindObjectOfType<metaioSDK>();
        }
        return _SDK;
    }

    public void SetRenderable(bool renderable)
    {
        if (GetSDK() != null)
        {
            foreach (Camera c in _SDK.GetComponentsInChildren<Camera>(true))
            {
                c.enabled = renderable;
            }
        }
    }
}
