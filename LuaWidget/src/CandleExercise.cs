/*
 * Candle exercise driven by a state machine with Idle, Play and End states. Awake gets the
 * microphone input and pushes Idle, and Update ticks the machine each frame. Starting the exercise
 * pushes Play, and Play pushes End when its recording finishes. CreateSheet spawns the sheets that
 * Play moves.
 */
using UnityEngine;

public class CandleExercise : ExerciseBase
{
    public override string GetSelfName()
    {
        return "candle";
    }

    public ISMStateMachine<CandleExercise> mISM;
    [HideInInspector] public MicroPhoneInput mMicroPhone;

    public GameObject mSheetPrefab;

    private void Awake()
    {
        base.Awake();
        mMicroPhone = MicroPhoneInput.getInstance();

        MakeISM();
    }

    private void MakeISM()
    {
        mISM = new ISMStateMachine<CandleExercise>(this);

        mISM.CreateAndAdd<CandleExerciseIdleState>("Idle", this);
        mISM.CreateAndAdd<CandleExercisePlayState>("Play", this);
        mISM.CreateAndAdd<CandleExerciseEndState>("End", this);

        mISM.Push("Idle");
    }

    void Update()
    {
        mISM.Update();
    }

    public override void OnStartExercise()
    {
        base.OnStartExercise();
        mISM.Push("Play");
    }

    public GameObject CreateSheet(Vector3 pos)
    {
        // No parent is given, so the localPosition set below is effectively a world position.
        GameObject newSheet = GameObject.Instantiate(mSheetPrefab);
        newSheet.transform.localPosition = pos;
        return newSheet;
    }


}
