/*
 * Starts a round on entry. It shows the InGame frame, generates the round's shot list for the
 * exercise's difficulty level, zeroes the score, photo count and turn, and loads the first shot.
 * Its inner machine then cycles InitTurn, which builds the turn timer, and DoingTurn, which runs
 * the turn.
 */
using UnityEngine;

public class ARCharacterShotExercisePlayingState : ISMISMState<ARCharacterShotExercise>
{
    public ARCharacterShotExercisePlayingState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>().GetFrameCollection().Show("InGame");

        //产生本局游戏数据
        mEntity._ShotDataList = Singleton<ARCharacterShotConfig>.Instance.GenerateOneGameData(mEntity._DifficultyLv);
        mEntity._CurrentScore = 0;
        mEntity._CurrentPhotoCount = 0;
        mEntity._CurrentTurn = 0;
        // This runs after the resets because NextPose picks _ShotDataList[_CurrentTurn] and stops
        // the game once the list is used up.
        mEntity.NextPose();

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }

    protected override bool IsOver()
    {
        return base.IsOver();
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<ARCharacterShotExercise>(GetEntity());
        mISM.CreateAndAdd<ARCharacterShotInitTurnState>("InitTurn", GetEntity());
        mISM.CreateAndAdd<ARCharacterShotDoingTurnState>("DoingTurn", GetEntity());
        mISM.Push("InitTurn");
    }

  

}
