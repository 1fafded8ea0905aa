/*
 * Upgrade screen whose network-entry handler switches the game into network mode, records the user
 * type and opens the login frame.
 */
using UnityEngine;
using System.Collections;

public class ARUpgradeUI : UIBase
{

    // Use this for initialization
    IEnumerator Start()
    {

        yield return 0;
    }
    void OnSetProgress(float t)
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets user type 0 for a public entry and 3 otherwise, before the "LoginFrame" frame is shown.
    /// </summary>
    public void OnNetEnter(bool isPublic = true)
    {
        GameStateController.Instance.IsNetWorkMode = true;
        if (isPublic)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._CurrentUserType = 0;
        }
        else
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._CurrentUserType = 3;
        }
        mFrameCollection.Show("LoginFrame", null);
    }
}
