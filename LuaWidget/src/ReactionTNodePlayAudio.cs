/*
 * Plays audio through an HttpAudioHelper on each reaction, and also on Start when m_bAutoPlay is
 * set. When _IsMovieInXMLConfig is true the star, package and audio come from the parent theater's
 * item; otherwise they come from the _Star, _Pkg and _Audio fields.
 */
using UnityEngine;

/*
 * 播放声音，用于XX2012
 * */
public class ReactionTNodePlayAudio : ReactionTNodeBase
{
    public HttpAudioHelper _AudioEntity;
    public string _Star;
    public string _Pkg;
    public string _Audio;
    public bool m_bAutoPlay = false;

    public bool _IsMovieInXMLConfig = true;

    public override void ParseParam(string s)
    {
        base.ParseParam(s);
        if (null != _ParamString)
        {
            string[] arr = _ParamString.Split(':');
            if (arr.Length > 1)
            {
            }
        }
    }

    protected override void Start()
    {
        if (m_bAutoPlay)
        {
            StartPlayAudio();
        }
    }

    void StartPlayAudio()
    {
        if (null != _AudioEntity)
        {
            if (_IsMovieInXMLConfig)
            {
                _AudioEntity.SetResource(_ParentTheater._Item._StarName, _ParentTheater._Item._PkgName, _ParentTheater._Item._Audio);
            }
            else
            {
                _AudioEntity.SetResource(_Star, _Pkg, _Audio);
            }
            // Stopping before Play restarts the audio from the beginning on repeated taps.
            _AudioEntity.Stop();
            _AudioEntity.Play();
        }
    }
    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        StartPlayAudio();
    }
}
