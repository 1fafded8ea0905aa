/*
 * Builds a nested state machine of ambient behaviours for a non-player character, and lets each
 * state change it by pushing another state's name. The outer state turns off look-at and body IK
 * on entry. MakeISM registers Idle, Come, Go, Speak and Patrol and starts in Idle. Idle waits four
 * seconds and then pushes Patrol or Speak at random; until then it pushes Come when the main
 * character is far away and Go when they are close. Come walks toward the main character until
 * near, Go walks to a point around them and then pushes Idle, and Speak and Patrol push Idle from
 * their Exit.
 */
using UnityEngine;
using System;

//直接使用Updater或者Steering的方式执行特定角色的AI行为（如寻路，避碰）
//与之冲突的状态为MoveState或者DodgeState
public class CharacterAIState : ISMISMState<CharacterBehavior> 
{
    public CharacterAIState(string name, CharacterBehavior entity,
        ISMStateMachine<CharacterBehavior> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        // Switches off look-at and body IK and returns the controller to its common playback
        // before the base entry runs.
        GetEntity().EnableLookAtIK(false);
        GetEntity().EnableBodyIK(false);
        GetEntity().ControllerBehavior.PlayCommon();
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

    public override void ReInit()
    {
        // When the nested machine exists, its stored Idle state is pushed before the base
        // re-initialisation, so a reset restarts the cycle from Idle; if Idle is missing from the
        // dictionary, nothing is pushed.
        if (mISM != null)
        {
            CharacterIdleState state = mISM.GetFromDic<CharacterIdleState>("Idle");
            if (state != null)
                mISM.Push(state);
        }
        base.ReInit();
    }

    protected override void MakeISM()
    {
        // The names registered here are the ones the nested states pass to mParentISM.Push, so
        // renaming one means changing every Push call that uses it.
        mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());
        mISM.CreateAndAdd<CharacterIdleState>("Idle", GetEntity());
        mISM.CreateAndAdd<CharacterComeState>("Come", GetEntity());
        mISM.CreateAndAdd<CharacterGoState>("Go", GetEntity());
        mISM.CreateAndAdd<CharacterSpeakState>("Speak", GetEntity());
        mISM.CreateAndAdd<CharacterPatrolState>("Patrol", GetEntity());

        mISM.Push("Idle");
    }

    public class CharacterIdleState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// World-unit thresholds: farther than comeDis from the main character triggers Come,
        /// closer than goDis triggers Go, and anything in between keeps the character idle.
        /// </summary>
        private float comeDis = 12;
        private float goDis = 3;

        /// <summary>
        /// Four-second idle period, reset in Enter, so each visit to Idle waits a full period
        /// before choosing Patrol or Speak.
        /// </summary>
        private CrudeElapsedTimer timer = new CrudeElapsedTimer(4.0f);
        private WeightCalculator<string> weight = new WeightCalculator<string>();

        public CharacterIdleState(string name, CharacterBehavior entity,
        ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
            // Only these two state names are added as candidates for the timed switch, and they
            // get equal weight.
            weight.AddElement("Patrol", 1);
            weight.AddElement("Speak", 1);
        }

        public override bool Enter()
        {
            timer.Reset();
            GetEntity().ControllerBehavior.mController.Idle();
            return base.Enter();
        }

        public override void Execute()
        {
            timer.Advance(Time.deltaTime);
            // The timer is checked first, so once four seconds have passed the random switch wins
            // even when the main character is in range; the distance checks run only while the
            // timer has not expired.
            if (timer.TimeOutCount > 0)
            {
                //触发新玩法
                mParentISM.Push(weight.RandomGetElement());
            }
            else
            {
                // The distance checks are skipped when the current main character is not a
                // MainCharacterBehavior, because the cast then yields null.
                MainCharacterBehavior mainctl = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter() as MainCharacterBehavior;

                if (mainctl != null)
                {
                    //TEST:和主角交互. 靠近时交互问好，远离时挥手再见
                    Vector3 posMain = mainctl.mCharacterObject.transform.position;
                    Vector3 delta = posMain - mEntity.mCharacterObject.transform.position;

                    // Example: at 15 units Come is pushed, at 2 units Go is pushed, and at 7 units
                    // nothing happens this frame.
                    if (delta.magnitude > comeDis)
                        mParentISM.Push("Come");
                    else if (delta.magnitude < goDis)
                        mParentISM.Push("Go");
                }
            }

            base.Execute();
        }
    }

    public class CharacterComeState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// Come stops approaching and hands over to Go once the main character is within 5 units.
        /// </summary>
        private float nearDis = 5;

        public CharacterComeState(string name, CharacterBehavior entity,
            ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
        }

        public override bool Enter()
        {
            ChatLogic chat = GameStateController.Instance.GetLogicInstance<ChatLogic>();
            // The greeting is shown only when both the chat logic and its UI exist.
            if (chat && chat._ChatUI)
                chat._ChatUI.SetAIHud("我来啦!");

            return base.Enter();
        }

        public override void Execute()
        {
            MainCharacterBehavior mainctl = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter() as MainCharacterBehavior;

            if (mainctl != null)
            {
                //TEST:和主角交互. 靠近时交互问好，远离时挥手再见
                Vector3 posMain = mainctl.mCharacterObject.transform.position;
                Vector3 delta = posMain - mEntity.mCharacterObject.transform.position;

                if (delta.magnitude < nearDis)
                    mParentISM.Push("Go");
                else
                {
                    // The direction is recomputed every frame from the live positions, so the
                    // character follows a main character who is moving.
                    mEntity.ControllerBehavior.mController.Move(delta.normalized, true);
                    // Go is pushed below nearDis, so this line only runs at 5 units or more;
                    // Mathf.Min(2f, d) / 2f is then 2 / 2 = 1, which means a full run portion
                    // throughout the approach.
                    mEntity.ControllerBehavior.mController.SetRunPortion(Mathf.Min(2f, delta.magnitude) / 2f);
                }
            }

            base.Execute();
        }
    }

    public class CharacterGoState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// Radius of the circle around the main character on which Go places its destination.
        /// </summary>
        private float farDis = 10f;
        private Vector3 destPos;

        public CharacterGoState(string name, CharacterBehavior entity,
        ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
        }

        public override bool Enter()
        {
            ChatLogic chat = GameStateController.Instance.GetLogicInstance<ChatLogic>();
            if (chat && chat._ChatUI)
                chat._ChatUI.SetAIHud("Bye Bye!");

            MainCharacterBehavior mainctl = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter() as MainCharacterBehavior;

            if (mainctl != null)
            {
                //TEST:和主角交互. 靠近时交互问好，远离时挥手再见
                Vector2 circle = UnityEngine.Random.insideUnitCircle.normalized * farDis;
                // The random unit direction, scaled by 10, is laid on the XZ plane, so the goal
                // lies 10 units from where the main character stood at entry; for example,
                // direction (0.6, 0.8) gives offset (6, 0, 8). If no main character is found at
                // entry, destPos keeps its previous value.
                destPos = mainctl.mCharacterObject.transform.position + new Vector3(circle.x, 0, circle.y);
            }

            return base.Enter();
        }

        public override void Execute()
        {
            MainCharacterBehavior mainctl = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter() as MainCharacterBehavior;

            if (mainctl != null)
            {
                Vector3 delta = destPos - mEntity.mCharacterObject.transform.position;

                // Arrival tolerance is 0.05 units; on arrival the machine goes back to Idle.
                if (delta.magnitude < 0.05f)
                    mParentISM.Push("Idle");
                else
                {
                    mEntity.ControllerBehavior.mController.Move(delta.normalized, true);
                    // The run portion falls off over the last 2 units: 1 unit left gives 0.5 and
                    // 0.5 left gives 0.25, so the character slows as it arrives.
                    mEntity.ControllerBehavior.mController.SetRunPortion(Mathf.Min(2f, delta.magnitude) / 2f);
                }
            }
            base.Execute();
        }
    }

    public class CharacterSpeakState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// Body-state hash captured on entry, just after PlayAction is called; Execute and IsOver
        /// compare against it.
        /// </summary>
        private int OrgHash;
        private int CurrentHash;
        /// <summary>
        /// Becomes true once the body state has been seen to differ from OrgHash, and is cleared
        /// only by the next Enter.
        /// </summary>
        private bool HasPlayed;

        public CharacterSpeakState(string name, CharacterBehavior entity,
        ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
        }

        //播放做操动作
        public override bool Enter()
        {
            HasPlayed = false;
            mEntity.ControllerBehavior.PlayAction(Singleton<ActionsConfig>.Instance.GetRandomAction());
            var orgState = mEntity.ControllerBehavior.GetCurrentBodyState();
            OrgHash = orgState.fullPathHash;
            CurrentHash = orgState.fullPathHash;

            ChatLogic chat = GameStateController.Instance.GetLogicInstance<ChatLogic>();
            if (chat && chat._ChatUI)
                chat._ChatUI.SetAIHud("今天天气不错！HELLO!");
            return base.Enter();
        }

        public override void Execute()
        {
            if (mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash != OrgHash)
                HasPlayed = true;
            base.Execute();
        }

        public override void Exit()
        {
            // Restores common playback and pushes Idle, so finishing Speak leads back to the idle
            // cycle.
            mEntity.ControllerBehavior.PlayCommon();
            mParentISM.Push("Idle");
            base.Exit();
        }

        protected override bool IsOver()
        {
            // The state is over only after the body has left the captured state and come back to
            // it: for example, hash A on entry, B while the action plays (which sets HasPlayed),
            // then A again returns true.
            if (HasPlayed && mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash == OrgHash)
                return true;
            return false;
        }
    }

    public class CharacterPatrolState : ISMState<CharacterBehavior>
    {
        /// <summary>
        /// Goal chosen in Enter, on the XZ plane around the character's position, keeping its
        /// current height.
        /// </summary>
        public Vector3 mDestPosition;
        private float goDis = 3;

        public CharacterPatrolState(string name, CharacterBehavior entity,
        ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {
        }

        public override bool Enter()
        {
            // insideUnitCircle is not normalised here, so the offset is anywhere from 0 to 2 units
            // long, unlike the fixed 10-unit radius in Go.
            Vector2 c = UnityEngine.Random.insideUnitCircle * 2f;
            Vector3 local = new Vector3(c.x, 0, c.y);
            Vector3 activeDestPosition = mEntity.gameObject.transform.position;
            activeDestPosition.x += local.x;
            activeDestPosition.z += local.z;
            mDestPosition = activeDestPosition;

            return base.Enter();
        }

        public override void Execute()
        {
            // The base update runs first, so it still happens on frames that return early after
            // pushing Go.
            base.Execute();

            MainCharacterBehavior mainctl = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter() as MainCharacterBehavior;

            if (mainctl != null)
            {
                //主角让出通道. 靠近时让路
                Vector3 posMain = mainctl.mCharacterObject.transform.position;
                Vector3 delta = posMain - mEntity.mCharacterObject.transform.position;

                // Within 3 units of the main character, Patrol gives way and pushes Go, which
                // picks a point 10 units from them.
                if (delta.magnitude < goDis)
                {
                    mParentISM.Push("Go");
                    return;
                }
            }

            //TEST:走向此处世界的目标位置
            Vector3 dest = mDestPosition - mEntity.ControllerBehavior.mController.gameObject.transform.position;
            mEntity.ControllerBehavior.mController.Move(dest.normalized, true);
        }

        public override void Exit()
        {
            // Pushes Idle, so ending a patrol returns to the idle cycle.
            mParentISM.Push("Idle");
            base.Exit();
        }

        protected override bool IsOver()
        {
            return MoveTowardsTarget();
        }

        private bool MoveTowardsTarget()
        {
            // The arrival radius scales with the controller's world x scale: scale 1 gives 0.2
            // units and scale 2 gives 0.4, and a distance equal to or below that counts as
            // arrived.
            float radius = mEntity.ControllerBehavior.mController.gameObject.transform.lossyScale.x;

            if (Vector3.Distance(mDestPosition, mEntity.ControllerBehavior.mController.gameObject.transform.position)
                > radius * 0.2f)
            {
                return false;
            }

            return true;
        }
    }

}
