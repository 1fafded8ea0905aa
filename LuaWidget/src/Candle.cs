/*
 * Checks each frame how far the current camera is from this candle, and stops the flame particles
 * when the camera is closer than DistBlowout.
 */
using UnityEngine;

/// <summary>
/// 蠟燭右下的小蠟燭
/// </summary>
public class Candle : MonoBehaviour
{
    ParticleSystem fire;
    public float DistBlowout = 10;
    // Use this for initialization
    void Start()
    {
        fire = GetComponentInChildren<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        var mCurrentCamera = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
        if (mCurrentCamera != null)
        {
            float dist = Vector3.Distance(gameObject.transform.position, mCurrentCamera.transform.position);
            // With the default of 10, a camera 8 units away stops the flame. BlowOut keeps being
            // called each frame while the camera stays close.
            if (dist < DistBlowout)
            {
                BlowOut();
            }
        }
    }

    /// <summary>
    /// Restarts the flame; Update stops it again if the camera is still within range.
    /// </summary>
    public void Lit()
    {
        fire.Play();
    }

    public void BlowOut()
    {
        fire.Stop();
    }
}
