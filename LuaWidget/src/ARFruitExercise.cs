/*
 * AR fruit game. A state machine moves from Idle to Playing to Result and back to Idle, and the
 * UI's start button calls OnStart to push Playing. Playing resets the counters, runs the round
 * timer and starts the fruit generator; leaving Playing stops the generator and pushes Result.
 * Update advances the machine every frame.
 */
using System;
using UnityEngine;

using metaio;
using ISM;

public class ARFruitExercise : ARExerciseBase
{
	private ISMStateMachine<ARFruitExercise> mISM;

    [HideInInspector]
    public float _CurrentTime;
    /// <summary>
    /// Length of a round in seconds. The playing state reports it is over once _CurrentTime reaches
    /// this value.
    /// </summary>
    public float _TotalTime = 180f;

    [HideInInspector]
    public int _CurrentWinTimes, _CurrentLoseTimes;

    [HideInInspector]
    public CharacterBehavior _Character;

	public FruitGenerator _Generator;
	public MMT.MobileMovieTexture _Movie;

	public float _Radius = 500.0f;

	public override string GetSelfName() { return "arfruit"; }

    protected override void Start()
    {
		base.Start();

		MakeISM();

	}

	void Update()
	{
		if (mISM != null){
			mISM.Update();
		}
	}

	protected override void ResetTrackingConfig()
	{
		base.ResetTrackingConfig();
	}

	public void OnStart()
	{
		mISM.Push("Playing");
	}

	public void Play()
	{
		if (_Generator != null)
		{
			_Generator.Play();
		}
	}

	public void Stop()
	{
		if (_Generator != null)
		{
			_Generator.Stop();
		}
	}

	void MakeISM()
	{
		mISM = new ISMStateMachine<ARFruitExercise>(this);
		mISM.CreateAndAdd<ARFruitExerciseIdleState>("Idle", this);
		mISM.CreateAndAdd<ARFruitExercisePlayingState>("Playing", this);
		mISM.CreateAndAdd<ARFruitExerciseGuideState>("Guide", this);
		mISM.CreateAndAdd<ARFruitExerciseResultState>("Result", this);

		// The machine starts in Idle, which shows the Idle UI frame.
		mISM.Push("Idle");
	}

	void OnAudioLoaded(System.Object loadedObj, System.Object param)
	{
		AudioClip clip = loadedObj as AudioClip;
		if (clip != null)
		{
		}
	}
}
