/*
 * Counts down three seconds once StartCountDown enables the component, then disables itself;
 * StopCountDown ends it early, and Start disables it so it idles until started.
 */
using UnityEngine;

public class PacketGuard : MonoBehaviour
{
    public GameConnector connect;

    public float watchTime = 3f;

    void Start()
    {
        enabled = false;
    }

    public void StartCountDown()
    {
        watchTime = 3f;
        enabled = true;
    }

    public void StopCountDown()
    {
        enabled = false;
    }

    void Update()
    {
        if(watchTime > 0)
        {
            watchTime -= Time.deltaTime;    
        }
        else
        {
            StopCountDown();
        }
    }
}
