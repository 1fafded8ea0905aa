/*
 * Composite state that keeps the character facing the camera and lets the player interact with
 * body parts. Its inner Idle state turns single taps on reaction parts into AI triggers. It turns
 * a finger-down on a part with an IK effector, or on empty space, into an IKControl drag. It hands
 * back to the common state once its timer runs out. A double tap sets a flag that makes the outer
 * state return to the common state once inner Idle is active.
 */
using System;
using UnityEngine;

public class CharacterReactionMainSceneState : ISMISMState<CharacterBehavior>
{
    /// <summary>
    /// Set by a double tap, cleared on Enter and Exit, and read on each Execute.
    /// </summary>
    private bool CanReturnCommon = false;
    
    public CharacterReactionMainSceneState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        // Removes IKSmooth from the parent machine when this state starts.
        mParentISM.Pop("IKSmooth");

        CanReturnCommon = false;
        GetEntity().ControllerBehavior.PlayCommon();

        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDoubleEvent(OnDoubleTap);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().OnCharacterEnterState(mName);

        return base.Enter();
    }

    public override void Execute()
    {
        // Faces the camera horizontally: the camera offset is flattened onto the ground plane and
        // normalized. For example, a camera offset of (3, 5, 4) becomes (0.6, 0, 0.8).
        Vector3 Direction = (CameraManager.Instance.mCurrentCamera.transform.position - mEntity.mCharacterObject.transform.position);
        Direction = Vector3.ProjectOnPlane(Direction, Vector3.up);
        Direction.Normalize();
        mEntity.ControllerBehavior.mController.Turn(Direction, true);

        // The return waits for inner Idle to be active, so a double tap during IKControl or
        // ActionOnce takes effect only once Idle is back.
        if (CanReturnCommon && GetISM().ContainsState("Idle"))
        {
            ATrace.Log("Execute Common ReactionMainState");
            (GetEntity() as MainCharacterBehavior).SetCommonState();
        }

        base.Execute();
    }

    public override void Exit()
    {
        CanReturnCommon = false;

        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            // Cleanup goes through ClearDelegate instead of unregistering OnDoubleTap by name.
            GameStateController.Instance.GetLogicInstance<BaseLogic>().ClearDelegate();
        }

        // IK is switched off on leaving, whichever inner state was active.
        GetEntity().EnableLookAtIK(false);
        GetEntity().EnableBodyIK(false);

        base.Exit();
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());

        mISM.CreateAndAdd<IdleState>("Idle", GetEntity());

        mISM.CreateAndAdd<ActionOnceState>("ActionOnce", GetEntity());

        mISM.CreateAndAdd<IKControlState>("IKControl", GetEntity());

        mISM.Push("Idle");

        mISM.AI = new AICalculator<CharacterBehavior>(mISM, "Character_ReactionMainScene");
    }

    private void OnDoubleTap(TapGesture gesture)
    {
        ATrace.Log("OnDoubleTap ReactionMainState");
        CanReturnCommon = true;
    }

    public class IdleState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// Advanced by Time.deltaTime each frame and reset on Enter. Once it reports a timeout, the
        /// character returns to the common state.
        /// </summary>
        private CrudeElapsedTimer timer = new CrudeElapsedTimer(8.0f);

        public IdleState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
        }

        public override bool Enter()
        {
            // Restarting the timer gives each entry a fresh wait.
            timer.Reset();

            GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerDownEvent(OnFingerDown);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);

            GetEntity().EnableBodyIK(false);
            GetEntity().EnableLookAtIK(false);

            mEntity.ControllerBehavior.PlayCommon();

            return base.Enter();
        }

        public override void Execute()
        {
            timer.Advance(Time.deltaTime);

            // Any timeout count above zero hands the character back to the common state.
            if (timer.TimeOutCount > 0)
            {
                (GetEntity() as MainCharacterBehavior).SetCommonState();
            }

            base.Execute();
        }

        public override void Exit()
        {
            if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
            {
                GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerDownEvent(OnFingerDown);
                GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
            }
            base.Exit();
        }

        /// <summary>
        /// True only while the body animator's current state is Base Layer.Actions.Idle.
        /// </summary>
        private bool IsReallyIdle()
        {
            if (mEntity.ControllerBehavior.GetCurrentBodyState().IsName("Base Layer.Actions.Idle"))
            {
                return true;
            }

            return false;
        }

        private void OnTap(TapGesture gesture)
        {
            // 如果角色目前的行为不是Idle的话，就跳过这个响应
            if (!IsReallyIdle())
            {
                return;
            }

            // Multi-tap gestures are ignored here; the outer state handles double taps.
            if (gesture.Taps > 1)
            {
                return;
            }

            RaycastHit hit = new RaycastHit();
            string[] layerName = { "CharacterReaction" };
            LayerMask layer = LayerMask.GetMask(layerName);

            {
                Camera cam = CameraManager.Instance.mCurrentCamera;
                bool apply = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity, layer);

                if (apply)
                {
                    CharacterReactionPart part = hit.collider.gameObject.GetComponent<CharacterReactionPart>();

                    // Only parts without an IK effector trigger an AI reaction; parts with one are
                    // dragged through OnFingerDown instead.
                    if (part != null
                        && part.EffectorEntity == null)
                    {
                        if (mParentISM.AI != null)
                        {
                            // Fires the Idle/TapCharacter condition with the part name as its
                            // value.
                            mParentISM.AI.SetConditionTrigger("Idle", "TapCharacter", part.PartName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether to start IKControl. A part with an effector starts a drag on that part,
        /// and empty space starts IKControl with no part. A hit without a part, or on a part
        /// lacking an effector, does nothing.
        /// </summary>
        private void OnFingerDown(FingerDownEvent e)
        {
            // 如果角色目前的行为不是Idle的话，就跳过这个响应
            if (!IsReallyIdle())
            {
                return;
            }


            RaycastHit hit = new RaycastHit();
            string[] layerName = { "CharacterReaction" };
            LayerMask layer = LayerMask.GetMask(layerName);

            {
                Camera cam = CameraManager.Instance.mCurrentCamera;
                bool apply = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity, layer);

                if (apply)
                {
                    CharacterReactionPart part = hit.collider.gameObject.GetComponent<CharacterReactionPart>();

                    if (part != null)
                    {
                        if (part.EffectorEntity == null)
                        {
                            return;
                        }
                        IKControlState ikControl = mParentISM.GetFromDic<IKControlState>("IKControl");
                        // The start point and part are set before the push.
                        ikControl.ScreenStartPoint = e.Position;
                        ikControl.ReactionPart = part;
                        mParentISM.Push(ikControl);
                    }
                }
                else
                {
                    IKControlState ikControl = mParentISM.GetFromDic<IKControlState>("IKControl");
                    ikControl.ScreenStartPoint = e.Position;
                    ikControl.ReactionPart = null;
                    mParentISM.Push(ikControl);
                }
            }
        }
    }
}
