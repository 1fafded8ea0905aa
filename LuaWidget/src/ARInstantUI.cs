/*
 * Screen for the instant mode: one button returns to the map, another starts 2D instant tracking
 * on the current exercise.
 */
using UnityEngine;

public class ARInstantUI : GameUI 
{
    void Awake()
    {
        base.Awake();
        // A collection already assigned is kept; otherwise the one on this object is used.
        if (mFrameCollection == null)
        {
            mFrameCollection = gameObject.GetComponent<UIFrameCollection>();
        }
    }

    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();
    }

    /// <summary>
    /// Does nothing when the current exercise is not an ARInstantExercise.
    /// </summary>
    public void OnInstant()
    {
        ARInstantExercise exercise = GameStateController.Instance.GetCurrentExercise<ARInstantExercise>();
        if (exercise != null)
        {
            exercise.SetInstantImage();
        }
    }
}
