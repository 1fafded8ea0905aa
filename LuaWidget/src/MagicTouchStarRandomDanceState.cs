/*
 * Dance state for the star: it opens with a wave, then every 3 to 5 seconds plays one of four
 * actions picked at random until another state takes over.
 */
using UnityEngine;

public class MagicTouchStarRandomDanceState : ISMState<MagicTouchStar>
{
    string[] actions = new string[] { "Dance1", "Dance2", "Dance3", "Wave" };
    float curTime;
    float curLast = 3;

    public MagicTouchStarRandomDanceState(string name, MagicTouchStar entity, ISMStateMachine<MagicTouchStar> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }
    public override bool Enter()
    {
        mEntity._Animator.Play("Base Layer.MagicTouch.Wave");
        curTime = 0;
        // The first interval is drawn here, so the initial 3 is not used.
        curLast = UnityEngine.Random.Range(3f, 5f);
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
        curTime += Time.deltaTime;
        
        // With curLast 4.2, about 4.2 seconds in a new action plays and the timer restarts with a
        // fresh interval.
        if (curTime >= curLast)
        {
            curTime = 0;
            curLast = UnityEngine.Random.Range(3f, 5f);
            string action = actions[UnityEngine.Random.Range(0, actions.Length)];
            string ac = string.Format("Base Layer.MagicTouch.{0}", action);
            mEntity._Animator.Play(ac);
        }
        // Custom run code here.
        base.Execute();
    }
}
