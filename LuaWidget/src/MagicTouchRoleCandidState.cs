/*
 * Landing pose for a role that reached the ground unrecognized. Enter stops it, faces it sideways,
 * clears its balloons, plays the photo animation and effect, and resets the UI combo; IsOver hands
 * over to Hide after 2.5 seconds.
 */
using UnityEngine;

public class MagicTouchRoleCandidState : ISMState<MagicTouchRole>
{
    float curTime;
    float totalTime = 2.5f;
    public MagicTouchRoleCandidState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        //朝向
        mEntity._Rigid.velocity = new Vector3(0, 0, 0);
        // Roles at x >= 0 get yaw 90, others -90.
        if (mEntity.transform.position.x >= 0)
        {
            mEntity.transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        else {
            mEntity.transform.rotation = Quaternion.Euler(0, -90, 0);
        }

        //屏蔽台词
        mEntity.DespawnAllBallon();
        mEntity.anim.Play("Base Layer.Photo");
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_prefab/magictouch", "Effect_3", this.mEntity.transform.position, null, 1, false);
        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        ui.ReSetCombo();

        curTime = 0;
        // Custom enter code here.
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
        curTime += Time.deltaTime;
        base.Execute();
    }
    protected override bool IsOver()
    {
        // curTime grows in Execute from the zero set in Enter, so with totalTime 2.5 the push
        // happens on the first check at or after 2.5 seconds.
        bool over = curTime >= totalTime;
        if (over)
        {
            mParentISM.Push("Hide");
        }
        return over;
    }
}
