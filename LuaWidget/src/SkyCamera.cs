/*
 * Keeps the assigned Sky at this camera's position. OnEnable disables the script when no Sky is
 * set, and OnPreCull moves the Sky before each cull.
 */
using UnityEngine;

public class SkyCamera : MonoBehaviour
{
    public Sky sky;

    protected void OnEnable()
    {
        if (!sky)
        {
            Debug.LogError("Sky instance reference not set. Disabling script.");
            enabled = false;
            return;
        }
    }

    protected void OnPreCull()
    {
        sky.transform.position = transform.position;
    }
}
