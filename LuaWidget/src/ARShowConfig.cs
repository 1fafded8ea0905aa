/*
 * Reads star-package data from zipped XML on demand. The package index is cached after the first
 * GetIndexPkg call. Each item lookup or count first reloads the requested star and package from
 * their zip path and replaces the whole cache with just that entry, so only the most recent pair
 * is held. The nested types form a tree: star name → collection → package by name → items by
 * index. CurCosId is a plain settable value that starts at -1.
 */
using System;
using System.Collections.Generic;

public class ARShowConfig : Singleton<ARShowConfig>
{
    /// <summary>
    /// One row of the package index.
    /// </summary>
    public class IndexPkgItem
    {
        public int _Index;
        public string _Name;
        public string _Image;
        public string _Star;
        public string _Pkg;

        public IndexPkgItem(int index, string name, string image, string star, string pkg)
        {
            _Index = index;
            _Name = name;
            _Image = image;
            _Star = star;
            _Pkg = pkg;
        }
    }

    /// <summary>
    /// Index rows keyed by their Index value.
    /// </summary>
    public class IndexPkg
    {
        public Dictionary<int, IndexPkgItem> _ItemCollection = new Dictionary<int, IndexPkgItem>();
        public IndexPkg()
        {
        }

        /// <summary>
        /// Uses the indexer, so a later row with the same index replaces the earlier one instead of
        /// throwing.
        /// </summary>
        public void Add(IndexPkgItem item)
        {
            _ItemCollection[item._Index] = item;
        }
    }

    /// <summary>
    /// One item inside a star package; every string field is non-null after construction.
    /// </summary>
    public class StarRecgnizeItem
    {
        /// <summary>
        /// Maps null to an empty string, so callers can use the fields without null checks.
        /// </summary>
        private string GetValue(string param)
        {
            return (param != null) ? param : string.Empty;
        }

        /// <summary>
        /// noar defaults to true and isUser to false, the same defaults LoadStarPackageXml keeps
        /// when reading those columns throws.
        /// </summary>
        public StarRecgnizeItem(int index, string name, string image, string audio, string video,
            string mode, string param, string text, string photo,
            string star, string pkg, bool noar = true, bool isUser = false)
        {
            _Index = index;
            _Name = GetValue(name);
            _Image = GetValue(image);
            _Audio = GetValue(audio);
            _Video = GetValue(video);
            _Mode = GetValue(mode);
            _Param = GetValue(param);
            _Text = GetValue(text);
            _Photo = GetValue(photo);
            _StarName = GetValue(star);
            _PkgName = GetValue(pkg);
            _NoAR = noar;
            _isUser = isUser;
        }

        public int _Index;
        public string _Name;
        public string _Image;
        public string _Audio;
        public string _Video;
        public string _Mode;
        public string _Param;
        public string _Text;
        public string _Photo;
        public string _StarName;
        public string _PkgName;
        public bool _isUser;
        public bool _NoAR;
    }

    /// <summary>
    /// One package of a star, with its items keyed by index. The constructor stores the passed
    /// dictionary itself in place of the initial one.
    /// </summary>
    public class StarPackage
    {
        public string _StarName;
        public Dictionary<int, StarRecgnizeItem> _ItemDic = new Dictionary<int, StarRecgnizeItem>();
        
        public StarPackage(string starname, Dictionary<int, StarRecgnizeItem> dic)
        {
            _StarName = starname;
            _ItemDic = dic;
        }
    }

    /// <summary>
    /// The packages of one star keyed by package name; the passed dictionary is stored as it is.
    /// </summary>
    public class StarPackageCollection
    {
        public string _StarName;
        public Dictionary<string, StarPackage> _PackageDic = new Dictionary<string, StarPackage>();
        public StarPackageCollection(string starname, Dictionary<string, StarPackage> dic)
        {
            _StarName = starname;
            _PackageDic = dic;
        }
    }

    /// <summary>
    /// A reader shared by both loaders; each load overwrites it with the file it reads.
    /// </summary>
    private XmlConfigReader StarListReader;
    private IndexPkg _IndexPkg;
    /// <summary>
    /// Holds at most one star with one package, because LoadStarPackageXml clears it before adding.
    /// </summary>
    private Dictionary<string, StarPackageCollection> _StarDic = new Dictionary<string, StarPackageCollection>();

    private int curCosId = -1;
    public ARShowConfig()
    {
    }

    public int CurCosId
    {
        get 
        {
            return curCosId;
        }
        set 
        {
            curCosId = value;
        }
    }

    /// <summary>
    /// Reloads the package, then walks star → package → index. Returns null if any level is
    /// missing.
    /// </summary>
    public StarRecgnizeItem GetStarOneInfo(string starname, string packagename, int index)
    {
        LoadStarPackageXml(starname, packagename);
        if ( _StarDic.ContainsKey(starname) )
        {
            StarPackageCollection collection = _StarDic[starname];
            if (collection != null && collection._PackageDic.ContainsKey(packagename) )
            {
                StarPackage package = collection._PackageDic[packagename];
                if(package != null && package._ItemDic.ContainsKey(index) )
                {
                    StarRecgnizeItem item = package._ItemDic[index];
                    return item;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Same reload and walk as GetStarOneInfo, but returns the item count, or 0 when the star or
    /// package is not found.
    /// </summary>
    public int GetStarInfoCount(string starname, string packagename)
    {
        LoadStarPackageXml(starname, packagename);
        if (_StarDic.ContainsKey(starname))
        {
            StarPackageCollection collection = _StarDic[starname];
            if (collection != null && collection._PackageDic.ContainsKey(packagename))
            {
                StarPackage package = collection._PackageDic[packagename];
                if (package != null)
                {
                    return package._ItemDic.Count;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Loads the index on first call; later calls return the cached object.
    /// </summary>
    public IndexPkg GetIndexPkg()
    {
        if (_IndexPkg == null)
        {
            _IndexPkg = LoadIndexPkgXml();
        }

        return _IndexPkg;
    }

    private IndexPkg LoadIndexPkgXml()
    {
        string inputPath = "IndexPkg/indexpkg/indexpkg";
        StarListReader = XmlConfigReader.FromZip(inputPath);
        IndexPkg pkg = new IndexPkg();            

        foreach (string key in StarListReader.GetMainKeys())
        {
            int index = StarListReader.GetValue<int>(key, "Index");
            string name = StarListReader.GetValue<string>(key, "Name");
            string image = StarListReader.GetValue<string>(key, "Image");
            string star = StarListReader.GetValue<string>(key, "Star");
            string pkgname = StarListReader.GetValue<string>(key, "Pkg");

            IndexPkgItem item = new IndexPkgItem(index, name, image, star, pkgname);

            pkg.Add(item);
        }

        return pkg;
    }

    /// <summary>
    /// Builds the item dictionary for one star and package from
    /// Star/&lt;star&gt;/&lt;package&gt;/ARShow and makes it the only cached entry. For example,
    /// star A and package P read Star/A/P/ARShow.
    /// </summary>
    private void LoadStarPackageXml(string starname, string packagename)
    {
        string inputPath = "Star/" + starname + "/" + packagename + "/ARShow";
        StarListReader = XmlConfigReader.FromZip(inputPath);
        Dictionary<int, StarRecgnizeItem> dic = new Dictionary<int, StarRecgnizeItem>();    

        foreach (string key in StarListReader.GetMainKeys())
        {
            int index = StarListReader.GetValue<int>(key, "Index");
            string name = StarListReader.GetValue<string>(key, "Name");
            string image = StarListReader.GetValue<string>(key, "Image");
            string audio = StarListReader.GetValue<string>(key, "Audio");
            string video = StarListReader.GetValue<string>(key, "Video");
            string mode = StarListReader.GetValue<string>(key, "Mode");
            string param    = StarListReader.GetValue<string>(key, "Param");
            string text = StarListReader.GetValue<string>(key, "Text");
            string photo = StarListReader.GetValue<string>(key, "Photo");
            // NoAR stays true unless the column reads exactly "0"; any other value, or a read that
            // throws, keeps it true.
            bool noar = true;
            try
            {
                string noarstr = StarListReader.GetValue<string>(key, "NoAR");
                if ("0".Equals(noarstr))
                {
                    noar = false;
                }
            }catch(Exception e)
            {
                noar = true;
            }

            // IsUser becomes true only for exactly "1"; other values, or a read that throws, leave
            // it false.
            bool isUser = false;
            try
            {
                string isUserstr = StarListReader.GetValue<string>(key, "IsUser");
                if ("1".Equals(isUserstr))
                {
                    isUser = true;
                }
            }
            catch (Exception e)
            {
                isUser = false;
            }

            StarRecgnizeItem item = new StarRecgnizeItem(index, name, image, audio, video, mode, param, text, photo, starname, packagename, noar, isUser);

            // Unlike IndexPkg.Add, a duplicate Index throws here and aborts the load before the
            // cache is replaced.
            dic.Add(index, item);
        }

        {
            StarPackage package = new StarPackage(starname, dic);
            Dictionary<string, StarPackage> pkgDic = new Dictionary<string, StarPackage>();
            pkgDic.Add(packagename, package);
            StarPackageCollection collection = new StarPackageCollection(starname, pkgDic);

            // Clearing first drops any previously loaded star, leaving only this star and package
            // cached.
            _StarDic.Clear();
            _StarDic.Add(starname, collection);
        }
    }

}
