using UnityEngine;

/// <summary>
/// Plays an mp3 of a downloaded star package through the AudioSource beside it. The clip loads
/// in the background; Play before it has arrived starts it on arrival.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class HttpAudioHelper : MonoBehaviour
{
    private string _Path;
    private bool _Playing = false;

    public void SetResource(string star, string pkg, string audioName)
    {
        string path = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(star + "/" + pkg + "/" + audioName + ".mp3");
        if (path != _Path)
        {
            _Path = path;
            GetComponent<AudioSource>().clip = null;
            StartCoroutine(ZipLoader.Instance.StartLoadWWWObject(path, OnAudioLoaded, null));
        }
    }

    void OnAudioLoaded(object obj, object param)
    {
        WWW www = obj as WWW;
        if (www != null)
        {
            GetComponent<AudioSource>().clip = www.audioClip;
            www.Dispose();
            if (_Playing)
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }

    public void Play()
    {
        _Playing = true;
        if (GetComponent<AudioSource>().clip != null)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    public void Stop()
    {
        _Playing = false;
        GetComponent<AudioSource>().Stop();
    }
}
