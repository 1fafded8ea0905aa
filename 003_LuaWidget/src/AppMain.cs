using UnityEngine;

/// <summary>
/// The start of the game: kept across scenes, it sets up the runtime data and the other
/// managers before the first screen needs them.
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

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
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
