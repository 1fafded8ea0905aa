/*
 * Planets report how far a point is from their collider surface, and a manager collects the
 * planets beneath it and finds the one nearest a position. InColliderRange returns a positive
 * distance when a ray from the point toward the collider's bounds centre hits, -1 when only a ray
 * pointing away hits, and 0 when neither does. The manager publishes itself in a static field in
 * Start and clears it on destroy.
 */
using UnityEngine;

public class WorldPlanet : MonoBehaviour
{
    private Collider _Collider;
    public float _Gravity = 10f;


	// Use this for initialization
	void Start () 
    {
        _Collider = GetComponent<Collider>();
    }

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Example: a point 5 units from the centre of a sphere of radius 3 gets 2 from the inward ray;
    /// a point inside the collider gets no hit from either ray, since Unity raycasts do not report
    /// colliders they start inside, and returns 0.
    /// </summary>
    private float IsInside(Collider collider, Vector3 point, out RaycastHit hitInfo)
    {
        hitInfo = new RaycastHit();

        Vector3 center = collider.bounds.center;
        Vector3 dir = center - point;
        Ray ray = new Ray(point,  dir);
        bool ret = collider.Raycast(ray, out hitInfo, float.MaxValue);
        if (ret)
        {
            return Vector3.Distance(point, hitInfo.point);
        }

        dir = point - center; 
        ray = new Ray(point, dir);
        ret = collider.Raycast(ray, out hitInfo, float.MaxValue);
        if (ret)
        {
            return -1f;
        }

        return 0f;    
    }

    public float InColliderRange(Vector3 point, out RaycastHit hitInfo)
    {
        return IsInside (_Collider, point, out hitInfo);
    }
}

public class WorldPlanetsManager : MonoBehaviour 
{
    public static WorldPlanetsManager _Instance;
    [HideInInspector]
    public WorldPlanet[] _Planets;

	// Use this for initialization
	void Start () 
    {
        // Set in Start, so code that runs before this Start still sees null.
        _Instance = this;
        _Planets = GetComponentsInChildren<WorldPlanet>();
	}

    void OnDestroy()
    {
        _Instance = null;
    }

	// Update is called once per frame
	void Update () {
	
	}

    public WorldPlanet GetNearestPlanet(Vector3 pos)
    {
        float min = float.MaxValue;
        WorldPlanet ret = null;
        foreach(WorldPlanet wp in _Planets)
        {
            // Compares distances to planet centres, not surfaces, so a large planet can lose to a
            // smaller one whose centre is closer; returns null when there are no planets.
            float d = Vector3.Distance(pos, wp.transform.position);
            if (d < min) 
            {
                ret = wp;
                min = d;
            }
        }
        return ret;
    }

    public Vector3 GetNearestPlanetDir(Vector3 pos)
    {
        WorldPlanet wp = GetNearestPlanet(pos);
        // Unnormalised vector from the position to the nearest planet's centre.
        return wp.transform.position - pos; 
    }
}
