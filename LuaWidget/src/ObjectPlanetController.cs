/*
 * Moves an object over the surface of the nearest planet. Each frame, UpdateStick asks
 * WorldPlanetsManager for the nearest planet and for the object's distance to its collider. A
 * small positive gap zeroes the speed, a larger gap applies gravity and then reparents and aligns
 * the object to the planet it hit, and any other result pushes the object outward from the
 * planet's centre. processwMoveTo then turns the object and walks it toward the point set by
 * MoveToDest, with a speed that builds up, is capped, and decays every frame. A zero destination
 * means no target, and StopMove and IsNearDest reset it to zero.
 */
using UnityEngine;

public class ObjectPlanetController : MonoBehaviour
{
    /// <summary>
    /// Transform of the collider last linked to; it is compared on each link to detect a change of
    /// planet.
    /// </summary>
    private Transform planet;
    private float lastPlanetChange;

    [HideInInspector]
    public WorldPlanet _CurrentPlanet;
    public Transform cameraBox;
    
    public float planetLerp = 1;
    public float linkDistance = 10;
    public float rotateCatchupSpeed = 1;
    public float rotateSpeed = 0.1F;
    //Mass
    public float mass = 0.3f;
    // the rate of acceration
    public float moveAcceleration = 0.3f;         
    // the max Move Speed
    public float maxMoveSpeed = 2.0f;
    public float slowdownTime = 0.3f;
    //acceleration
    private Vector3 acceleration = new Vector3(0, 0, 0);
    //the speed of controlledObject;
    private Vector3 speed = new Vector3(0, 0, 0);

    private float moveSpeed = 0.0f;
    

    private Vector3 _CurrentNormal;
    private Vector3 _DestPoint;

    void UpdateStick()
    {
        RaycastHit hitInfo = new RaycastHit();

        if (null != WorldPlanetsManager._Instance)
        {
            WorldPlanet p = WorldPlanetsManager._Instance.GetNearestPlanet(transform.position);

            float d = p.InColliderRange(transform.position, out hitInfo);

            // Worked cases for d from InColliderRange: 0.05 zeroes speed (resting on the surface),
            // 2.0 falls and links, and 0 or -1 (no hit toward the centre) moves outward.
            if (d < 0.1f && d > 0f)
            {
                speed = Vector3.zero;
            }
            else if (d >= 0.1f)
            {
                processGravity();
                _CurrentPlanet = linkToPlanet(hitInfo);
            }
            else 
            {
                // Moves outward from the planet's centre at 1 unit per second, scaled by frame
                // time.
                transform.position += (transform.position - p.transform.position).normalized * Time.deltaTime;
            }
        }
    }

    //捕获到星球，设定旋转
    WorldPlanet linkToPlanet(RaycastHit planet)
    {
        // The planet component is searched for on the hit object and its children; if none is
        // found, the object is neither reparented nor rotated, and null is returned, which clears
        // _CurrentPlanet.
        WorldPlanet p = planet.transform.gameObject.GetComponentInChildren<WorldPlanet>();
        if (p != null)
        {
            transform.parent = p.transform;

            Transform previous = this.planet;
            this.planet = planet.transform;

            if (this.planet != previous)
            {
                // changePlanet is sent only on an actual change, and having a receiver on this
                // object is optional.
                gameObject.SendMessage(
                    "changePlanet",
                    this.planet,
                    SendMessageOptions.DontRequireReceiver);
                lastPlanetChange = Time.time;
            }


            float timeSinceLastPlanetChange = Time.time - lastPlanetChange;
            // Sets the object's up axis to the surface normal at the hit point, discarding its
            // previous heading.
            transform.rotation = Quaternion.FromToRotation(Vector3.up, planet.normal);
        }

        return p;
    }

	// Use this for initialization
	void Start () {
	}

    void processGravity()
    {
        // Acceleration is set from the linked planet's gravity each call, so speed grows
        // linearly over time.
        if (_CurrentPlanet != null)
        {
            // Gravity is scaled by mass: mass 0.3 and planet gravity 10 give -3 on y. With no
            // linked planet, the previous acceleration is kept.
            acceleration = new Vector3(0.0f, -mass * _CurrentPlanet._Gravity, 0.0f);
        }

        speed += Time.deltaTime * acceleration;

        // Speed components are applied along the object's own axes, so y moves it along its local
        // up, which after linking is the surface normal.
        Vector3 actualSpeed = speed * Time.deltaTime;
        transform.position += transform.right * actualSpeed.x;
        transform.position += transform.up * actualSpeed.y;
        transform.position += transform.forward * actualSpeed.z;
    }

    void processwMoveTo()
    {
        // Vector3.zero doubles as the no-destination value.
        if (_DestPoint != Vector3.zero)
        {

            Vector3 dpInPlanet = Vector3.ProjectOnPlane(_DestPoint, _CurrentNormal);
            Vector3 dis = (dpInPlanet - transform.position);
            float dst = dis.sqrMagnitude;

            // Speed grows by the squared distance times moveAcceleration and is capped at
            // maxMoveSpeed; a target 2 units away adds 4 × 0.3 = 1.2 per frame, so a distant
            // target reaches the 2.0 cap at once.
            moveSpeed += Mathf.Abs(dst) * moveAcceleration;
            if (moveSpeed > maxMoveSpeed) { moveSpeed = maxMoveSpeed; };

            //朝向
            if (moveSpeed > 0.2)
            {
                Vector3 forwardDirInPlanet = dis;
                forwardDirInPlanet.Normalize();

                // The direction is converted to local space, its local y is dropped, and it is
                // converted back, so the object turns only within its surface plane and keeps its
                // up axis.
                forwardDirInPlanet = transform.InverseTransformDirection(forwardDirInPlanet);
                forwardDirInPlanet.y = 0;
                forwardDirInPlanet = transform.TransformDirection(forwardDirInPlanet);
                transform.LookAt(transform.position + forwardDirInPlanet, transform.up);
            }

            //减速控制
            moveSpeed = Mathf.Lerp(moveSpeed, 0, Time.deltaTime / slowdownTime);
            // The decay runs every frame: at 60 fps with slowdownTime 0.3 the lerp factor is about
            // 0.056, trimming roughly 5.6% of the speed before the step forward along local z.
            transform.Translate(new Vector3(0.0f, 0.0f, moveSpeed) * Time.deltaTime, Space.Self);
        }
    }

    void processMove()
    {
        // Input-driven form of the same move: axis magnitudes drive acceleration, and the heading
        // comes from the main camera's up and right axes.
        float z = -Input.GetAxis("Vertical");
        float x = Input.GetAxis("Horizontal");

        moveSpeed += (Mathf.Abs(x) + Mathf.Abs(z)) * moveAcceleration * Time.deltaTime;
        if (moveSpeed > maxMoveSpeed) { moveSpeed = maxMoveSpeed; };

        if (Mathf.Abs(x) > 0.2 || Mathf.Abs(z) > 0.2)
        {
            Transform ct = Camera.main.transform;
            Vector3 forwardDirInPlanet = ct.up * z + ct.right * x;
            forwardDirInPlanet.Normalize();

            forwardDirInPlanet = transform.InverseTransformDirection(forwardDirInPlanet);
            forwardDirInPlanet.y = 0;
            forwardDirInPlanet = transform.TransformDirection(forwardDirInPlanet);
            transform.LookAt(transform.position + forwardDirInPlanet, transform.up);
        }

        moveSpeed = Mathf.Lerp(moveSpeed, 0, Time.deltaTime / slowdownTime);
        transform.Translate(new Vector3(0.0f, 0.0f, moveSpeed) * Time.deltaTime, Space.Self);
    }

    public void MoveToDest(Vector3 dest)
    {
        _DestPoint = dest;
    }

    public void StopMove()
    {
        _DestPoint = Vector3.zero;
    }
    public bool IsNearDest()
    {
        // Within 3 units it also clears the destination, so a true result stops processwMoveTo.
        float dist = Vector3.Distance(_DestPoint, transform.position);
        if (dist < 3.0f)
        {
            _DestPoint = Vector3.zero;
            return true;
        }
        return false;
    }

    // Update is called once per frame
    void Update()
    {
        // Sticking and gravity run before the walk step, so the move uses this frame's planet link
        // and orientation.
        UpdateStick();
        processwMoveTo();
    }

    void OnTriggerEnter(Collider col)
    {
    }
    void OnTriggerStay(Collider col)
    {
    }
    void OnTriggerExit(Collider col)
    {
    }
}
