using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Usage: MakeData &lt;Data folder&gt; &lt;StreamingAssets/Zip/Config folder&gt; [&lt;server Zip folder&gt;]. Packs Data/XmlConfig/*.xml as they
/// are into the zip "XmlConfig", and Data/ProtoConfig/*.xml, each turned into &lt;name&gt;.bin by the game's
/// serializer, into the zip "ProtoConfig"; both with the password ZipLoader names. Writes version.xml
/// with the md5 of each zip. With a third folder (the server stand-in's files/Zip), copies them there and
/// builds the index package beside them; with a fourth, writes there the blank asset bundles of Data/AssetBundles.txt.
/// </summary>
static class MakeData
{
    static void Main(string[] args)
    {
        XmlDocument versions = new XmlDocument();
        XmlNode root = versions.AppendChild(versions.CreateElement("Versions"));
        foreach (string zip in new[] { "XmlConfig", "ProtoConfig" })
        {
            string path = Path.Combine(args[1], zip);
            bool proto = zip == "ProtoConfig";
            using (ZipOutputStream s = new ZipOutputStream(File.Create(path)) { Password = "ZIP_PASSWORD_PLACEHOLDER" })
            {
                foreach (string file in Directory.GetFiles(Path.Combine(args[0], zip), "*.xml"))
                {
                    byte[] bytes = proto ? ToBin(file) : File.ReadAllBytes(file);
                    s.PutNextEntry(new ZipEntry(Path.GetFileNameWithoutExtension(file) + (proto ? ".bin" : ".xml")));
                    s.Write(bytes, 0, bytes.Length);
                }
            }
            root.AppendChild(versions.CreateElement("_" + zip + "_")).InnerText = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(path))).ToLowerInvariant();
        }
        versions.Save(Path.Combine(args[1], "version.xml"));
        // A third folder is the server stand-in's Zip/: the same config zips, and the index package.
        if (args.Length > 2)
        {
            Directory.CreateDirectory(Path.Combine(args[2], "Config"));
            foreach (string file in Directory.GetFiles(args[1]))
            {
                File.Copy(file, Path.Combine(args[2], "Config", Path.GetFileName(file)), true);
            }
            IndexPkg(Path.Combine(args[0], "IndexPkg"), Path.Combine(args[2], "IndexPkg"));
            Packages(Path.Combine(args[0], "Pkgs"), Path.Combine(args[2], "..", "pkgs"));
        }
        if (args.Length > 3)
        {
            Bundles(Path.Combine(args[0], "AssetBundles.txt"), args[3]);
        }
    }

    /// <summary>
    /// Packs the files of Data/IndexPkg and a blank marker image (&lt;Image&gt;.jpg, from the engine stand-in) for
    /// each row of indexpkg.xml into the zip "indexpkg", which ZipLoader unpacks into IndexPkg/indexpkg/; writes
    /// version.xml with its md5.
    /// </summary>
    static void IndexPkg(string source, string output)
    {
        Directory.CreateDirectory(output);
        string path = Path.Combine(output, "indexpkg");
        XmlDocument index = new XmlDocument();
        index.Load(Path.Combine(source, "indexpkg.xml"));
        using (ZipOutputStream s = new ZipOutputStream(File.Create(path)) { Password = "ZIP_PASSWORD_PLACEHOLDER" })
        {
            foreach (string file in Directory.GetFiles(source))
            {
                Put(s, Path.GetFileName(file), File.ReadAllBytes(file));
            }
            foreach (XmlNode row in index.DocumentElement.ChildNodes)
            {
                if (row is XmlElement e)
                {
                    Put(s, e.GetAttribute("Image") + ".jpg", new UnityEngine.Texture2D(64, 64).EncodeToJPG());
                }
            }
        }
        File.WriteAllText(Path.Combine(output, "version.xml"), "<Versions><_indexpkg_>"
            + Convert.ToHexString(MD5.HashData(File.ReadAllBytes(path))).ToLowerInvariant() + "</_indexpkg_></Versions>");
    }

    /// <summary>
    /// Packs each star package of Data/Pkgs/&lt;star&gt;/&lt;package&gt;/ (its ARShow.xml and tracking data) with a blank
    /// image (&lt;Image&gt;.jpg) for each of its rows into the zip &lt;star&gt;/&lt;package&gt;.zip that the server stand-in serves.
    /// </summary>
    static void Packages(string source, string output)
    {
        foreach (string package in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
        {
            if (!File.Exists(Path.Combine(package, "ARShow.xml")))
                continue;
            string path = Path.Combine(output, Path.GetRelativePath(source, package) + ".zip");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlDocument show = new XmlDocument();
            show.Load(Path.Combine(package, "ARShow.xml"));
            using (ZipOutputStream s = new ZipOutputStream(File.Create(path)))
            {
                foreach (string file in Directory.GetFiles(package))
                    Put(s, Path.GetFileName(file), File.ReadAllBytes(file));
                foreach (XmlNode row in show.DocumentElement.ChildNodes)
                    if (row is XmlElement e)
                        Put(s, e.GetAttribute("Image") + ".jpg", new UnityEngine.Texture2D(64, 64).EncodeToJPG());
            }
        }
    }

    static void Put(ZipOutputStream s, string name, byte[] bytes)
    {
        s.PutNextEntry(new ZipEntry(name));
        s.Write(bytes, 0, bytes.Length);
    }

    /// <summary>
    /// Writes the blank asset bundles that the list names (a line: the bundle, then the assets it holds, each
    /// one empty) as zips into the folder, and the manifest bundle "AssetBundles" that lists each with its md5.
    /// </summary>
    static void Bundles(string list, string folder)
    {
        StringWriter manifest = new StringWriter();
        foreach (string line in File.ReadAllLines(list))
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            byte[] bundle = Archive(words[1..], new byte[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, words[0])));
            File.WriteAllBytes(Path.Combine(folder, words[0]), bundle);
            manifest.Write(words[0] + " " + Convert.ToHexString(MD5.HashData(bundle)).ToLowerInvariant() + "\n");
        }
        File.WriteAllBytes(Path.Combine(folder, "AssetBundles"), Archive(new[] { "AssetBundleManifest" }, System.Text.Encoding.UTF8.GetBytes(manifest.ToString())));
    }

    static byte[] Archive(string[] names, byte[] content)
    {
        MemoryStream ms = new MemoryStream();
        using (ZipOutputStream s = new ZipOutputStream(ms))
        {
            foreach (string name in names)
            {
                s.PutNextEntry(new ZipEntry(name) { DateTime = new DateTime(2016, 1, 1) });
                s.Write(content, 0, content.Length);
            }
        }
        return ms.ToArray();
    }

    /// <summary>
    /// The root element names the AllStarProto message; attributes are its fields, and each child element
    /// is one item of the list field it is named after (a message from its attributes, or a value from its text), or the
    /// message field it is named after.
    /// </summary>
    static byte[] ToBin(string file)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        object message = Fill(typeof(AllStarProto.sCRoles).Assembly.GetType("AllStarProto." + doc.DocumentElement.Name, true), doc.DocumentElement);
        MemoryStream ms = new MemoryStream();
        new com.BL.AllStarProtoSerializer().Serialize(ms, message);
        return ms.ToArray();
    }

    static object Fill(Type type, XmlElement e)
    {
        object o = Activator.CreateInstance(type);
        foreach (XmlAttribute a in e.Attributes)
        {
            System.Reflection.PropertyInfo p = type.GetProperty(a.Name);
            p.SetValue(o, Convert.ChangeType(a.Value, p.PropertyType, CultureInfo.InvariantCulture));
        }
        foreach (XmlNode n in e.ChildNodes)
        {
            if (n is XmlElement c)
            {
                System.Reflection.PropertyInfo p = type.GetProperty(c.Name);
                if (!(p.GetValue(o) is IList list))
                {
                    p.SetValue(o, Fill(p.PropertyType, c));
                    continue;
                }
                Type item = list.GetType().GetGenericArguments()[0];
                list.Add(item == typeof(string) || item.IsPrimitive ? Convert.ChangeType(c.InnerText, item, CultureInfo.InvariantCulture) : Fill(item, c));
            }
        }
        return o;
    }
}
