/*
 * Composite character state for free roaming. While it is active, taps send the character walking
 * and double taps on reaction colliders switch it to the reaction state. Enter registers both
 * handlers with the current BaseLogic and Exit removes them, so the handlers last only as long as
 * the state. Its inner state machine holds idle, move-to, random idle, patrol and blink states,
 * driven by the AI table named in MakeISM.
 */
using UnityEngine;

public class CharacterCommonState : ISMISMState<CharacterBehavior>
{
    public CharacterCommonState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        // Starts the common animation and turns off look-at and body IK before input handling
        // begins.
        GetEntity().ControllerBehavior.PlayCommon();

        mEntity.EnableLookAtIK(false);
        mEntity.EnableBodyIK(false);

        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDoubleEvent(OnDoubleTap);

        // Reports this state's name to the logic after the handlers are in place.
        GameStateController.Instance.GetLogicInstance<BaseLogic>().OnCharacterEnterState(mName);

        return base.Enter();
    }

    public override void Execute()
    {
        // Only a MainCharacterBehavior keeps looking at the current camera, refreshed every frame.
        MainCharacterBehavior mainChaBehavior = mEntity as MainCharacterBehavior;
        if (mainChaBehavior)
        {
            mainChaBehavior.StartLookAt(CameraManager.Instance.mCurrentCamera.transform.position);
        }
        
        base.Execute();
    }

    public override void Exit()
    {
        // The logic can be gone during teardown, in which case unregistering is skipped.
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDoubleEvent(OnDoubleTap);
        }

        base.Exit();
    }

    public override void ReInit()
    {
        // Pushes the inner Idle state again on re-init, if the inner machine and that state exist.
        if (mISM != null)
        {
            CharacterIdleState idle = mISM.GetFromDic<CharacterIdleState>("Idle");
            if (idle != null)
            {
                mISM.Push(idle);
            }
        }

        base.ReInit();
    }

    /// <summary>
    /// Walking starts only from Idle, MoveTo or Patrol; any other active inner state ignores the
    /// request. The destination is set before MoveTo is pushed.
    /// </summary>
    public void MoveTo(Vector3 target )
    {
        if (mISM.ContainsState("Idle") || mISM.ContainsState("MoveTo") || mISM.ContainsState("Patrol"))
        {

            string stateName = "MoveTo";
            CharacterMoveToState moveToState = mISM.GetFromDic<CharacterMoveToState>(stateName);
            moveToState.SetParam((int)CharacterMoveToState.EParamName.DestPosition, target);

            mISM.Push(moveToState);
        }
    }

    void OnTap(TapGesture gesture)
    {
        RaycastHit hit = new RaycastHit();
        // Only colliders on the ScenePhysics layer count as walk targets.
        string[] layerName = { "ScenePhysics" };
        LayerMask layer = LayerMask.GetMask(layerName);

        Camera cam = CameraManager.Instance.mCurrentCamera;
        if (cam == null)
        {
            ATrace.LogError("CameraManager.Instance.mCurrentCamera Null : CharacterCommonState");
            return;
        }
        // Casts from the pointer position with no distance limit.
        bool apply = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity, layer);

        if (apply)
        {
            if(GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
            {
                MoveTo(hit.point);
            }
            
        }
    }

    void OnDoubleTap(TapGesture gesture)
    {
        RaycastHit hit = new RaycastHit();
        // Only hits on CharacterReaction colliders that carry a CharacterReactionPart trigger the
        // switch.
        string[] layerName = { "CharacterReaction" };
        LayerMask layer = LayerMask.GetMask(layerName);
        Camera cam = CameraManager.Instance.mCurrentCamera;
        bool apply = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity, layer);

        if (apply)
        {
            CharacterReactionPart part = hit.collider.gameObject.GetComponent<CharacterReactionPart>();

            MainCharacterBehavior mainChaBehavior = GetEntity() as MainCharacterBehavior;
            if (part != null && mainChaBehavior != null)
            {
                mainChaBehavior.SetReactionState();
            }
        }
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());

        mISM.CreateAndAdd<CharacterIdleState>("Idle", GetEntity());

        mISM.CreateAndAdd<CharacterMoveToState>("MoveTo", GetEntity());

        mISM.CreateAndAdd<CharacterRandomIdleState>("RandomIdle", GetEntity());

        mISM.CreateAndAdd<CharacterPatrolState>("Patrol", GetEntity());

        // Idle is pushed before BlinkEyes is added and pushed.
        mISM.Push("Idle");

         mISM.CreateAndAdd<BlinkEyesState>("BlinkEyes", GetEntity());

         mISM.Push("BlinkEyes");

        mISM.AI = new AICalculator<CharacterBehavior>(mISM, "Character_Common_AI");
    }
}
