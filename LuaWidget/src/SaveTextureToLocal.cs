/*
 * Keeps a folder of saved JPG images under the app's persistent data path, with a filelist.xml in
 * the same folder listing the saved names. SaveTexture writes an image and adds its name to the
 * list. LoadTextures reads every listed image back as JPG bytes, and RemoveTexture deletes an
 * image and its list entry. SaveTexture and LoadTextures are coroutines, so they must be run with
 * StartCoroutine.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class SaveTextureToLocal : MonoSingleton<SaveTextureToLocal> {
	
    /// <summary>
    /// Default folder name under persistentDataPath, used by the reaction node that saves textures.
    /// </summary>
    public static string _SaveDiscountPath = "DoSaveTextureDefault";

    public IEnumerator SaveTexture(string path, string file, Texture2D tex)
    {
        // Delays the encoding until the end of the current frame, after rendering.
        yield return new WaitForEndOfFrame();

        byte[] imagebytes = tex.EncodeToJPG();
        // For example path "P" and file "a" give persistentDataPath/P/a.jpg; an existing file with
        // that name is overwritten.
        string pngfilename = string.Format("{0}/{1}/{2}.jpg", Application.persistentDataPath, path, file);
        if (!Directory.Exists(Application.persistentDataPath + "/" + path))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/" + path);
        }
        File.WriteAllBytes(pngfilename, imagebytes);

        WrtieFileListXml(path, file);

        string str = Singleton<ASLocalization>.Instance.GetString("SAVE_AWARD_TO_LOCAL_SUCC");
        // Shows the localized success message for 2 seconds once both the image and the list are
        // written.
        MonoSingleton<UIMessage>.Instance.Show(str, 2.0f);
    }

    public IEnumerator LoadTextures(string path, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {
        List<string> files = LoadFileListXml(path);
        List<byte[]> textures = new List<byte[]>();
        foreach (string f in files)
        {
            string pngfilename = string.Format("{0}/{1}/{2}.jpg", Application.persistentDataPath, path, f);
            string url = "file:///" + pngfilename;
            WWW w = new WWW(url);
            // Checks once per frame until the local file load finishes.
            while(!w.isDone)
                yield return 0;

            // A failed load is skipped, so textures can end up shorter than files and the two
            // lists then no longer match by index.
            Texture2D loadedTex = w.error == null ? w.texture : null;
            if (loadedTex != null)
            {
                textures.Add(loadedTex.EncodeToJPG());
                // Only the re-encoded bytes are kept. The loaded texture is destroyed so the
                // images do not pile up in memory.
                Object.Destroy(loadedTex);
            }
            w.Dispose();
        }

        if (cb != null)
        {
            cb(textures,files);
        }
    }

    public bool RemoveTexture(string path, string file)
    {
        string pngfilename = string.Format("{0}/{1}/{2}.jpg", Application.persistentDataPath, path, file);
        if (File.Exists(pngfilename))
        {
            File.Delete(pngfilename);
        }

        RemoveFileListXml(path, file);
        // Returns true whether or not the image or its list entry existed.
        return true;
    }
    void RemoveFileListXml(string path, string file)
    {
        XmlDocument xml = new XmlDocument();
        // A null resolver stops the XML loader from resolving external resources.
        xml.XmlResolver = null;
        string fileListXML = string.Format("{0}/{1}/filelist.xml", Application.persistentDataPath, path);

        if (!File.Exists(fileListXML))
        {
        }
        else
        {
            xml.Load(fileListXML);
            XmlNode root = xml.SelectSingleNode("root");
            XmlNodeList fileNodeLst = root.ChildNodes;
            XmlNode toRemoveNode = null;
            foreach (XmlNode node in fileNodeLst)
            {
                XmlElement fileIndex = (XmlElement)node;
                string fileName = fileIndex.GetAttribute("name");

                // Only the first entry with this name is removed, and the comparison is exact and
                // case-sensitive.
                if (fileName == file)
                {
                    toRemoveNode = node;
                    break;
                }
            }

            if (toRemoveNode != null)
            {
                root.RemoveChild(toRemoveNode);
            }
        }

        xml.Save(fileListXML);
    }

    void WrtieFileListXml(string path, string file)
    {
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        string fileListXML = string.Format("{0}/{1}/filelist.xml", Application.persistentDataPath, path);

        // A missing list is created with a root element that holds only this file's entry.
        if (!File.Exists(fileListXML))
        {
            XmlElement rootNode = xml.CreateElement("root");
            xml.AppendChild(rootNode);

            XmlElement fileNode = xml.CreateElement("file");
            //Set file id here
            rootNode.AppendChild(fileNode);
            fileNode.SetAttribute("name", file);
        }
        else
        {
            xml.Load(fileListXML);
            XmlNode root = xml.SelectSingleNode("root");
            bool find = false;
            XmlNodeList fileNodeLst = root.ChildNodes;
            foreach(XmlNode node in fileNodeLst)
            {
                XmlElement fileIndex = (XmlElement)node;
                string fileName = fileIndex.GetAttribute("name");

                if(fileName == file)
                {
                    find = true;
                    break;
                }
            }
            
            // A name already in the list is not added again, so saving over an existing file
            // leaves one entry.
            if(!find)
            {
                XmlElement xn = xml.CreateElement("file");
                root.AppendChild(xn);
                xn.SetAttribute("name", file);
            }

            
        }

        xml.Save(fileListXML);
    }

    List<string> LoadFileListXml(string path)
    {
        List<string> retStrLst = new List<string>();
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        string fileListXML = string.Format("{0}/{1}/filelist.xml", Application.persistentDataPath, path);
        if (File.Exists(fileListXML))
        {
            xml.Load(fileListXML);
            XmlNode root = xml.SelectSingleNode("root");
            
            XmlNodeList fileNodeLst = root.ChildNodes;
            // Names come back in document order. Every child of root is cast to XmlElement, so the
            // list must contain only file elements.
            foreach (XmlNode node in fileNodeLst)
            {
                XmlElement fileIndex = (XmlElement)node;
                string fileName = fileIndex.GetAttribute("name");
                retStrLst.Add(fileName);
            }
        }

        return retStrLst;
    }
}
