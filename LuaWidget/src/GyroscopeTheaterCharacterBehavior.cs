/*
 * Drives a character spawned by the gyroscope theater through a small state machine. Show plays an
 * intro animation and then pushes Live, which never ends by itself. A tap routed through
 * StartToScore pushes Vanish, which flies the character toward a point above the score label and
 * then removes it through the factory as a hit. VanishInTime and OnVanishInTime give a second exit
 * path: a timed-out animation followed by removal without the hit flag. The states reach the
 * theater and factory through the current ARShowExercise, and the factory destroys the object.
 */
using UnityEngine;

using Google.ProtocolBuffers.Collections;

using StarProto;
public class GyroscopeTheaterCharacterBehavior : CharacterBehavior
{
    /// <summary>
    /// Only whether this is non-null is checked, in the Show state, to decide if the Show animation
    /// is played.
    /// </summary>
    public RuntimeAnimatorController _ControllerAsset;

    public GyroscopeCameraController _ControllerCamera;

    /// <summary>
    /// Copied into the Vanish state once, in MakeISM; changing it later does not reach an already
    /// built state.
    /// </summary>
    public float _FlySpeed = 10;

    /// <summary>
    /// Recomputed every frame by the Vanish state and used both as its Lerp target and its arrival
    /// test.
    /// </summary>
    [HideInInspector]
    public Vector3 _VanishWPos = Vector3.zero;

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<GyroscopeTheaterCharacterShowState>("Show", this);
        mISM.CreateAndAdd<GyroscopeTheaterCharacterLiveState>("Live", this);

        // Only the Vanish state gets the speed; Show and Live need no settings.
        var liveState = mISM.CreateAndAdd<GyroscopeTheaterCharacterVanishState>("Vanish", this);
        liveState.speed = _FlySpeed;

        // Show is the first active state; its Exit pushes Live, so the order is Show, then Live,
        // then Vanish on a hit.
        mISM.Push("Show");
    }

    void OnDisable()
    {
    }

    void Start()
    {
        // Runs the base setup before the state machine is built.
        base.Start();

        MakeISM();

        Renderer[] rs =  gameObject.GetComponentsInChildren<Renderer>();
        // Gives every child renderer its own material instance, so later material changes stay on
        // this character.
        foreach(Renderer r in rs){
            r.material = new Material(r.material);
        }
    }

    protected override void OnLoaded(object go, object param)
    {
        // The loaded object becomes mCharacterObject, whose Animator the vanish paths drive; a
        // non-GameObject argument leaves it null.
        mCharacterObject = go as GameObject;
    }

    void Update()
    {
        base.Update();
    }

    public void StartToScore()
    {
        // Called by the factory when a center-screen raycast hits this character.
        mISM.Push("Vanish");
    }

    public void VanishInTime()
    {
        // The same clip name is played on the loaded character and on this object, and each
        // Animator is skipped when it is missing.
        Animator ani = mCharacterObject.GetComponent<Animator>();
        if (ani != null)
        {
            ani.Play("Base Layer.VanishInTime");
        }

        Animator ani2 = gameObject.GetComponent<Animator>();
        if (ani2 != null)
        {
            ani2.Play("Base Layer.VanishInTime");
        }
    }

    public void OnVanishInTime()
    {
        // not tap
        ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if(ex != null){
            // Removal happens only when the current theater is a GyroscopeTheater with a _GameUI;
            // beat defaults to false, so the factory plays its hide effect.
            GyroscopeTheater showingTheater =  ex.GetCurrentShowingTheater() as GyroscopeTheater;
                    
            if(showingTheater != null && showingTheater._GameUI != null){
                showingTheater._Factory.RemoveObject(this);

            }

        }
    }
}

public class GyroscopeTheaterCharacterShowState : ISMState<CharacterBehavior>
{
    /// <summary>
    /// Hash of the animator state before Show started; returning to it marks the end of Show.
    /// </summary>
    private int OrgHash;

    private int CurrentHash;

    /// <summary>
    /// Set once the animator has left OrgHash, so IsOver cannot be true before Show actually
    /// begins.
    /// </summary>
    private bool HasPlayed;

    private Animator ani;

    public GyroscopeTheaterCharacterShowState(
        string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        :
        base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }


    public override bool Enter()
    {
        HasPlayed = false;

        GyroscopeTheaterCharacterBehavior gtc = mEntity as GyroscopeTheaterCharacterBehavior;
        if(gtc != null && gtc._ControllerCamera != null){
            // Turns the character model toward the gyroscope camera before the intro plays.
            mEntity.mCharacterObject.transform.LookAt(gtc._ControllerCamera.transform.position);
        }

        ani = mEntity.gameObject.GetComponent<Animator>();

        if ((mEntity as GyroscopeTheaterCharacterBehavior)._ControllerAsset != null && ani != null)
        {
            AnimatorStateInfo asi = ani.GetCurrentAnimatorStateInfo(0);
            // Both hashes start at the current state, so Show is judged relative to whatever was
            // playing on entry.
            OrgHash = asi.fullPathHash;
            CurrentHash = asi.fullPathHash;
            ani.Play("Base Layer.Show");
        }

        return base.Enter();
    }


    public override void Execute()
    {
        // Example: the state is Idle on entry, Show starts, the hash differs and HasPlayed becomes
        // true; when the animator returns to Idle, IsOver reports true.
        if (ani.GetCurrentAnimatorStateInfo(0).fullPathHash != OrgHash)
        {
            HasPlayed = true;

        }

        base.Execute();

    }

    public override void Exit()
    {

        // Pushing Live here makes Live follow Show whenever Show exits.
        mParentISM.Push("Live");

        base.Exit();
    }

    protected override bool IsOver()
    {
        if (HasPlayed)
        {
            if (ani.GetCurrentAnimatorStateInfo(0).fullPathHash == OrgHash)
            {
                return true;
            }
        }
        return false;
    }
}

public class GyroscopeTheaterCharacterLiveState : ISMState<CharacterBehavior>
{
    public GyroscopeTheaterCharacterLiveState(
    string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        :
    base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {

        return base.Enter();
    }


    public override void Execute()
    {

        base.Execute();

    }

    public override void Exit()
    {

        base.Exit();
    }

    protected override bool IsOver()
    {

        // Never over, so Live lasts until another state such as Vanish is pushed.
        return false;
    }
}

public class GyroscopeTheaterCharacterVanishState : ISMState<CharacterBehavior>
{
    /// <summary>
    /// Fraction factor for the Lerp in Execute, set from _FlySpeed.
    /// </summary>
    public float speed = 10;

    public GyroscopeTheaterCharacterVanishState(
    string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        :
    base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        // Starts the Vanish clip on both Animators once, on entry; the movement is done in code in
        // Execute.
        Animator ani = mEntity.mCharacterObject.GetComponent<Animator>();
        if (ani != null)
        {
            ani.Play("Base Layer.Vanish");
        }

        Animator ani2 = mEntity.gameObject.GetComponent<Animator>();
        if (ani2 != null)
        {
            ani2.Play("Base Layer.Vanish");
        }
        return base.Enter();
    }


    public override void Execute()
    {
        ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if(ex != null){
            GyroscopeTheater showingTheater =  ex.GetCurrentShowingTheater() as GyroscopeTheater;
                    
            if(showingTheater != null && showingTheater._GameUI != null){
                Camera camera = showingTheater._GameUI.GetComponentInChildren<Camera>();

                int width = Screen.width;
                int height = Screen.height;

                // The label's local position is treated as a pixel offset from the screen center.
                Vector3 screenPos = showingTheater._GameUI._CountLB.transform.localPosition;
                // Example: on a 1080 by 1920 screen with the label at (-400, 800), this gives
                // (140, 1760, 20), and y becomes 2060 after the 300-pixel lift; the z of 20 is the
                // depth in front of the camera. Width and height are halved with integer division.
                Vector3 worldPos = new Vector3(width / 2 + screenPos.x , height / 2 + screenPos.y , 20);

                worldPos.y += 300;

                (mEntity as GyroscopeTheaterCharacterBehavior)._VanishWPos = showingTheater._Factory._ControlCamera.ScreenToWorldPoint(worldPos) ;

            
            }

        }


        // Moves deltaTime times speed of the remaining distance each frame, for example about 0.17
        // at 60 fps with speed 10, so the approach slows as it nears the target. Without a theater
        // the last computed target, or zero at first, is used.
        mEntity.transform.position = Vector3.Lerp(mEntity.transform.position , (mEntity as GyroscopeTheaterCharacterBehavior)._VanishWPos , Time.deltaTime * speed);

        base.Execute();

    }

    public override void Exit()
    {
        //通过飞消失，算打中
        ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if(ex != null){
            GyroscopeTheater showingTheater =  ex.GetCurrentShowingTheater() as GyroscopeTheater;
                    
            if(showingTheater != null && showingTheater._Factory != null){
                // beat is true here, so the factory skips the hide effect when removing a
                // character that flew away.
                showingTheater._Factory.RemoveObject((mEntity as GyroscopeTheaterCharacterBehavior) , true);

            }

        }
        base.Exit();
    }

    protected override bool IsOver()
    {

        // The flight ends once the character is less than 2 world units from the target.
        if ((mEntity.transform.position - (mEntity as GyroscopeTheaterCharacterBehavior)._VanishWPos).magnitude < 2 )
        {
            return true;
        }

        return false;
    }
}
