/*
 * Keeps a map from file name to MD5 and converts it to and from a "Versions" XML document, with
 * one element per file whose name is wrapped in underscores and whose text is the MD5. Both load
 * methods merge into the current map. On malformed input they stop silently and keep whatever
 * entries were read before the error.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class ZipVersionHelper {
    public Dictionary<string, string> fileMd5Dic = new Dictionary<string, string>();

    /// <summary>
    /// Keys are reduced by GetOnlyFileName before storing, and a repeated name replaces the earlier
    /// MD5.
    /// </summary>
    public void AddFileMd5(string file, string md5) {
        file = AssetBundlePlatformPathManager.GetOnlyFileName(file);
        fileMd5Dic[file] = md5;
    }

    public void GenVersionXml(string xmlfilename) {
        XmlDocument xmlDoc = new XmlDocument();
        XmlNode root = xmlDoc.CreateElement("Versions");
        xmlDoc.AppendChild(root);
        foreach (KeyValuePair<string, string> kv in fileMd5Dic) {
            // The underscores and EncodeLocalName make a valid element name; for example, "1.zip"
            // becomes "_1.zip_", which no longer starts with a digit.
            XmlNode n1 = xmlDoc.CreateElement(XmlConvert.EncodeLocalName("_" + kv.Key + "_"));
            n1.InnerText = kv.Value;
            root.AppendChild(n1);
        }
        // FileMode.Create replaces any existing file.
        FileStream file = new FileStream(xmlfilename, FileMode.Create);//path是全路径名，创建一个XML文件 
        xmlDoc.Save(file);
        file.Close();
    }

    public void LoadVersionXmlString(string str) {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        try {
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.SelectSingleNode("Versions");
            foreach (XmlNode n in root.ChildNodes) {
                string rawname = XmlConvert.DecodeName(n.Name);
                // Drops the first and last characters; for example, "_1.zip_" becomes "1.zip".
                string keyname = rawname.Substring(1, rawname.Length - 2);
                string vv = n.InnerXml;
                AddFileMd5(keyname, vv);
            }
        }
        catch (System.Exception) {
            //文件损坏
        }
    }


    public void LoadVersionXml(string xmlfilename) {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        try {
            FileStream file = new FileStream(xmlfilename, FileMode.Open); //path是全路径名
            xmlDoc.Load(file);
            XmlNode root = xmlDoc.SelectSingleNode("Versions");
            foreach (XmlNode n in root.ChildNodes) {
                string rawname = XmlConvert.DecodeName(n.Name);
                string keyname = rawname.Substring(1, rawname.Length - 2);
                string vv = n.InnerXml;
                AddFileMd5(keyname, vv);
            }
            file.Close();
        }
        catch (System.Exception) {
            //文件损坏
        }
    }

    /// <summary>
    /// An unknown file gives an empty string, which never equals a non-empty MD5, so the version
    /// checks treat that file as changed.
    /// </summary>
    public string GetFileMd5(string file) {
        if (fileMd5Dic.ContainsKey(file)) {
            return fileMd5Dic[file];
        }
        else {
            return string.Empty;
        }
    }
}
