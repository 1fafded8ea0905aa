/*
 * Plain data record for one AR scene row; ARSceneConfig creates these and treats hot > 0 as a hot
 * scene.
 */
using AllStarProto;
using UnityEngine;

public class SceneConfig
{
    public int id;
    public string name;
    public string title;
    public string desc;
    public string icon;
    public string model;
    public string videoid;
    public string gifid;
    public int hot;

    /// <summary>
    /// Copies each argument into the field of the same name.
    /// </summary>
    public SceneConfig(int _id ,string _name,string _title,
        string _desc,string _icon,string _model,string _videoid,string _gifid,int _hot)
    {
        id = _id;
        name = _name;
        title = _title;
        desc = _desc;
        icon = _icon;
        model = _model;
        videoid = _videoid;
        gifid = _gifid;
        hot = _hot;
    }
}
