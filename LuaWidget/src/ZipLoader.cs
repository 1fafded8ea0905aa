/*
 * Downloads, unpacks and version-checks zipped config and index-package data, and extracts files
 * from asset bundles to device storage. The version checks fetch a remote version list and compare
 * each file's MD5 with the local list through ZipVersionHelper. They download only the zips that
 * changed, unpack them with DoingUnzip, and on failure fall back to unpacking the config zips
 * shipped in StreamingAssets. DoingUnzip first measures the archive with GetDecompressedFileSize,
 * then streams each entry to disk, skipping entries whose path resolves outside the target
 * directory.
 */
using AllStarProto;
using Google.ProtocolBuffers;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ZipLoader : BaseLoader<ZipLoader> {
    public delegate void ZipDownloadFinishDelegate(object zipdata);

    public delegate void ZipDownloadStepDelegate(float progress);

    /// <summary>
    /// DoingUnzip sets this from its param on both failure and success; it is null when param is
    /// not an sAllStarArZip.
    /// </summary>
    public sAllStarArZip zipData;

    /// <summary>
    /// Reads the whole file at the device zip path into memory in a single Read call. FileMode.Open
    /// throws if the file is missing.
    /// </summary>
    public byte[] LoadTextBytesInZip(string name) {
        string path = AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice(name);
        FileStream fs = new FileStream(path, FileMode.Open);
        byte[] bytes = new byte[fs.Length];
        fs.Read(bytes, 0, (int)fs.Length);
        fs.Close();
        return bytes;
    }

    /// <summary>
    /// Unpacks every Config zip listed in the shipped version list into its save directory, then
    /// writes that list as the local version file, so the next check compares against these MD5s.
    /// </summary>
    IEnumerator CopyFromStreammingAssetFirstTime() {
        string versionxmlsavePath = AssetBundlePlatformPathManager.GetZipConfigVersionFilePathOnDevice();
        ATrace.Log("Copy First" + versionxmlsavePath);
        string full = AssetBundlePlatformPathManager.GetLocalStreammingAssetConfigVersionFilePath();
        ZipVersionHelper newVerXml = new ZipVersionHelper();
        ATrace.Log("Copy First f" + full);
        WWW w = new WWW(full);
        while (!w.isDone) yield return 0;
        newVerXml.LoadVersionXmlString(w.text);
        foreach (KeyValuePair<string, string> kv in newVerXml.fileMd5Dic) {
            // Each key is a file name from the version list; for example, the key "a.zip" loads
            // the Config/a.zip from StreamingAssets.
            string fullloadname = AssetBundlePlatformPathManager.GetLocalStreamingAssetZip() + "Config/" + kv.Key;
            string savepath = AssetBundlePlatformPathManager.GetFullSaveZipConfigPathOnDevice(kv.Key) + "/";
            WWW www = new WWW(fullloadname);
            while (!www.isDone) yield return 0;
            ATrace.Log("Copy First fl" + fullloadname);
            ATrace.Log("Copy First fls" + savepath);
            if (!Directory.Exists(savepath)) {
                Directory.CreateDirectory(savepath);
            }
            yield return StartCoroutine(DoingUnzip(savepath, www.bytes, null, null));
        }
        newVerXml.GenVersionXml(versionxmlsavePath);
        ATrace.Log("Copy First OK");
    }
    /// <summary>
    /// The callback reports only the download progress of the version list, from 0 to 1, not of the
    /// zips that follow.
    /// </summary>
    public IEnumerator CheckConfigZipVersion(ZipDownloadStepDelegate cb) {
        yield return new WaitForEndOfFrame();
        string savePath = AssetBundlePlatformPathManager.GetZipConfigVersionFilePathOnDevice();
        string full = string.Empty;
        bool hasError = false;
        full = AssetBundlePlatformPathManager.GetHttpConfigVersionFilePath();
        ZipVersionHelper newVerXml = new ZipVersionHelper();
        WWW w = new WWW(full);
        while (!w.isDone) {
            // An error seen while polling is recorded, but the loop still waits until isDone.
            if (w.error != null) {
                ATrace.Log("Zip Loader Xml Proto Config Update From Server Error!");
                hasError = true;
            }
            if (cb != null) {
                cb(w.progress);
            }
            yield return 0;
        }
        if (w.error != null) {
            ATrace.Log("Zip Loader Xml Proto Config Update From Server Error! --" + w.error);
            hasError = true;
        }
        if (!hasError) {
            newVerXml.LoadVersionXmlString(w.text);
            ZipVersionHelper oldVerXml = new ZipVersionHelper();
            oldVerXml.LoadVersionXml(savePath);
            // A file is downloaded when its MD5 differs or it is absent locally, since GetFileMd5
            // then returns an empty string.
            foreach (KeyValuePair<string, string> kv in newVerXml.fileMd5Dic) {
                string oldmd5 = oldVerXml.GetFileMd5(kv.Key);
                if (oldmd5 == kv.Value) {
                    //skip
                }
                else {
                    //load
                    string fullloadname = AssetBundlePlatformPathManager.GetDownloadingHttpZipConfigURL() + kv.Key;
                    string savepath = AssetBundlePlatformPathManager.GetFullSaveZipConfigPathOnDevice(kv.Key) + "/";
                    WWW www = new WWW(fullloadname);
                    while (!www.isDone) yield return 0;
                    if (www.error != null) {
                        hasError = true;
                        break;
                    }
                    bool unzipOk = false;
                    // unzipOk becomes true only if DoingUnzip reaches its callback; its early
                    // return on a failed size pass leaves the flag false.
                    yield return StartCoroutine(DoingUnzip(savepath, www.bytes, delegate(object o) { unzipOk = true; }, null));
                    if (!unzipOk) {
                        hasError = true;
                        break;
                    }
                }
            }
            // The new list is saved even when the loop broke on an error. The fallback below then
            // rewrites this same path from the shipped list.
            newVerXml.GenVersionXml(savePath);
        }
        if (hasError) {
            ATrace.Log("Config Load Fail From Sever,Copy From Local");
            yield return StartCoroutine(CopyFromStreammingAssetFirstTime());
        }
    }
    /// <summary>
    /// Follows the same steps as the config check, but every changed zip is unpacked into one
    /// index-package directory, and the new list is saved only when nothing failed.
    /// </summary>
    public IEnumerator CheckIndexPkgZipVersion(ZipDownloadStepDelegate cb) {
        yield return new WaitForEndOfFrame();
        string savePath = AssetBundlePlatformPathManager.GetZipIndexPkgVersionFilePathOnDevice();
        bool hasError = false;
        string full = AssetBundlePlatformPathManager.GetHttpIndexPkgVersionFilePath();
        ZipVersionHelper newVerXml = new ZipVersionHelper();
        WWW w = new WWW(full);
        while (!w.isDone) {
            if (w.error != null) {
                ATrace.Log("Zip Loader Xml Proto Config Update From Server Error!");
                hasError = true;
            }
            if (cb != null) {
                cb(w.progress);
            }
            yield return 0;
        }
        if (w.error != null) {
            ATrace.Log("Zip Loader Xml Proto Config Update From Server Error! --" + w.error);
            hasError = true;
        }
        if (!hasError) {
            newVerXml.LoadVersionXmlString(w.text);
            ZipVersionHelper oldVerXml = new ZipVersionHelper();
            oldVerXml.LoadVersionXml(savePath);
            foreach (KeyValuePair<string, string> kv in newVerXml.fileMd5Dic) {
                string oldmd5 = oldVerXml.GetFileMd5(kv.Key);
                if (oldmd5 == kv.Value) {
                    //skip
                }
                else {
                    //load
                    string fullloadname = AssetBundlePlatformPathManager.GetDownloadingHttpZipIndexPkgURL() + kv.Key;
                    string savepath = AssetBundlePlatformPathManager.GetFullSaveZipIndexPkgPathOnDevice();
                    WWW www = new WWW(fullloadname);
                    while (!www.isDone) yield return 0;
                    if (www.error != null) {
                        hasError = true;
                        break;
                    }
                    bool unzipOk = false;
                    yield return StartCoroutine(DoingUnzip(savepath, www.bytes, delegate(object o) { unzipOk = true; }, null));
                    if (!unzipOk) {
                        hasError = true;
                        break;
                    }
                }
            }
            if (!hasError) {
                newVerXml.GenVersionXml(savePath);
            }
        }
        if (hasError) {
            ATrace.Log("Config Load Fail From Sever,Copy From Local");
            yield return StartCoroutine(CopyFromStreammingAssetFirstTime());
        }
    }

    public IEnumerator UnzipLocalAll(ZipDownloadStepDelegate cb) {
        yield break;
    }

    /// <summary>
    /// Unpacks the shipped zip only when the target directory does not exist yet, so an existing
    /// directory is never refreshed. For example, star "s1" with package "p" reads Star/s1/p.zip
    /// into the save path for "s1/p/".
    /// </summary>
    public IEnumerator UnzipStarLocal(string starname, string package, ZipDownloadStepDelegate cb) {
        yield return new WaitForEndOfFrame();
        string savePath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(starname + "/" + package + "/");
        if (!Directory.Exists(savePath)) {
            string fullloadname = AssetBundlePlatformPathManager.GetLocalStreamingAssetZip() + "Star/" + starname + "/" + package + ".zip";
            WWW w = new WWW(fullloadname);
            while (!w.isDone) yield return 0;
            yield return StartCoroutine(DoingUnzip(savePath, w.bytes, null, null));
        }
        yield return 0;
    }

    /// <summary>
    /// Sums the uncompressed Size of the file entries. It returns -1 if the first entry cannot be
    /// read, if a later read throws, or if more than 1000 entries are processed.
    /// </summary>
    long GetDecompressedFileSize(byte[] bytes) {
        long totlesize = 0;
        ZipInputStream s = null;
        s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(new MemoryStream(bytes));
        s.Password = "ZIP_PASSWORD_PLACEHOLDER";
        ZipEntry theEntry = null;
        try {
            theEntry = s.GetNextEntry();
        }
        catch (Exception) {
            string hintstr = Singleton<ASLocalization>.Instance.GetString("ZIPLOAD_DECOMPRESS_ERROR");
            MonoSingleton<UIMessage>.Instance.Show(hintstr, 2f);
        }
        if (theEntry == null) {
            return (-1);
        }
        int i = 0;
        do {
            string fileName = Path.GetFileName(theEntry.Name);
            if (theEntry.IsFile) {
                totlesize += theEntry.Size;
            }
            else {
            }
            try {
                theEntry = s.GetNextEntry();
            }
            catch (Exception) {
                return (-1);
            }
            i++;
            // With 1000 entries, i ends at 1000 and the sum is returned. With 1001 entries, i
            // reaches 1001 and the result is -1.
            if (i > 1000) {
                return (-1);
            }
        } while (theEntry != null);
        s.Close();
        return totlesize;
    }


    /// <summary>
    /// Expects bytes to hold a zip archive. If the size pass fails, it shows a message, sends a
    /// failure statistic and returns without calling cb. On success it calls cb(param) and then
    /// sends a success statistic.
    /// </summary>
    public IEnumerator DoingUnzip(string directoryPath, byte[] bytes, ZipDownloadFinishDelegate cb, object param) {
        int mStaUnzipPercent = 0;
        long mCurrentDecompressedSize = 0;
        bool mStaForceToQuit = false;
        long decompressedSize = GetDecompressedFileSize(bytes);
        if (decompressedSize == (-1)) {
            zipData = param as sAllStarArZip;
            string hintstr = Singleton<ASLocalization>.Instance.GetString("ZIPLOAD_DECOMPRESS_ERROR");
            MonoSingleton<UIMessage>.Instance.Show(hintstr, 2f);
            StatisticalDataHelp.SendDownLoadInfoToServer(param, true, false);
            yield break;
        }
        mCurrentDecompressedSize = decompressedSize;

        if (!Directory.Exists(directoryPath)) {
            Directory.CreateDirectory(directoryPath);
        }
        ZipEntry theEntry = null;
        // The buffer is 2048 * 500 = 1,024,000 bytes and is reused for every entry.
        int rate = 500;
        int size = 2048 * rate;
        byte[] data = new byte[size];
        long writeBytes = 0;
        ZipInputStream s = null;
        s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(new MemoryStream(bytes));
        s.Password = "ZIP_PASSWORD_PLACEHOLDER";
        // The loop below reads the first entry before checking for null, so this entry must exist;
        // the size pass above already failed with -1 when it could not be read.
        theEntry = s.GetNextEntry();

        do {
            string fileName = Path.GetFileName(theEntry.Name);
            // Each entry path is resolved against the target directory. An entry such as
            // "../x.txt" resolves outside it and is logged and skipped.
            if (!IsInsideDirectory(directoryPath, directoryPath + theEntry.Name)) {
                ATrace.Log("Zip entry outside target directory skipped: " + theEntry.Name);
            }
            else if (!string.IsNullOrEmpty(fileName)) {
                string fileDir = Path.GetDirectoryName(directoryPath + theEntry.Name);
                if (!string.IsNullOrEmpty(fileDir) && !Directory.Exists(fileDir)) {
                    Directory.CreateDirectory(fileDir);
                }
                FileStream streamWriter = File.Create(directoryPath + theEntry.Name);

                // Read returns only the current entry's data and returns 0 at its end, which ends
                // this copy loop.
                while (true) {
                    if (mStaForceToQuit) {
                        break;
                    }
                    size = s.Read(data, 0, data.Length);
                    if (size > 0) {
                        writeBytes += size;
                        // This percent is computed against the total from the size pass; for
                        // example, 512,000 of 1,024,000 bytes written gives 50.
                        mStaUnzipPercent = (int)((double)writeBytes / (double)decompressedSize * 100);
                        streamWriter.Write(data, 0, size);
                    }
                    else {
                        break;
                    }
                }
                streamWriter.Close();

            }
            else {
                string dir = directoryPath + theEntry.Name;
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }
            }
            // The entry loop contains no yield, so the whole archive is written within a single
            // frame.
            theEntry = s.GetNextEntry();
        } while (theEntry != null);
        s.Close();
        if (cb != null) {
            cb.Invoke(param);
        }
        zipData = param as sAllStarArZip;
        StatisticalDataHelp.SendDownLoadInfoToServer(param, true, true);
    }

    /// <summary>
    /// Both paths are made absolute, and the base is given a trailing separator so that "/data/a"
    /// does not match "/data/ab/x". The check is an ordinal prefix test, and an empty directory
    /// means the current directory.
    /// </summary>
    private static bool IsInsideDirectory(string directoryPath, string entryPath) {
        string basePath = Path.GetFullPath(string.IsNullOrEmpty(directoryPath) ? "." : directoryPath);
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString())) {
            basePath += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(entryPath);
        return fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }

    /// <summary>
    /// An empty name starts nothing. Otherwise the bundle is loaded, and the files are written by
    /// OnExtractARBundle.
    /// </summary>
    public void StartExtract(string fullbundlename) {
        if (fullbundlename != string.Empty) {
            StartCoroutine(IELoadBundle(fullbundlename, OnExtractARBundle, fullbundlename, false));
        }
    }

    /// <summary>
    /// Waits until the manager is ready, loads the bundle over HTTP, calls the callback with a null
    /// object and the param, then unloads the bundle. Any work on the bundle must therefore finish
    /// inside the callback.
    /// </summary>
    IEnumerator IELoadBundle(string fullbundlename, OnLoadedDelegate callback, object param, bool bAdditive) {
        while (!MonoSingleton<AssetBundleManager>.Instance.isReady) {
            yield return null;
        }
        yield return StartCoroutine(MonoSingleton<AssetBundleManager>.Instance.StartLoadBundleFromHttp(fullbundlename, true));
        if (callback != null) {
            callback(null, param);
        }
        MonoSingleton<AssetBundleManager>.Instance.UnloadAssetBundle(fullbundlename, true);
        yield break;
    }

    /// <summary>
    /// Writes each .jpg texture re-encoded as JPG and each .xml text asset as raw bytes; other
    /// assets are skipped. Files are saved by file name alone, so equal names from different
    /// folders overwrite one another.
    /// </summary>
    void OnExtractARBundle(object objloaded, object param) {
        string bundlename = param as string;
        string loadedname = string.Empty;
        LoadedAssetBundle loadedBundle = MonoSingleton<AssetBundleManager>.Instance.GetLoadedAssetBundle(bundlename, out loadedname);
        string[] allassetpath = loadedBundle.m_AssetBundle.GetAllAssetNames();
        foreach (string assetname in allassetpath) {
            UnityEngine.Object guiObject = loadedBundle.m_AssetBundle.LoadAsset(assetname);
            byte[] bytes = null;
            if (assetname.EndsWith(".jpg")) {
                Texture2D png = guiObject as Texture2D;
                Texture2D newtex = png;
                // The pixels are copied into a new RGB24 texture before encoding, so any alpha
                // channel is dropped from the JPG.
                Texture2D t = new Texture2D(newtex.width, newtex.height, TextureFormat.RGB24, false);
                t.SetPixels(0, 0, newtex.width, newtex.height, newtex.GetPixels());
                t.Apply();
                bytes = t.EncodeToJPG();
            }
            else if (assetname.EndsWith(".xml")) {
                TextAsset ta = guiObject as TextAsset;
                bytes = ta.bytes;
            }
            else {
                continue;
            }
            string justfilename = AssetBundlePlatformPathManager.GetOnlyFileName(assetname);
            string savepath = AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice(justfilename);
            // Takes the text before the last '/'; for example, ".../zip/a.jpg" gives ".../zip".
            string directory = savepath.Substring(0, savepath.LastIndexOf('/'));

            if (!Directory.Exists(directory)) {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllBytes(savepath, bytes);
        }
    }

    public IEnumerator StartLoadWWWObject(string relativepath, OnLoadedDelegate callback, object param = null) {
        yield return new WaitForEndOfFrame();
        string url = "file:///" + relativepath;
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null) {
            if (callback != null) {
                callback(null, param);
            }
            yield break;
        }
        if (www.size > 0) {
            if (callback != null) {
                callback(www, param);
            }
        }
    }

}
