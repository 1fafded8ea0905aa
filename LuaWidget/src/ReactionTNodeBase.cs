/*
 * Defines reaction nodes that play a sound, a particle effect and an animation when tapped or when
 * their theater plays. The base node shows a guide effect in OnPlay and stops it on the next
 * DoReaction. It can also react by itself one frame after being enabled, and it replays its
 * animation for recording. The custom node counts its reactions and asks its CustomChild entries
 * in order until one whose count range matches returns an animation name. Another node saves the
 * texture currently shown by a RandomTextureOnEnable after each reaction. ReactionChild only
 * switches its object on or off and records the state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CustomChild : MonoBehaviour
{
    public AudioClip _AudioClip;
    public ParticleSpecialEffect _Effect;
    public Transform _EffectPos;
	public string[] _AnimationNames;

	public int _MinCount = 1;
    public int _MaxCount = 1;

    /// <summary>
    /// Acts only when count lies between _MinCount and _MaxCount, both inclusive. It then plays the
    /// sound and effect and returns a random animation name; otherwise it returns an empty string
    /// so the caller tries the next child.
    /// </summary>
    public string OnPlay(int count)
    {
        if (count >= _MinCount && count <= _MaxCount)
        {
            if (_AudioClip != null)
            {
                MonoSingleton<SoundManager>.Instance.StartPlaySoundOnly(_AudioClip, false);
            }

            if (_Effect != null)
            {
                if (null == _EffectPos)
                {
                    Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                        _Effect, Vector3.zero,
                        transform, 1, false, "CharacterPhysics");
                }
                else
                {
                    Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                        _Effect, Vector3.zero,
                        _EffectPos, 1, false, "CharacterPhysics");
                }
            }

            return GetRandomValue(_AnimationNames);
        }

        return string.Empty;
    }

    public T GetRandomValue<T>(T[] array)
    {
        if (array == null) return default(T);
        // The int overload of Random.Range excludes the maximum, so index runs from 0 to Length-1.
        // An empty array makes the loop skip and returns default.
        int index = UnityEngine.Random.Range(0, array.Length);

        for (int i = 0; i < array.Length; i++)
        {
            T item = array[i];
            if (index == i) return item;
        }

        return default(T);
    }
}

public class ReactionChild : MonoBehaviour
{
    bool _ISSHowing = false;

    public void OnShow(bool visible = false)
    {
        gameObject.SetActive(visible);
        _ISSHowing = visible;
    }

    public bool ISShowing()
    {
        return _ISSHowing;
    }
}

/// <summary>
/// 事件节点 -- 基类
/// </summary>
public class ReactionTNodeBase : MonoBehaviour
{
    public int _ID;
    public AudioClip _AudioClip;
    public ParticleSpecialEffect _Effect;
    public Transform _EffectPos;
    public ParticleSpecialEffect _GuideEffect;
    public Transform _GuideEffectPos;  
    /// <summary>
    /// Handle from the effect manager for the guide effect started in OnPlay; 0 means none was
    /// started. DoReaction uses it to stop that effect.
    /// </summary>
    protected long guideEffectGuid;
    public Animator _Animator;
    public string[] _AnimationNames;
    public bool _PlayAutomaticOnce = false;

    [HideInInspector]
    public TheaterBase _ParentTheater = null;
    public string _AnimationRecorderName;
    public ParticleSpecialEffect _RecoderEffect;
    [HideInInspector]
    public string _ParamString = null; //new param support
    public virtual void ParseParam(string s)
    {
        _ParamString = s;
    }
    protected virtual void OnDestroy()
    {
        StopAllCoroutines();
    }

    protected virtual void Start()
    {

    }

    protected virtual void OnEnable() {
        if (_PlayAutomaticOnce)
        {
            StartCoroutine(StartDoReaction());
        }
    }

    IEnumerator StartDoReaction()
    {
        // Waiting one frame delays the reaction until after the enable. _ParentTheater must be
        // assigned by then because its AR flag is read.
        yield return 0;
        DoReaction(_ParentTheater._IsARShow);
    }

    public virtual void OnPlay(bool isarshow = false)
    {
        if (_GuideEffect != null)
        {
            if (null == _GuideEffectPos)
            {
                guideEffectGuid = Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _GuideEffect, Vector3.zero,
                    transform, 1, _GuideEffect.IsLoop, "CharacterPhysics");
            }
            else
            {
                guideEffectGuid = Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _GuideEffect, Vector3.zero,
                    _GuideEffectPos, 1, _GuideEffect.IsLoop, "CharacterPhysics");
            }
        }
    }

    /// <summary>
    /// Plays the sound, spawns the effect at _EffectPos or at this transform, ends the guide
    /// effect, and starts a random animation from _AnimationNames.
    /// </summary>
    public virtual void DoReaction(bool isarshow = false)
    {
        if (_AudioClip != null)
        {
            MonoSingleton<SoundManager>.Instance.StartPlaySoundOnly(_AudioClip, false);
        }

        if (_Effect != null)             
        {
            if (null == _EffectPos)
            {

                Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _Effect, Vector3.zero, 
                    transform, 1, _Effect.IsLoop, "CharacterPhysics");
            }
            else
            {
                Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _Effect, Vector3.zero,
                    _EffectPos, 1, _Effect.IsLoop, "CharacterPhysics");
            }
        }

        if (guideEffectGuid != 0)
        {
            Singleton<ParticleEffectMgr>.Instance.StopEffect(guideEffectGuid);
        }

        if (_Animator != null)
        {
            _Animator.Play(GetRandomValue(_AnimationNames));
        }
    }

    public virtual void OnShow(bool visible = false)
    {
        
    }

    /// <summary>
    /// Replays the node for recording. The effect is always non-looping, and the animator either
    /// plays _AnimationRecorderName or restarts whichever clip layer 0 is showing.
    /// </summary>
    public virtual void OnRecorder()
    {
        if (_Effect != null)
        {
            if (null == _EffectPos)
            {
                Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _Effect, Vector3.zero,
                    transform, 1, false, "CharacterPhysics");
            }
            else
            {
                Singleton<ParticleEffectMgr>.Instance.PlayEffect(
                    _Effect, Vector3.zero,
                    _EffectPos, 1, false, "CharacterPhysics");
            }
        }

        if (_Animator != null)
        {
            if (string.IsNullOrEmpty(_AnimationRecorderName))
            {
                PlayCurAnimator(_Animator);
            }
            else
            {
                _Animator.Play(_AnimationRecorderName);
            }
        }
    }

    void PlayCurAnimator(Animator animator)
    {
        // Reads the current clip on layer 0. If none is playing, the method logs and leaves the
        // animator as it is.
        var clipInfos = animator.GetCurrentAnimatorClipInfo(0);

        if (clipInfos == null || clipInfos.Length < 1)
        {
            //avoid NPE.
            Debug.LogError(gameObject.name + " curent action name not found");
            return;
        }

        string curActionName = clipInfos[0].clip.name;
        if (!string.IsNullOrEmpty(curActionName))
        {
            animator.Play(curActionName);
        }
    }

    /// <summary>
    /// Get the random item from the array.
    /// </summary>
    private T GetRandomValue<T>(T[] array)
    {
        if (array == null) return default(T);

        // Get the random index to get value.
        int index = UnityEngine.Random.Range(0, array.Length);

        for (int i = 0; i < array.Length; i++)
        {
            T item = array[i];
            if (index == i) return item;
        }

        return default(T);
    }
}

public class ReactionTNodeCustom : ReactionTNodeBase
{
    public CustomChild[] _Children;

    public int _ResetCount = 0;
    int _CurCount = 0;
    public override void DoReaction(bool isarshow = false)
    {
        base.DoReaction(isarshow);

        // With _ResetCount 3 the counter runs 1, 2, 3, 1, 2 and so on. With 0 it keeps growing, so
        // later reactions fire only children whose ranges cover the higher counts.
        if (_ResetCount > 0 && _CurCount >= _ResetCount)
            _CurCount = 0;

        _CurCount++;

        // Children are consulted only when an animator is set. base.DoReaction has already started
        // an animation, which the child's choice replaces.
        if (_Animator != null)
        {
            for (int i = 0; i < _Children.Length; i++)
            {
                CustomChild child = _Children[i];
                string playAction = child.OnPlay(_CurCount);
                if (!string.IsNullOrEmpty(playAction))
                {
                    // Stops at the first child that returned an animation. Earlier children whose
                    // count range matched but had no names have still played their sound and
                    // effect.
                    _Animator.Play("Base Layer." + playAction);
                    break;
                }
            }
        }
    }
}

public class ReactionTNodeDoSaveRendererTexture : ReactionTNodeBase
{
    public RandomTextureOnEnable _RandomTexture;

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void Start()
    {
        base.Start();
    }

    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        // Saves only after a texture has been chosen, using its name as the file name in the
        // default save folder.
        if (_RandomTexture && _RandomTexture._CurrentName != null && _RandomTexture._CurrentTexture != null)
        {
            StartCoroutine(SaveTextureToLocal.Instance.SaveTexture(SaveTextureToLocal._SaveDiscountPath, _RandomTexture._CurrentName, _RandomTexture._CurrentTexture));
        }
    }
}
