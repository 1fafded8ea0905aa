/*
 * Flee state: entering plays the run action, each frame the character steps along the direction
 * pointing from the exercise's main animal to itself, and leaving pushes Idle.
 */
using UnityEngine;

public class VR3DCharacterEscapeState : ISMState<VR3DMiniCharacterController>
{

    public VR3DCharacterEscapeState(string name, VR3DMiniCharacterController entity, ISMStateMachine<VR3DMiniCharacterController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.PlayAction("Run");
        return base.Enter();
    }
    public override void Execute()
    {
        VR3DCharacterExercise exerice = GameStateController.Instance.GetCurrentExercise<VR3DCharacterExercise>();
        // With no current VR3DCharacterExercise, the character stays put that frame.
        if(exerice!=null)
        {
            Vector3 dir = mEntity.gameObject.transform.position - exerice._MainAnimal.transform.position;
            mEntity.Move(dir.normalized);
        }
        

        base.Execute();
    }

    public override void Exit()
    {
        mParentISM.Push("Idle");
        base.Exit();
    }

}
