/*
 * Builds an in-memory index of AR scene rows read from the ARScene_Scenes XML config once, when
 * the singleton is first constructed. Each row becomes a SceneConfig. It is stored by ID and
 * appended to a per-model list, and it is also added to the hot list when its Hot value is
 * positive. After loading, each per-model list is reordered so that hot scenes come first.
 */
using System.Collections.Generic;

public class ARSceneConfig : Singleton<ARSceneConfig>
{
    public ARSceneConfig()
    {

        XmlConfigReader reader = XmlConfigReader.FromXmlConfig("ARScene_Scenes");
        foreach (string index in reader.GetMainKeys())
        {
            int id = reader.GetValue<int>(index, "ID");
            string name = reader.GetValue<string>(index, "Name");
            string title = reader.GetValue<string>(index, "Title");
            string desc = reader.GetValue<string>(index, "Desc");
            string icon = reader.GetValue<string>(index, "Icon");
            string model = reader.GetValue<string>(index, "Model");
            string videoid = reader.GetValue<string>(index, "VideoId");
            string gifid = reader.GetValue<string>(index, "GIFId");
            int hot = reader.GetValue<int>(index, "Hot");

            SceneConfig config = new SceneConfig(id, name, title, desc, icon, model, videoid, gifid,hot);
            if (hot > 0)
                hotConfig.Add(config);
            // Indexer assignment, so a repeated ID replaces the earlier entry here, while the
            // earlier record stays in its model list and in the hot list.
            configDict[id] = config;

            List<SceneConfig> lst;
            if (!configModelDict.ContainsKey(model))
            {
                lst = new List<SceneConfig>();
                
            }
            else
            {
                lst = configModelDict[model];
            }

            lst.Add(config);
            configModelDict[model] = lst;
        }

        // Moves each non-hot item to the end while keeping the original order, so [A non-hot, B
        // hot, C non-hot] becomes [B, A, C]. The loop walks a ToArray snapshot because the list
        // itself changes during the loop.
        foreach (KeyValuePair<string,List<SceneConfig>> pair in configModelDict)
        {
            List<SceneConfig> lst = pair.Value;
            SceneConfig[] datas = new SceneConfig[lst.Count];
            foreach (SceneConfig item in lst.ToArray())
            {
                if (!hotConfig.Contains(item))
                {
                    lst.Remove(item);
                    lst.Add(item);
                }
            }

        }
    }


    public Dictionary<int, SceneConfig> configDict = new Dictionary<int, SceneConfig>();

    public Dictionary<string, List<SceneConfig>> configModelDict = new Dictionary<string, List<SceneConfig>>();

    public List<SceneConfig> hotConfig = new List<SceneConfig>();

    public SceneConfig GetConfig(int id)
    {
        if (configDict.ContainsKey(id))
        {
            return configDict[id];
        }
        return null;
    }

	public void Load(){

	}
}
