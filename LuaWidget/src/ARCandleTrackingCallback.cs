/*
 * Relights the current candle exercise's candle whenever a tracking event reports a target as
 * Found, and logs every reported tracking state, whether found or not.
 */
using UnityEngine;
using System.Collections.Generic;
using metaio;

public class ARCandleTrackingCallback : metaioCallback 
{
    protected override void onTrackingEvent(List<TrackingValues> trackingValues)
    {       
        foreach (var v in trackingValues)
        {
            if (v.state == TrackingState.Found)
            {
                GameLogic logic = GameStateController.Instance.GetLogicInstance<GameLogic>();
                ARCandleExercise exercise = logic.GetCurrentExercise<ARCandleExercise>();
                exercise.mCandle.Lit();
            }

            Debug.Log(v.state);
        }
    }
}
