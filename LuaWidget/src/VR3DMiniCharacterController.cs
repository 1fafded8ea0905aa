/*
 * Base for a VR mini character. Start loads its prefab; the load callback instantiates the model,
 * hands it with this transform to MiscUtility.ChangeTransformParentZero, takes its Animator,
 * builds a five-state machine with an AI from _AIFile, and then raises OnLoadedEvent. States call
 * Move to walk and the Play methods to drive the body and face layers. The Animator and mISM exist
 * only after loading, so none of these may be used before OnLoadedEvent.
 */
using UnityEngine;

public class VR3DMiniCharacterController : ISMObject<VR3DMiniCharacterController>
{
    public delegate void OnLoadedHandler(GameObject go, object param);
    public event OnLoadedHandler OnLoadedEvent;

    public string _AIFile;
    public string _BundleName;
    public string _AssetName;
    public float _Speed = 10;
    [HideInInspector]
    public Animator mAnimator;


    protected void Start()
    {
        base.Start();

        BaseLoader<ExerciseLoader>.Instance.StartLoadPrefab(_BundleName, _AssetName, OnLoadedRole);
    }
    void OnLoadedRole(object objloaded, object param)
    {
        GameObject role = objloaded as GameObject;
        GameObject rolenew = Instantiate(role);
        MiscUtility.ChangeTransformParentZero(transform, rolenew.transform, true);
        mAnimator = rolenew.GetComponent<Animator>();
        // MakeISM runs before the event so that listeners can reach mISM.AI.
        MakeISM();
        if (OnLoadedEvent != null)
        {
            OnLoadedEvent(gameObject, null);
        }
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<VR3DMiniCharacterController>(this);

        // Add all states into this state machine
        mISM.CreateAndAdd<VR3DCharacterIdleState>("Idle", this);
        mISM.CreateAndAdd<VR3DCharacterEscapeState>("Escape", this);
        mISM.CreateAndAdd<VR3DCharacterPatrolState>("Patrol", this);
        mISM.CreateAndAdd<VR3DCharacterCatchState>("Catch", this);
        mISM.CreateAndAdd<VR3DCharacterDeathState>("Death", this);

        // Choose first state, must do this.
        mISM.Push("Idle");

        //init AI
        mISM.AI = new AICalculator<VR3DMiniCharacterController>(mISM, _AIFile);
    }


    /// <summary>
    /// Turns forward onto dir, then converts dir to local space for Translate, which moves in Self
    /// space. The step therefore follows world dir at _Speed times speed per second; _Speed 10 and
    /// speed 0.5 give 5 units per second.
    /// </summary>
    public void Move(Vector3 dir, float speed = 1)
    {

        transform.rotation = Quaternion.FromToRotation(transform.forward, dir) * transform.rotation;
        Vector3 relativePos = transform.InverseTransformDirection(dir);
        Vector3 move = relativePos * _Speed * Time.deltaTime * speed;
        transform.Translate(move);
    }
    /// <summary>
    /// Layer 0 holds the body and layer 1 the face.
    /// </summary>
    public AnimatorStateInfo GetCurrentBodyState()
    {
        return mAnimator.GetCurrentAnimatorStateInfo(0);
    }
    public AnimatorStateInfo GetCurrentFaceState()
    {
        return mAnimator.GetCurrentAnimatorStateInfo(1);
    }
    public void PlayFaceAction(string name)
    {
        PlayOnce(string.Format("Face Layer.{0}", name));
    }
    public void PlayAction(string name)
    {
        string ac = string.Format("Base Layer.Actions.{0}", name);
        PlayOnce(ac);
        // The face state paired with the full action path in ActionsConfig, if any, plays
        // alongside it.
        string face = Singleton<ActionsConfig>.Instance.GetFaceAction(ac);
        if (face != null)
        {
            PlayOnce(face);
        }
    }

    public void PlayCommon()
    {
        PlayOnce("Base Layer.Actions.Idle");
    }
    public void PlaySystemAction(string systemname, string name, bool crossfade = false, float time = 0)
    {
        // Passes time through, so crossfade true without a time gives a zero-length fade rather
        // than PlayOnce's 0.5.
        string str = string.Format("Base Layer.{0}.{1}", systemname, name);
        PlayOnce(str, crossfade, time);
    }
    void PlayOnce(string str, bool crossfade = false, float time = 0.5f)
    {
        if (crossfade)
        {
            mAnimator.CrossFade(str, time);
        }
        else
        {
            mAnimator.Play(str);
        }
    }
    /// <summary>
    /// Unlike the string overload, this one cross-fades by default.
    /// </summary>
    public void PlayOnce(int hash, bool crossfade = true, float time = 0.5f)
    {
        if (crossfade)
        {
            mAnimator.CrossFade(hash, time);
        }
        else
        {
            mAnimator.Play(hash);
        }
    }

}
