/*
 * Singleton that plays music on this object's AudioSource and effects on a second AudioSource
 * created on a child object. The music and sound flags are read from PlayerPrefs and then forced
 * on in Awake, and the toggles save them back. Clips arrive either directly or by bundle and asset
 * name through CommonLoader, whose callback feeds OnPlaySound or OnPlayMusic. OnPlaySound plays
 * one-shots on the music source, while StartPlaySoundOnly uses the child source.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoSingleton<SoundManager>
{
    // 0 off
    // 1 on
    private int _MusicOn;
    private int _SoundOn;

    private AudioSource _Audio;

    private AudioSource _SoundAudio;

	private void Awake()
    {
        _MusicOn = PlayerPrefs.GetInt("MusicOn", 1);
        _SoundOn = PlayerPrefs.GetInt("SoundOn", 1);

        // Every launch starts with both flags on, whatever values were saved.
        _MusicOn = 1;
        _SoundOn = 1;


        _Audio = GetComponent<AudioSource>();

        // The child source lets StartPlaySoundOnly loop or stop effects without touching the
        // music.
        GameObject obj = new GameObject("SoundAudio");
        obj.transform.parent = transform;

        _SoundAudio = obj.AddComponent<AudioSource>();
	}

    public bool IsMusicOn()
    {
        return (_MusicOn > 0 ? true : false);
    }

    public bool IsSoundOn()
    {
        return (_SoundOn > 0 ? true : false);
    }

    public void ToggleMusic(bool b)
    {
        if (b)
        {
            _MusicOn = 1;

            // Turning music on restarts the current clip looped; with no clip assigned, only the
            // flag changes.
            if (_Audio.clip != null)
            {
                _Audio.loop = true;
                _Audio.Play();
            }
        }
        else
        {
            _Audio.Stop();

            _MusicOn = 0;
        }

        PlayerPrefs.SetInt("MusicOn", _MusicOn);
        PlayerPrefs.Save();
    }

    public void ToggleSound(bool b)
    {
        if (b)
        {
            _SoundOn = 1;
        }
        else
        {
            _SoundOn = 0;
        }

        PlayerPrefs.SetInt("SoundOn", _SoundOn);
        PlayerPrefs.Save();
    }

    public void StartPlaySound(AudioClip clip, bool loop = false)
    {
        OnPlaySound(clip, loop);
    }

    public void StartPlaySound(string fullbundlename, string assetname)
    {
        BaseLoader<CommonLoader>.Instance.StartLoad(fullbundlename, assetname, OnPlaySound);
    }

    /// <summary>
    /// Plays a one-shot on the music source, so it mixes with the music, ignores the loop flag and
    /// is not stopped by StopSound.
    /// </summary>
    private void OnPlaySound(object sound, object param)
    {
        if (_Audio != null && _SoundOn > 0)
        {
            AudioClip clip = sound as AudioClip;

            if (clip != null)
            {
                _Audio.PlayOneShot(clip);
            }
        }
    }

    public void StartPlaySoundOnly(AudioClip clip, bool loop = false)
    {
        OnPlaySoundOnly(clip, loop);
    }


    private void OnPlaySoundOnly(object sound, bool loop)
    {
        if (_SoundAudio != null && _SoundOn > 0)
        {
            AudioClip clip = sound as AudioClip;

            // Stops any previous effect before swapping the clip, so only one effect plays on this
            // source at a time.
            _SoundAudio.Stop();

            _SoundAudio.loop = loop;
            _SoundAudio.clip = clip;

            _SoundAudio.Play();
        }
    }

    public void StopSound()
    {
        // Stops the effect source whether sound is on or off.
        if (_SoundAudio != null)
        {
            _SoundAudio.Stop();
        }
    }

    public void StartPlayMusic(AudioClip clip, bool loop)
    {
        OnPlayMusic(clip, loop);
    }

    public void StartPlayMusic(string fullbundlename, string assetname, bool loop = true)
    {
        BaseLoader<CommonLoader>.Instance.StartLoad(fullbundlename, assetname, OnPlayMusic, loop);
    }

    private void OnPlayMusic(object sound, object param)
    {
        // param must be a bool, which the bundle overload of StartPlayMusic passes as loop.
        bool loop = (bool)param;

        if (_Audio != null )
        {
            AudioClip clip = sound as AudioClip;

            if (clip != null)
            {
                _Audio.loop = true;

                // Asking for the clip that is already playing (same name) returns without
                // restarting it.
                if (_Audio.clip != null && _Audio.clip.name == clip.name && _Audio.isPlaying == true)
                {
                    return;
                }
                else
                {
                    _Audio.clip = clip;
                }

                // The clip is assigned even while music is off, so ToggleMusic(true) can start it
                // later.
                if (_MusicOn > 0)
                {
                    _Audio.Play();
                }
                else
                {
                    StopMusic();
                }
            }
        }
    }

    public void StopMusic()
    {
        if (_Audio && _Audio.isPlaying)
        {
            _Audio.Stop();
        }
    }

}
