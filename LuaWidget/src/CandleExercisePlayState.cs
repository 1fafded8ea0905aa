/*
 * Play state of the candle exercise. Entering starts microphone recording, and the end of the
 * recording pushes End. Each tick spawns sheets at ZStart at ZUnit spacing and moves every sheet
 * by the microphone loudness. Sheets that pass ZEnd are destroyed. Exit destroys every remaining
 * sheet so the next entry starts fresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class CandleExercisePlayState : ISMState<CandleExercise>
{
    //持有此對象為最新產(chǎn)生的桌布
    GameObject SheetsTail;
    Queue<GameObject> SheetsQueue = new Queue<GameObject>();
    Queue<GameObject> SheetsQueueWillDestroy = new Queue<GameObject>();

    public float ZStart = 60;
    public float ZEnd = -20;
    public float ZUnit = 10;

    float mSpeed = 0.3f;


    public CandleExercisePlayState(string name, CandleExercise entity, ISMStateMachine<CandleExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {

        // Starts recording with argument 20; OnRecordEnd fires when the recording ends.
        mEntity.mMicroPhone.StartRecord(20, OnRecordEnd);
        return base.Enter();
    }

    /// <summary>
    /// 產(chǎn)生桌子的邏輯
    /// 聲音控制桌布移動的邏輯
    /// </summary>
    public override void Execute()
    {
        base.Execute();

        //產(chǎn)生桌子的邏輯
        if (SheetsTail == null)
        {
            GameObject newSheet = mEntity.CreateSheet(new Vector3(0, 0, ZStart));
            SheetsQueue.Enqueue(newSheet);
            SheetsTail = newSheet;
        }
        else if (SheetsTail.transform.localPosition.z < (ZStart - ZUnit))
        {
            GameObject newSheet = mEntity.CreateSheet(new Vector3(0, 0, SheetsTail.transform.localPosition.z + ZUnit));
            SheetsQueue.Enqueue(newSheet);
            SheetsTail = newSheet;
        }

        //聲音控制桌子移動的邏輯
        float manipLevel = -mEntity.mMicroPhone.loudness * mSpeed;
        foreach (var go in SheetsQueue)
        {
            go.transform.Translate(new Vector3(0, 0, manipLevel));
            if (go.transform.localPosition.z < ZEnd)
            {
                SheetsQueueWillDestroy.Enqueue(go);
            }
        }

        // Dequeue drops the front entry once per removed sheet. This works because all sheets move
        // by the same step, so the oldest sheets, at the front, are always the ones past ZEnd.
        foreach (var go in SheetsQueueWillDestroy)
        {
            SheetsQueue.Dequeue();
            GameObject.Destroy(go);
        }
        SheetsQueueWillDestroy.Clear();
    }

    public override void Exit()
    {
        SheetsTail = null;
        foreach (var go in SheetsQueue)
        {
            GameObject.Destroy(go);
        }
        foreach (var go in SheetsQueueWillDestroy)
        {
            GameObject.Destroy(go);
        }
        SheetsQueue.Clear();
        SheetsQueueWillDestroy.Clear();
        base.Exit();
    }

    public override void ReInit()
    {
        base.ReInit();
    }

    private void OnRecordEnd()
    {
        mParentISM.Push("End");
    }
}
