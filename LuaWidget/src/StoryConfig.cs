/*
 * Loads story dialogue blocks, character roles and talk scenes from three XML tables when the
 * singleton is built, each keyed by an integer ID. Dialogue rows take their ID from the main key
 * and are skipped on any read or parse error; role and scene rows take it from an ID column inside
 * no try block, so a bad row there throws out of the constructor. Role2sCRole and Role2EquipList
 * turn a Role into the AllStarProto head description and equipment list, and the Get methods
 * return null for IDs that were not loaded.
 */
using System;
using System.Collections.Generic;

public class StoryConfig : Singleton<StoryConfig>
{
    public class StoryTalkBlock
    {
        public int _ID;
        public string _Content;
        public string _TalkScene;
        public string _NextTalk;
        public StoryTalkBlock(int id,string content,string scene,string next)
        {
            _ID = id;
            _Content = content;
            _TalkScene = scene;
            _NextTalk = next;
            // A missing or empty TalkScene falls back to "1", so every block names a scene.
            if (_TalkScene == string.Empty || _TalkScene == null)
            {
                _TalkScene = "1";
            }
        }
    }

    public class Role
    {
        public int _ID;
        public string _Name;
        public string _TextureBundle;
        public string _TextureAsset;
        public string _Gender;
        public string _HeadBundle;
        public string _HeadAsset;
        public string _FaceName;
        public string _EyesName;        
        /// <summary>
        /// Each equipment column holds a numeric item ID as a string; an empty value means that
        /// slot is left out by AddEquip.
        /// </summary>
        public string _Hair;
        public string _Top;
        public string _Glove;
        public string _Pants;
        public string _Shoe;
        public string _Headware;
        public string _Faceware;
        public string _Earring;
        public string _Necklace;
        public Role(int id,string name, string texturebundle,string textureasset,string gender,string headbundle, string headasset,string facename, string eyesname,
            string hair, string top, string glove, string pants, string shoe, string headware, string faceware, string earring, string necklace)
        {
            _ID = id;
            _Name = name;
            _TextureBundle = texturebundle;
            _TextureAsset = textureasset;
            _Gender = gender;
            _HeadBundle = headbundle;
            _HeadAsset = headasset;
            _FaceName = facename;
            _EyesName = eyesname;
            _Hair = hair;
            _Top = top;
            _Glove = glove;
            _Pants = pants;
            _Shoe = shoe;
            _Headware = headware;
            _Faceware = faceware;
            _Earring = earring;
            _Necklace = necklace;
        }
    }

    public class StoryScene
    {
        public int _ID;
        public string _Name;
        public string _TextureBundle;
        public string _TextureAsset;
        public StoryScene(int id, string name, string texturebundle, string textureasset)
        {
            _ID = id;
            _Name = name;
            _TextureBundle = texturebundle;
            _TextureAsset = textureasset;
        }
    }

    XmlConfigReader StroyReader;
    XmlConfigReader RoleReader;
    XmlConfigReader TalkSceneReader;
    private System.Collections.Generic.Dictionary<int, StoryTalkBlock> ContentDic = new System.Collections.Generic.Dictionary<int, StoryTalkBlock>();
    private System.Collections.Generic.Dictionary<int, Role> RoleDic = new System.Collections.Generic.Dictionary<int, Role>();
    private System.Collections.Generic.Dictionary<int, StoryScene> StorySceneDic = new System.Collections.Generic.Dictionary<int, StoryScene>();

    public StoryConfig()
    {
        StroyReader = XmlConfigReader.FromXmlConfig("Story_StoryTalk");
        RoleReader = XmlConfigReader.FromXmlConfig("Story_Role");
        TalkSceneReader = XmlConfigReader.FromXmlConfig("Story_TalkScene");

        string[] keys = StroyReader.GetMainKeys();
        foreach (string s in keys)
        {
            try
            {

                string content = StroyReader.GetValue<string>(s, "Content");
                int id = System.Convert.ToInt32(s);
                string talkscene = StroyReader.GetValue<string>(s, "TalkScene");
                string next = StroyReader.GetValue<string>(s, "NextTalk");
                StoryTalkBlock stb = new StoryTalkBlock(id, content, talkscene, next);
                // The first row with a given ID is kept and later duplicates are ignored.
                if (!ContentDic.ContainsKey(id))
                {
                    ContentDic.Add(id, stb);
                }
            }
            catch (Exception)
            {

            }

        }

        keys = RoleReader.GetMainKeys();
        foreach (string s in keys)
        {

            string name = RoleReader.GetValue<string>(s, "Name");
            string texturebundle = RoleReader.GetValue<string>(s, "TextureBundle");
            string textureasset = RoleReader.GetValue<string>(s, "TextureAsset");
            string gender = RoleReader.GetValue<string>(s, "Gender");
            string headbundle = RoleReader.GetValue<string>(s, "HeadBundle");
            string headasset = RoleReader.GetValue<string>(s, "HeadAsset");
            string facename = RoleReader.GetValue<string>(s, "FaceName");
            string eyesname = RoleReader.GetValue<string>(s, "EyesName");
            string hair = RoleReader.GetValue<string>(s, "Hair");
            string top = RoleReader.GetValue<string>(s, "Top");
            string glove = RoleReader.GetValue<string>(s, "Glove");
            string pants = RoleReader.GetValue<string>(s, "Pants");
            string shoe = RoleReader.GetValue<string>(s, "Shoe");
            string headware = RoleReader.GetValue<string>(s, "Headware");
            string faceware = RoleReader.GetValue<string>(s, "Faceware");
            string earring = RoleReader.GetValue<string>(s, "Earring");
            string necklace = RoleReader.GetValue<string>(s, "Necklace");
            string rid = RoleReader.GetValue<string>(s, "ID");
            // A non-numeric ID column throws here.
            int id = System.Convert.ToInt32(rid);
            Role r = new Role(id, name, texturebundle, textureasset, gender, headbundle, headasset, facename, eyesname,
            hair, top, glove, pants, shoe, headware,faceware,earring,necklace);
            // Add throws on a repeated role ID, while the dialogue and scene tables keep the first
            // row instead.
            RoleDic.Add(id,r);

        }

        keys = TalkSceneReader.GetMainKeys();
        foreach (string s in keys)
        {             
            string name = TalkSceneReader.GetValue<string>(s, "Name");
            string texturebundle = TalkSceneReader.GetValue<string>(s, "TextureBundle");
            string textureasset = TalkSceneReader.GetValue<string>(s, "TextureAsset");              
            string sid = TalkSceneReader.GetValue<string>(s, "ID");
            int id = System.Convert.ToInt32(sid);
            StoryScene r = new StoryScene(id, name, texturebundle, textureasset);
            if (!StorySceneDic.ContainsKey(id))
            {
                StorySceneDic.Add(id, r);
            }
        }
    }

    /// <summary>
    /// Copies only the head bundle, head asset, face, eyes and gender; the role's name and texture
    /// are not part of the result.
    /// </summary>
    public AllStarProto.sCRole Role2sCRole(Role r)
    {
        return new AllStarProto.sCRole() { bundlename = r._HeadBundle, assetname = r._HeadAsset, facename = r._FaceName, eyesname = r._EyesName, gender = r._Gender };
    }

    /// <summary>
    /// The list keeps a fixed slot order, from hair through necklace, with empty slots omitted; a
    /// role with only Top "305" and Shoe "410" yields two entries, cid 305 then cid 410.
    /// </summary>
    public List<AllStarProto.sEquip> Role2EquipList(Role r)
    {
        List<AllStarProto.sEquip> list = new List<AllStarProto.sEquip>();
        AddEquip(list, r._Hair);
        AddEquip(list, r._Top);
        AddEquip(list, r._Glove);
        AddEquip(list, r._Pants);
        AddEquip(list, r._Shoe);
        AddEquip(list, r._Headware);
        AddEquip(list, r._Faceware);
        AddEquip(list, r._Earring);
        AddEquip(list, r._Necklace);
        return list;
    }

    /// <summary>
    /// Only an empty string is skipped; a non-numeric ID throws FormatException, and a null sid is
    /// not equal to string.Empty, so it reaches Convert.ToInt32, which turns null into 0 and adds
    /// an entry with cid 0.
    /// </summary>
    void AddEquip(List<AllStarProto.sEquip> list, string sid)
    {
        AllStarProto.sEquip se = new AllStarProto.sEquip();
        if (sid != string.Empty)
        {
            se.cid = System.Convert.ToInt32(sid);
            list.Add(se);
        }
    }

    public Role GetRole(int id)
    {
        if (RoleDic.ContainsKey(id))
        {

            return RoleDic[id];
        }
        return null;
    }

    public StoryTalkBlock GetStoryTalkContent(int id)
    {
        if (ContentDic.ContainsKey(id))
        {
            return ContentDic[id];
        }
        return null;
    }

    public StoryScene GetScene(int id)
    {
        if (StorySceneDic.ContainsKey(id))
        {
            return StorySceneDic[id];
        }
        return null;
    }
}
