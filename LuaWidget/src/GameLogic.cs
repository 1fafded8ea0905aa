/*
 * Loads the exercise level named by the scene's event ID and, once it is loaded, finds the scene's
 * ExerciseBase and forwards taps to it. No load starts when the ID is empty.
 */
using UnityEngine				;
using AllStarClient				;
using AllStarProto				;

public class GameLogic : BaseLogic 
{
	[HideInInspector]
	private ExerciseBase _Exercise = null;
	[HideInInspector]
	public	string	_ExerciseName = string.Empty;

	protected override void Start()
	{
		base.Start();
		_ExerciseName = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID;
		if (_ExerciseName != string.Empty)
		{
			BaseLoader<ExerciseLoader>.Instance.StartLoadLevel(
			_ExerciseName, OnLevelLoaded, string.Empty, true, false); 

		}
	}

    void OnLevelLoaded(object obj, object param)
    {
        _Exercise = GameObject.FindObjectOfType(typeof(ExerciseBase)) as ExerciseBase;
        Debug.Log("Exercise :"+_ExerciseName);
    }

	protected virtual void OnTap(TapGesture gesture)
	{
		base.OnTap(gesture);

		if(_Exercise)
			_Exercise.OnTap (gesture);
	}

	public void SetCurrentExercise(ExerciseBase exercise)
	{
		_Exercise = exercise;
	}

	public T GetCurrentExercise<T>() where T : ExerciseBase
	{
		// Casts through object, so a stored exercise of another type throws InvalidCastException,
		// while a null exercise returns null.
		return (T)(object)_Exercise;
	}
}
