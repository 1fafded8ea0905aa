using UnityEngine;

/*
 * 跳转URL
 * */
public class ReactionTNodeUrl : ReactionTNodeBase
{
    string _Url = null;

    public override void ParseParam(string s)
    {
        base.ParseParam(s);
        _Url = s;
        if (!_Url.Contains("http://") && !_Url.Contains("https://"))
        {
            _Url = "http://" + _Url;
        }
    }

    /// <summary>
    /// The base reaction is not called here, unlike the other nodes.
    /// </summary>
    public override void DoReaction(bool isAR = false)
    {
        if (null != _Url)
        {
            Application.OpenURL(_Url);
        }
    }
}
