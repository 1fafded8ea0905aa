/*
 * Spawns fruit prefabs above the tracked surface. SetPosRot places the generator Height units
 * along the tracked pose's up axis. Update aligns the generator and global gravity with the
 * default tracker, and while the timer started by Play runs, each timeout spawns one fruit within
 * Radius.
 */
using UnityEngine;
using metaio;

public class FruitGenerator : MonoBehaviour 
{
	public GameObject _Prefab;
	CrudeElapsedTimer _Timer;

	public float Radius = 20.0f;
	public float Density = 2.0f;
	
	Transform _Ground;
	public float Gravity = 10.0f;
	public float Height = 300.0f;


	ARFruitExercise _Exercise;

	void Start()
	{
		_Exercise = GameStateController.Instance.GetCurrentExercise<ARFruitExercise>();
		// The "Plane" child is lowered by Height, so along the up axis it lines up with the
		// tracked pose below the spawn point.
		_Ground = transform.Find("Plane");
		Vector3 pos = _Ground.localPosition;
		pos.y = -Height;
		_Ground.localPosition = pos;
	}

	public void SetPosRot(Vector3 pos, Quaternion rot)
	{
		// For example, a pose at the origin with identity rotation and Height 300 puts the
		// generator at (0, 300, 0).
		transform.position = pos + rot * Vector3.up * Height;

		transform.rotation = rot;
	}

	void Update()
	{
		if (_Exercise != null)
		{
			metaioTracker defaultTracker = _Exercise.GetDefaultTracker();
			transform.up = defaultTracker.transform.rotation * Vector3.up;
			// Physics.gravity is global, so every rigidbody in the scene falls toward the tracked
			// surface with magnitude Gravity.
			Physics.gravity = transform.up * -Gravity;
		}
		else
		{
			_Exercise = GameStateController.Instance.GetCurrentExercise<ARFruitExercise>();
		}


		if (_Timer != null)
		{
			_Timer.Advance(Time.deltaTime);
			if (_Timer.TimeOutCount > 0)
			{
				_Timer.Reset();

				RandomGenInCircle();
			}
		}
	}

	void RandomGenInCircle()
	{
		Vector2 rv2 = Random.insideUnitCircle * Radius;
		// The offset is applied on world x and z at the generator's height, so the circle lies
		// flat in world space however the generator is tilted.
		Vector3 generatePos = new Vector3(transform.position.x + rv2.x, transform.position.y, transform.position.z + rv2.y);
		GameObject curGO = Instantiate (_Prefab, generatePos, Quaternion.identity) as GameObject;

	}

	public void Play()
	{
		// A new timer replaces any running one, so Play restarts spawning. Stop drops the timer.
		_Timer = new CrudeElapsedTimer(Density);
	}

	public void Stop()
	{
		_Timer = null;
	}
}
