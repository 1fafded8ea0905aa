/*
 * Fruit game UI. Its start button handler forwards to the current ARFruitExercise's OnStart.
 */
using UnityEngine;
using UnityEngine.UI;

public class ARFruitUI : GameUI
{
    void Awake()
    {
        base.Awake();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void OnStartExercise()
    {
		GameStateController.Instance.GetCurrentExercise<ARFruitExercise>().OnStart();
    }
}
