/*
 * Checks the rules of the state machine held by GameStateController. An exclusive push replaces
 * the current exclusive state, while a parallel state keeps running beside it. A state ended with
 * EndSelf leaves on the next frame, and GetCurrentFirstState reports Map ahead of the later-added
 * Pulse. StartController resets the engine loop and steps one frame so that Start builds the
 * machine with Upgrade pushed.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The state machine rules the screens and characters rest on, shown on GameStateController and
/// its Game*State screens.
/// </summary>
public class StateMachineTests
{
    public class PulseState : ISMState<GameStateController>
    {
        /// <summary>
        /// Counts Execute calls, one per frame while the state is on the machine.
        /// </summary>
        public int Runs;

        /// <summary>
        /// The Parallel1 group lets this state run beside the exclusive state.
        /// </summary>
        public PulseState(string name, GameStateController entity, ISMStateMachine<GameStateController> parentISM, int priority)
            : base(name, entity, parentISM, priority, "Parallel1")
        {
        }

        public override void Execute()
        {
            Runs++;
        }
    }

    static GameStateController StartController()
    {
        EngineLoop.Reset();
        GameStateController c = new GameObject("controller").AddComponent<GameStateController>();
        // Start builds the machine and pushes "Upgrade".
        EngineLoop.Step();
        return c;
    }

    [Fact]
    public void ExclusivePushReplacesTheExclusiveState()
    {
        GameStateController c = StartController();
        c.mISM.Push("Hall");
        Assert.False(c.mISM.ContainsState("Upgrade"));
        Assert.IsType<GameHallState>(Assert.Single(c.mISM.GetAllState()));
    }

    [Fact]
    public void ParallelStateRunsBesideTheExclusiveOne()
    {
        GameStateController c = StartController();
        PulseState pulse = c.mISM.CreateAndAdd<PulseState>("Pulse", c);
        c.mISM.Push("Pulse");
        c.mISM.Push("Hall");
        EngineLoop.RunFrames(2);
        Assert.True(c.mISM.ContainsState("Hall"));
        // Two frames give two runs, so Pulse stayed on the machine through the push of Hall.
        Assert.Equal(2, pulse.Runs);
    }

    [Fact]
    public void StateWhoseIsOverIsTrueLeaves()
    {
        GameStateController c = StartController();
        c.mISM.GetFromDic<GameBaseState>("Upgrade").EndSelf();
        // One frame after EndSelf, Upgrade is removed and no state is left.
        EngineLoop.Step();
        Assert.Empty(c.mISM.GetAllState());
    }

    [Fact]
    public void FirstStateIsTheEarliestRegisteredActiveOne()
    {
        GameStateController c = StartController();
        c.mISM.CreateAndAdd<PulseState>("Pulse", c);
        c.mISM.Push("Pulse");
        c.mISM.Push("Map");
        Assert.Equal("Map", c.mISM.GetCurrentFirstState());
        Assert.Equal(GameStateController.ENUM_GAMESTATE.EGS_MAP, c.GetCurrentStateEnum());
    }
}
