using System.IO;
using UnityEngine;

/// <summary>
/// Paths of the unpacked zips on the device (all under persistentDataPath/Zip/: Config/&lt;zip&gt;/,
/// IndexPkg/indexpkg/, Star/&lt;star&gt;/&lt;package&gt;/), of the bundled zips in StreamingAssets/Zip/,
/// and the server addresses that GameNetMgr sets after login. A version file is version.xml in
/// the folder of its zips, on the device and on the server alike. Before login the HTTP address is
/// the one StreamingAssets/url.txt names (read by UpgradeUI).
/// </summary>
public static class AssetBundlePlatformPathManager
{
    public static string m_HttpServerIP = string.Empty;
    public static string m_HttpVideoPackageAddr = string.Empty;
    public static string _UploadUrl = string.Empty;
    public static string _VideoUploadUrl = string.Empty;

    private static string SaveRoot
    {
        get { return Application.persistentDataPath + "/Zip/"; }
    }

    public static string GetFullSaveZipPathOnDevice(string name)
    {
        return SaveRoot + name;
    }

    public static string GetFullSaveZipConfigPathOnDevice(string zipName)
    {
        return SaveRoot + "Config/" + zipName;
    }

    public static string GetFullSaveZipIndexPkgPathOnDevice()
    {
        return SaveRoot + "IndexPkg/indexpkg/";
    }

    public static string GetFullSaveZipStarPathOnDevice(string relativePath)
    {
        return SaveRoot + "Star/" + relativePath;
    }

    public static string GetZipConfigVersionFilePathOnDevice()
    {
        return SaveRoot + "Config/version.xml";
    }

    public static string GetZipIndexPkgVersionFilePathOnDevice()
    {
        return SaveRoot + "IndexPkg/version.xml";
    }

    public static string GetZipStarVersionFilePathOnDevice(string starName)
    {
        return SaveRoot + "Star/" + starName + "/version.xml";
    }

    public static string GetStarIconPath()
    {
        return SaveRoot + "StarIcon/";
    }

    /// <summary>
    /// A URL for WWW: on Android streamingAssetsPath is already one.
    /// </summary>
    public static string GetLocalStreamingAssetZip()
    {
        string prefix = Application.platform == RuntimePlatform.Android ? string.Empty : "file://";
        return prefix + Application.streamingAssetsPath + "/Zip/";
    }

    /// <summary>
    /// url.txt in StreamingAssets: the HTTP address (a URL ending in '/') of the checks before login.
    /// </summary>
    public static string GetLocalStreamingAssetHttpServerFile()
    {
        string prefix = Application.platform == RuntimePlatform.Android ? string.Empty : "file://";
        return prefix + Application.streamingAssetsPath + "/url.txt";
    }

    public static string GetLocalStreammingAssetConfigVersionFilePath()
    {
        return GetLocalStreamingAssetZip() + "Config/version.xml";
    }

    public static string GetDownloadingHttpZipConfigURL()
    {
        return m_HttpServerIP + "Zip/Config/";
    }

    public static string GetHttpConfigVersionFilePath()
    {
        return GetDownloadingHttpZipConfigURL() + "version.xml";
    }

    public static string GetDownloadingHttpZipIndexPkgURL()
    {
        return m_HttpServerIP + "Zip/IndexPkg/";
    }

    public static string GetHttpIndexPkgVersionFilePath()
    {
        return GetDownloadingHttpZipIndexPkgURL() + "version.xml";
    }

    public static string GetHttpStarVersionFilePath(string starName)
    {
        return m_HttpServerIP + "Zip/Star/" + starName + "/version.xml";
    }

    public static string GetOnlyFileName(string path)
    {
        return path.Substring(path.LastIndexOf('/') + 1);
    }

    /// <summary>
    /// The cache is the downloaded star packages; they are fetched again when next used.
    /// </summary>
    public static void CleanCache()
    {
        if (Directory.Exists(GetFullSaveZipStarPathOnDevice(string.Empty)))
        {
            Directory.Delete(GetFullSaveZipStarPathOnDevice(string.Empty), true);
        }
    }

    /// <summary>
    /// Size of the cache in megabytes, e.g. "1.50MB".
    /// </summary>
    public static string ConverCacheFileSize()
    {
        long size = 0;
        if (Directory.Exists(GetFullSaveZipStarPathOnDevice(string.Empty)))
        {
            foreach (string file in Directory.GetFiles(GetFullSaveZipStarPathOnDevice(string.Empty), "*", SearchOption.AllDirectories))
            {
                size += new FileInfo(file).Length;
            }
        }
        return (size / 1048576f).ToString("0.00") + "MB";
    }
}
