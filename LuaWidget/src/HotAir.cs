/*
 * Moves a balloon with its Rigidbody. While IsAction and AutoUp are set, Update pushes a random
 * mostly upward force every 1 to 2.5 seconds, and DoReaction pushes another while IsAction is set.
 * Entering a trigger named "top" freezes the body, stops all further forces and plays the "play"
 * animation. UpTop gives one strong upward push, and PlayerOver reveals the Input child with its
 * collider.
 */
using UnityEngine;


public class HotAir : ReactionTNodeBase
{
    private Rigidbody _rigidbody;
    public GameObject _InputObj;
    public float delay = 1f;
    /// <summary>
    /// UpTop pushes TopEnergy times engy upward, 20000 with the defaults.
    /// </summary>
    public float TopEnergy = 2000f;
    public float engy = 10f;
    public bool isAction;
    public bool AutoUp;
    public Vector3 force = Vector3.zero;

    public bool IsAction
    {
        get { return isAction; }
        set { isAction = value; }
    }

    // Use this for initialization
    void Start()
    {
        _rigidbody = GetComponent<Rigidbody>();
        _Animator = GetComponent<Animator>();
        if (!_InputObj)
        {
            // Falls back to a child named "Input" when none is assigned.
            _InputObj = transform.FindChild("Input").gameObject;
        }

        // The input stays hidden and its collider stays off until PlayerOver turns them on.
        _InputObj.SetActive(false);
        _InputObj.GetComponent<BoxCollider>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!IsAction)
        {
            return;
        }

        if (!AutoUp)
        {
            return;
        }

        // The first automatic push comes after delay seconds, and each later gap is random between
        // 1 and 2.5 seconds.
        delay -= Time.deltaTime;
        if (delay <= 0)
        {
            AddRandomForce();
            delay = Random.Range(1f, 2.5f);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        // Only counts while IsAction is set, so the top is handled once; kinematic stops physics
        // motion and clearing IsAction stops later forces.
        if ("top".Equals(other.gameObject.name)&&IsAction)
        {
            _rigidbody.isKinematic = true;
            IsAction = false;
            _Animator.Play("play");
        }
    }

    private void AddRandomForce()
    {
        //随机 一个力
        float x = Random.Range(-100f, 100f);
        // With engy 10, x ranges from -1000 to 1000 and y from 3000 to 5000; z stays 0, so the
        // balloon moves in the XY plane.
        float y = Random.Range(300f, 500f);
        _rigidbody.AddForce(new Vector3(x * engy, y * engy, 0));
    }

    public void UpTop()
    {
        // The Rigidbody is fetched here if UpTop runs before Start has assigned it.
        if (_rigidbody == null)
        {
            _rigidbody = gameObject.GetComponent<Rigidbody>();
        }
        _rigidbody.AddForce(new Vector3(0, TopEnergy * engy, 0));
    }

    public override void DoReaction(bool isAR = false)
    {
        
        // Taps have no effect once the balloon is inactive or has reached the top.
        if (!IsAction)
        {
            return;
        }

        base.DoReaction(isAR);
        AddRandomForce();

    }

    private void PlayerOver()
    {
        _InputObj.GetComponent<BoxCollider>().enabled = true;
        _InputObj.SetActive(true);
    }
}
