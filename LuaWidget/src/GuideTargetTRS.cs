/*
 * Target that, while enabled, eases _TRSTarget toward _TRSDest in position and rotation, stays
 * locked meanwhile, then disables itself and unlocks on arrival.
 */
using UnityEngine;

public class GuideTargetTRS : GuideTargetBase 
{
    public Transform _TRSTarget = null;
    public Transform _TRSDest = null;

    private float speed = 1.0f;

	// Use this for initialization
    protected override void Start()
    {
        _IsLock = true;
	}

    protected override void OnEnable()
    {
        _IsLock = true;
    }
	
	// Update is called once per frame
    protected override void Update()
    {
        if (_TRSTarget == null || _TRSDest == null)
        {
            return;
        }

        // Each frame closes deltaTime*speed of the remaining gap, about 1/60 at 60 fps, so the
        // object only approaches the destination and the threshold below ends the motion.
        _TRSTarget.position = Vector3.Lerp(_TRSTarget.position, _TRSDest.position, Time.deltaTime * speed);
        _TRSTarget.rotation = Quaternion.Lerp(_TRSTarget.rotation, _TRSDest.rotation, Time.deltaTime * speed);

        //if reach, disable myself
        if ( Vector3.Distance(_TRSTarget.position, _TRSDest.position) < 0.1f 
            && Mathf.Abs(Quaternion.Dot(_TRSTarget.rotation, _TRSDest.rotation)) > 0.9f)
        {
            // Arrival means within 0.1 units and an absolute quaternion dot above 0.9; the
            // absolute value is used because q and -q are the same rotation.
            this.enabled = false;

            _IsLock = false;
        }
	}

    //about the operation state
    public override void DoEndGuideStep()
    { 
    
    }
}
