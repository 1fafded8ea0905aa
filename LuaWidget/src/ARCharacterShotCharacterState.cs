/*
 * Nests a pose machine inside the character's ARCharacterShot state: Idle is pushed first,
 * NextPose pushes TransPose and Idle pushes Idle again. TransPose plays the exercise's current
 * shot motion on entry and moves to CeasePose once that animation has played through. CeasePose
 * does nothing of its own, so the pose holds until the next push.
 */
using UnityEngine;
using System;

public class ARCharacterShotCharacterState : ISMISMState<CharacterBehavior> 
{
    public ARCharacterShotCharacterState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] {"Exclusive" })
    {
    }
    
    public override bool Enter()
    {
        return base.Enter(); //当前状态设置为自己
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());
        mISM.CreateAndAdd<CharacterIdleState>("Idle", GetEntity());
        mISM.CreateAndAdd<TransPoseState>("TransPose",GetEntity());
        mISM.CreateAndAdd<CeasePoseState>("CeasePose", GetEntity());
        mISM.Push("Idle");
    }

    public void NextPose()
    {
        mISM.Push("TransPose");
    }

    public void Idle()
    {
        mISM.Push("Idle");
    }

   
    public class TransPoseState : ISMState<CharacterBehavior>
    {
        public TransPoseState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {

        }
        private float _Speed = 20;

        public override bool Enter()
        {
            int randomAction = UnityEngine.Random.Range(1, 6);
    
            ARCharacterShotExercise exercise = GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>();
            // The motion comes from the exercise's _CurrentShotData, so the exercise must set that
            // data before the character's NextPose pushes this state, which
            // ARCharacterShotExercise.NextPose does.
            mEntity.ControllerBehavior.PlaySystemAction("ARCharacterShot", exercise._CurrentShotData._Motion,true);
          
            return base.Enter();
        }
        public override void Execute()
        {
            // A normalizedTime of 1 means the current body animation has completed one full play;
            // for example, 0.98 keeps the pose and 1.0 moves to CeasePose.
            if (mEntity.ControllerBehavior.GetCurrentBodyState().normalizedTime >= 1)
            {
                //回到另外一个动画
                mParentISM.Push("CeasePose");
            }

            base.Execute();
        
        }
    }

    public class CeasePoseState : ISMState<CharacterBehavior>
    {
        public CeasePoseState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
            : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
        {

        }

        public override bool Enter()
        {
         
            return base.Enter();
        }

        public override void Exit()
        {
            base.Exit();

        }
    }
    
}
