using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// Reads one config table from a plain XML file. Layout: a root element with one child element per
/// row; a row's attributes are its columns, and its ID attribute is its main key (element names
/// are free), e.g. &lt;Tips_Lists&gt;&lt;Tips_List ID="1" Content="Hi" /&gt;&lt;/Tips_Lists&gt;.
/// FromXmlConfig("Tips_List") reads &lt;persistentDataPath&gt;/Zip/Config/XmlConfig/Tips_List.xml,
/// unpacked from the config zip "XmlConfig"; FromZip("Star/s/p/ARShow") reads
/// &lt;persistentDataPath&gt;/Zip/Star/s/p/ARShow.xml. Main keys keep file order; a repeated key keeps
/// its first row; a missing column reads as default(T).
/// </summary>
public class XmlConfigReader
{
    private List<string> _MainKeys = new List<string>();
    private Dictionary<string, XmlElement> _Rows = new Dictionary<string, XmlElement>();

    public static XmlConfigReader FromXmlConfig(string tableName)
    {
        return FromZip("Config/XmlConfig/" + tableName);
    }

    public static XmlConfigReader FromZip(string path)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice(path + ".xml"));

        XmlConfigReader reader = new XmlConfigReader();
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            XmlElement row = node as XmlElement;
            if (row != null && !reader._Rows.ContainsKey(row.GetAttribute("ID")))
            {
                reader._Rows.Add(row.GetAttribute("ID"), row);
                reader._MainKeys.Add(row.GetAttribute("ID"));
            }
        }
        return reader;
    }

    public string[] GetMainKeys()
    {
        return _MainKeys.ToArray();
    }

    /// <summary>
    /// Throws for an unknown main key or a value that does not convert to T.
    /// </summary>
    public T GetValue<T>(string mainKey, string column)
    {
        return Read<T>(_Rows[mainKey], column);
    }

    /// <summary>
    /// Reads resultColumn of the first row whose two columns hold the two values; default(T) when
    /// no row matches.
    /// </summary>
    public T Find<T>(string column1, string value1, string column2, string value2, string resultColumn)
    {
        foreach (string key in _MainKeys)
        {
            XmlElement row = _Rows[key];
            if (row.GetAttribute(column1) == value1 && row.GetAttribute(column2) == value2)
            {
                return Read<T>(row, resultColumn);
            }
        }
        return default(T);
    }

    private static T Read<T>(XmlElement row, string column)
    {
        XmlAttribute attr = row.GetAttributeNode(column);
        if (attr == null)
        {
            return default(T);
        }
        return (T)System.Convert.ChangeType(attr.Value, typeof(T), CultureInfo.InvariantCulture);
    }
}
