/*
 * Shows a frame rate label, averaged over real-time windows of updateInterval seconds.
 */
using UnityEngine;

public class ShowFps : MonoBehaviour
{
    // It calculates frames/second over each updateInterval.
    public float updateInterval = 0.5f;

    private double lastInterval;
    private int frames = 0;
    private float fps;

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void OnGUI()
    {
        // An alpha of 0.1 draws the label nearly transparent.
        GUI.color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        GUILayout.Label(fps.ToString("f2"));
    }

    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            // Example: 30 frames over 0.5 real seconds gives 60. Real time ignores Time.timeScale.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
