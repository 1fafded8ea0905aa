/*
 * Stores a per-name guide completion flag in PlayerPrefs under a "Guide_" prefix; a missing key
 * reads as not done.
 */
using UnityEngine;

public class ARGuideCache : MonoSingleton<ARGuideCache> {

    public void GuideDone(string name)
    {
        PlayerPrefs.SetInt("Guide_" + name, 1);
        PlayerPrefs.Save();
    }

    public bool IsGuideDone(string name)
    {
        int done = PlayerPrefs.GetInt("Guide_" + name, 0);
        if(done == 1)
        {
            return true;
        }

        return false;
    }
}
