// Stand-in for Easy Movie Texture's MediaPlayerCtrl: holds the loaded file; no player here, so nothing plays and OnEnd never fires.
using UnityEngine;

/// <summary>Video player component; here it only keeps the file name and play state.</summary>
public class MediaPlayerCtrl : MonoBehaviour
{
    public delegate void VideoEnd();

    public VideoEnd OnEnd;

    public string m_strFileName;
    public bool isPlaying;

    public void Load(string strFileName) { m_strFileName = strFileName; }

    public void Play() { isPlaying = true; }

    public void Stop() { isPlaying = false; }
}
