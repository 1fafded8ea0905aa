/*
 * Final step for a recognized role that landed: plays a cloud effect where it stands, then returns
 * its balloons, its paparazzo and the role itself to the current exercise.
 */
using UnityEngine;

public class MagicTouchRoleDropState : ISMState<MagicTouchRole>
{

    public MagicTouchRoleDropState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        // Custom enter code here.
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_prefab/magictouch", "Effect_cloud_01", this.mEntity.transform.position, null, 1, false);

        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();

        // Balloons are cleared first, which also clears each child's owner link before the role
        // goes back.
        mEntity.DespawnAllBallon();

        exerise.Despawn(mEntity.paparazzoTransform);
        exerise.Despawn(mEntity.transform);

        return base.Enter();
    }

    public override void Exit()
    {
        // Custom exit code here.
        base.Exit();
    }
    public override void Execute()
    {
        // Custom run code here.
        base.Execute();
    }
}
