using System.Collections;
using UnityEngine;
using LuaWidget;

/// <summary>
/// The start of the game: kept across scenes, it opens the Lua layer and the network link at once,
/// and sets up the runtime data when the config archives are ready.
/// </summary>
public class AppMain : MonoSingleton<AppMain>
{
    /// <summary>
    /// Set once the config archives are unpacked and the server list is filled.
    /// </summary>
    public static bool FilePrepareReady = false;

    /// <summary>
    /// A local build: its data is made on the device, not asked of the server.
    /// </summary>
    public static bool IsLocal = false;

    /// <summary>
    /// The client version; "0" marks a build that may skip an offered update.
    /// </summary>
    public string Version = "0";

    /// <summary>
    /// Lua comes first: the link hands it the messages that no command knows. GameConnector's Awake
    /// sets up NetworkUtility and the TNet callbacks.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        ReadLua.PreLoadAllScript();
        MonoSingleton<LuaNetwork>.Instance.Init();
        gameObject.AddComponent<GameConnector>();
    }

    /// <summary>
    /// The runtime data reads the role table, which the Upgrade scene unpacks first.
    /// </summary>
    IEnumerator Start()
    {
        while (!FilePrepareReady)
        {
            yield return null;
        }
        MonoSingleton<RuntimeDataManager>.Instance.Initialize();
    }

    public string GetVersion()
    {
        return Version;
    }

    public long GetVersionTicks()
    {
        return long.Parse(Version);
    }
}
