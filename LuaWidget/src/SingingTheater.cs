/*
 * Drives a singing scene made of a door animation, a particle effect and a character holding a
 * microphone. When the character finishes loading it takes the microphone in its right hand, is
 * hidden and has movement turned off. Play opens the door, starts the effect and hides the
 * microphone, and OnPlayCharacter starts the Sing animation and shows it. Stop returns door and
 * character to Idle, stops music and the effect, and hides the microphone again. OnShowCharacter
 * and OnHideCharacter toggle the character's media and movement.
 */
using Moments;
using UnityEngine;
/*
 歌唱小游戏示例
 */
public class SingingTheater : TheaterMovable
{
    public GameObject _Door;
    public SimpleCharacterBehavior _Character;
    /// <summary>
    /// The id returned by PlayEffect. 0 means no effect to stop, and Stop sets it back to 0 after
    /// stopping.
    /// </summary>
    [HideInInspector] public long _CurrentEffectID = 0;
    public GameObject _Microphone;
    public ParticleSpecialEffect _EffectPrefab;

    protected override void Start()
    {
        base.Start();
        // Paired with the removal in OnDestroy, so the character's event keeps no handler on a
        // destroyed theater.
        _Character.OnLoadedEvent += OnCharacterLoaded;
    }

    void OnDestroy()
    {
        _Character.OnLoadedEvent -= OnCharacterLoaded;
    }

    void OnCharacterLoaded(object obj, object param)
    {
        _Character.RightHandTake(_Microphone);

        SetMediaEnable(_Character.gameObject, false);
        _Character.GetComponentInChildren<CharacterMoveController>().enabled = false;
    }

    public override void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item)
    {
        base.Play(container, item);

        _Door.GetComponentInChildren<Animator>().Play("Base Layer.Play");
        // The effect size is 3 times the theater's world x scale, so lossyScale.x 0.5 gives 1.5,
        // placed at the origin of the parent transform.
        _CurrentEffectID = Singleton<ParticleEffectMgr>.Instance.PlayEffect(_EffectPrefab, Vector3.zero, transform.parent, 3f * transform.lossyScale.x, false, "CharacterPhysics");
        _Character.GetComponentInChildren<CharacterMoveController>().enabled = false;
        _Microphone.SetActive(false);
    }

    public void OnAudioLoaded(object obj, object param)
    {
        WWW www = obj as WWW;
        if (null != www)
        {
            AudioClip clip = www.audioClip;
            if (null != clip)
            {
            }
            www.Dispose();
        }
    }

    public override void Stop()
    {
        // Both animators go back to Idle before base.Stop runs.
        _Door.GetComponentInChildren<Animator>().Play("Base Layer.Idle");
        _Character.GetComponentInChildren<Animator>().Play("Base Layer.Idle");
        base.Stop();

        MonoSingleton<SoundManager>.Instance.StopMusic();


        // The check skips StopEffect when Play never started an effect or Stop already ran.
        if (_CurrentEffectID != 0)
        {
            Singleton<ParticleEffectMgr>.Instance.StopEffect(_CurrentEffectID); 
            _CurrentEffectID = 0;
        }

        _Character.GetComponentInChildren<CharacterMoveController>().enabled = false;
        _Microphone.SetActive(false);
    }

    public override void Pause()
    {
        base.Pause();
    }

    public override void Resume()
    {
        base.Resume();
    }

    public void OnPlayCharacter()
    {
        _Character.GetComponentInChildren<Animator>().Play("Base Layer.Sing");
        _Microphone.SetActive(true);
    }

    public void OnHideCharacter()
    {
        SetMediaEnable(_Character.gameObject, false);

        if (null != _Character)
        {
            _Character.GetComponentInChildren<CharacterMoveController>().enabled = false;
        }
    }

    public void OnShowCharacter()
    {
        if (null != _Character && null != _Character.mCharacterObject)
        {
            // The character goes back to the theater-local origin before movement and media are
            // re-enabled.
            _Character.mCharacterObject.transform.localPosition = Vector3.zero;
            _Character.GetComponentInChildren<CharacterMoveController>().enabled = true;
            SetMediaEnable(_Character.gameObject, true);
        }
    }
}
