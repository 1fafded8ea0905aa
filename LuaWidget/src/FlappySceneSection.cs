/*
 * Fills one scene section with obstacles spaced along X, with the section's centre at local X
 * zero. Obstacle prefabs are cached by ID in the parent exercise. A cached prefab is instantiated
 * at once; otherwise it goes through the loader, and the same callback caches it and places the
 * copy.
 */
using UnityEngine;

public class FlappySceneSection : MonoBehaviour {

    /// <summary>
    /// LoadParam carries the chosen obstacle and its X offset through the loader's untyped callback
    /// parameter.
    /// </summary>
    public class LoadParam
    {
        public FlappyConfig.Obstacle _Obs;
        public float _XPos;

        public LoadParam(FlappyConfig.Obstacle obs, float xpos)
        {
            this._Obs = obs;
            this._XPos = xpos;
        }
    }

    /// <summary>
    /// This is read in Start, so it has to be assigned before then.
    /// </summary>
    [HideInInspector]
    public FlappyExercise _ParentExercise;

    public float _Size = 100;
    public float _Height = 100; //段高度
    public float _DensityOffset = 10; //段内第一个障碍物的偏移
    public float _Density = 20; //段内物体密集程度
    public bool _HaveObstacle = true; //段内是否有障碍物

	// Use this for initialization
	private void Start () {
        if (_HaveObstacle)
        {
            StartCreateObstacle();
        }
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

    private void StartCreateObstacle()
    {
        float xPos = _DensityOffset;
        // Obstacles are placed at _DensityOffset, then every _Density while below _Size. For
        // example, 10, 20 and 100 give 10, 30, 50, 70 and 90. _Density must be positive for the
        // loop to end.
        while (xPos < _Size)
        {
            StartRandomObstaclePrefab(xPos);
            xPos += _Density;
        }
    }

    private void StartRandomObstaclePrefab(float xpos)
    {
        FlappyConfig.Obstacle obs = _ParentExercise._Difficulty.RandomGetObstacle();

        if (_ParentExercise._ObstaclePrefabs.ContainsKey(obs._ID))
        {
            OnObstacleLoaded(_ParentExercise._ObstaclePrefabs[obs._ID], new LoadParam(obs, xpos));
        }
        else
        {
            BaseLoader<ExerciseLoader>.Instance.StartLoadPrefab("flappy", obs._Prefab,
            OnObstacleLoaded, new LoadParam(obs, xpos), false);
        }
    }

    public void OnObstacleLoaded(System.Object objloaded, System.Object param)
    {
        LoadParam lp = param as LoadParam;
        // The first load of an ID fills the cache, so later sections take the synchronous path.
        if (!_ParentExercise._ObstaclePrefabs.ContainsKey(lp._Obs._ID))
        {
            _ParentExercise._ObstaclePrefabs.Add(lp._Obs._ID, (objloaded as GameObject));
        }

        GameObject go = GameObject.Instantiate((objloaded as GameObject));
        go.SetActive(true);
        go.transform.parent = this.transform;
        // This shifts from section-start coordinates to centred ones. With _Size 100, X positions
        // 10 to 90 become -40 to 40.
        go.transform.localPosition = new Vector3(lp._XPos - _Size / 2.0f, 0, 0);
    }
}
