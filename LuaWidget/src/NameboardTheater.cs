/*
 * Plays a themed AR effect. Play starts the rise animation on the attached Animator, moves the
 * character model back to its parent's origin, and loads the item's mp3 from its star package
 * folder on the device. When the load callback arrives, the clip plays through this object's
 * AudioSource. Stop destroys the loaded clip before passing control to the base theater, so each
 * Play loads a new clip.
 */
using UnityEngine;

/// <summary>
/// 将士名典活动特殊效果
/// </summary>
public class NameboardTheater : TheaterMovable
{
    public MainCharacterBehavior _Character;
    AudioSource m_AudioSource;
    public Animator _AdvAni;

    void Start()
    {
        base.Start();

        m_AudioSource = GetComponent<AudioSource>();
    }

    protected override void OnDestroy()
    {
        _Character.OnLoadedEvent -= OnCharacterLoaded;
        base.OnDestroy();
    }

    //角色替换Eevent 为了避免 卡顿 隐藏模型二次操作
    void OnCharacterLoaded(object obj, object param)
    {
        SetMediaEnable(gameObject, false);
    }

    void OnAllLoaded(object go, object param)
    {
        SetMediaEnable(gameObject, false);
    }

    public override void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item)
    {
        base.Play(container, item);

        _AdvAni.Play("Base Layer.RiseUp");

        // Resets the character model to its parent's origin so every play starts from the same
        // spot.
        _Character.mCharacterObject.transform.localPosition = Vector3.zero;

        if (item != null)
        {
            //load Audio
            string fullMusicAmrStringPath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(item._StarName + "/" + item._PkgName + "/" + item._Audio +".mp3");
            StartCoroutine(ZipLoader.Instance.StartLoadWWWObject(fullMusicAmrStringPath, OnAudioLoaded));
        }
    }

    public void OnAudioLoaded(object obj, object param)
    {
        WWW www = obj as WWW;
        if (www != null)
        {
            AudioClip clip = www.audioClip;
            if (clip != null)
            {
                m_AudioSource.clip = clip;
                // Stopping before Play restarts the source from the beginning even if a clip was
                // already playing.
                m_AudioSource.Stop();
                m_AudioSource.Play();
            }
            www.Dispose();
        }
    }

    public override void Stop()
    {
        if (m_AudioSource.clip != null)
        {
            // DestroyImmediate frees the clip from the load right away, and the field is cleared
            // so the next load starts with an empty source.
            DestroyImmediate(m_AudioSource.clip);
            m_AudioSource.clip = null;
        }
        base.Stop();
    }

}
