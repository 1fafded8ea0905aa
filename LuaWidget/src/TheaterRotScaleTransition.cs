using UnityEngine;

public class TheaterRotScaleTransition : TheaterTransitionBase
{
	CrudeElapsedTimer _Timer;

	protected override void Awake()
	{
		base.Awake();
	}

	void Update()
	{
		// Advances only after Play creates the timer, and stops once IsOver is true.
		if(_Timer != null && !IsOver())
			_Timer.Advance(Time.deltaTime);
	}

	private void ScaleUp()
	{
		// Grows target from zero to its current scale in one second.
		iTween.ScaleFrom(target,
						 iTween.Hash("scale", new Vector3(0f,0f,0f),
									 "time", 1f,
									 "easeType", iTween.EaseType.easeInOutExpo));
	}

	private void RotateUp()
	{
		// Adds a full turn about the y axis over two seconds.
		iTween.RotateAdd(target,
						 iTween.Hash("y", 360f,
									 "time", 2f,
									 "easeType", iTween.EaseType.easeOutExpo));
	}

	public override void Play()
	{
		ScaleUp();
		RotateUp();
		// Three seconds outlasts the two-second rotation.
		_Timer = new CrudeElapsedTimer(3f);
	}

	public override bool IsOver()
	{
		// Before Play there is no timer, so this is never over.
		if(_Timer != null)
			return _Timer.TimeOutCount > 0;
		else
			return false;
	}
}
