/*
 * Loads bundles stored under the "theater/" prefix through the base loader and AssetBundleManager.
 * It also keeps a record of bundle hashes in ARSceneLoaded.xml under persistentDataPath. The
 * dictionary mirrors that file: LoadHashXml merges the file into it, WrtieXml updates both, and
 * RemoveHashXml deletes both. Both hash getters return a default Hash128 when no value is known,
 * so a server hash and a stored hash can be compared directly.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using AllStarProto;
using Google.ProtocolBuffers;
using ProtoBuf;

/// <summary>
/// 更新AR场景bundle加载
/// </summary>
public class TheaterLoader : BaseLoader<TheaterLoader> 
{
    public string assetBundleFolder = "theater/";
    /// <summary>
    /// The keys are the names exactly as passed to WrtieXml, without the folder prefix.
    /// </summary>
    Dictionary<string, Hash128> _BundleHashDict = new Dictionary<string, Hash128>();
    /// <summary>
    /// The tick identifies this load, so StopLoad can later cancel it with the same value.
    /// </summary>
    public IEnumerator StartLoad(string bundleName,string assetName,long tick, OnLoadedDelegate callback, object callbackparam = null) {
        yield return StartCoroutine(IELoad(GetFullBundleName(bundleName), assetName, callback, callbackparam, true, tick));
        yield break;
    }

    public void StopLoad(long tick)
    {
        CancelIELoad(tick);
    }

    public void UnloadAssetBundle(string bundleName)
    {
        MonoSingleton<AssetBundleManager>.Instance.UnloadAssetBundle(GetFullBundleName(bundleName), true);
    }

    public float GetLoadingProgress(string bundle)
    {
        return MonoSingleton<AssetBundleManager>.Instance.GetDownloadingWWWProgress(GetFullBundleName(bundle));
    }

    public Hash128 GetBundleHashFromServer(string bundle)
    {
        // A default Hash128 is returned until the manifest has been loaded.
        if (null != MonoSingleton<AssetBundleManager>.Instance.AssetBundleManifestObject)
        {
            return MonoSingleton<AssetBundleManager>.Instance.AssetBundleManifestObject.GetAssetBundleHash(GetFullBundleName(bundle));
        }

        return new Hash128();
    }

    /// <summary>
    /// For example, "stage1" becomes "theater/stage1".
    /// </summary>
    string GetFullBundleName(string bundleName)
    {
        return assetBundleFolder + bundleName;
    }

    public void LoadHashXml()
    {
        XmlDocument xmlDoc = new XmlDocument();
        // With a null resolver, external resources referenced by the document are not fetched
        // while loading.
        xmlDoc.XmlResolver = null;
        string fullfilename = string.Format("{0}/ARSceneLoaded.xml", Application.persistentDataPath);
        if (File.Exists(fullfilename))
        {
            xmlDoc.Load(fullfilename);
            XmlNode root = xmlDoc.SelectSingleNode("scenesRoot");
            XmlNodeList xmlList = root.ChildNodes;
            // Existing dictionary entries are not cleared first, and a later element with a
            // duplicate Name overwrites the earlier one.
            foreach (XmlNode n in xmlList)
            {
                XmlElement e = (XmlElement)n;
                string name = e.GetAttribute("Name");
                Hash128 hash = Hash128.Parse(e.GetAttribute("Hash"));
                _BundleHashDict[name] = hash;
            }
        }

    }

    /// <summary>
    /// The dictionary is cleared only when the file existed.
    /// </summary>
    public void RemoveHashXml()
    {
        string fullfilename = string.Format("{0}/ARSceneLoaded.xml", Application.persistentDataPath);
        if (File.Exists(fullfilename))
        {
            File.Delete(fullfilename);
            _BundleHashDict.Clear();
        }
    }

    public Hash128 GetBundleHashFromXml(string bundleName)
    {
        if (_BundleHashDict.ContainsKey(bundleName))
        {
            return _BundleHashDict[bundleName];
        }

        return new Hash128();
    }


    /// <summary>
    /// Creates the file with one Scene element, or updates the first element whose Name matches, or
    /// appends a new element. The dictionary is updated and the whole document is rewritten on
    /// every call.
    /// </summary>
    public void WrtieXml(string bundleName, Hash128 hash)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        string fullfilename = string.Format("{0}/ARSceneLoaded.xml", Application.persistentDataPath);

        if (!File.Exists(fullfilename))
        {
            XmlElement xmlRoot = xmlDoc.CreateElement("scenesRoot");
            xmlDoc.AppendChild(xmlRoot);

            XmlElement node = xmlDoc.CreateElement("Scene");
            xmlRoot.AppendChild(node);

            node.SetAttribute("Name", bundleName);
            node.SetAttribute("Hash", hash.ToString());
        }
        else
        {
            xmlDoc.Load(fullfilename);
            XmlNode root = xmlDoc.SelectSingleNode("scenesRoot");

            bool bFind = false;

            XmlNodeList xmlList = root.ChildNodes;
            foreach (XmlNode n in xmlList)
            {
                XmlElement e = (XmlElement)n;
                string name = e.GetAttribute("Name");
                if (name == bundleName)
                {
                    e.SetAttribute("Hash", hash.ToString());

                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                XmlElement node = xmlDoc.CreateElement("Scene");
                root.AppendChild(node);

                node.SetAttribute("Name", bundleName);
                node.SetAttribute("Hash", hash.ToString());
            }

        }

        _BundleHashDict[bundleName] = hash;
        xmlDoc.Save(fullfilename);
    }

}
