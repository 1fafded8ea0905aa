/*
 * Lights the child candle and starts a microphone recording of length 5 with OnRecordEnd as its
 * callback. Each frame the candle is blown out when the microphone loudness exceeds Blow_loudness
 * and the camera is nearer than Blow_Dist. When a recording ends it is stopped, and if the candle
 * still burns the exercise starts again, relighting the candle and recording anew, so the loop
 * runs until a blow succeeds.
 */
using UnityEngine;

public class ARCandleExercise : ARExerciseBase 
{
    //声音识别
    [HideInInspector]
    public MicroPhoneInput mMicroPhone;
    //蜡烛
    [HideInInspector]
    public ARCandle    mCandle;
    //吹起来的音量
    private float Blow_loudness = 2;
    //吹的距离
    private float Blow_Dist = 3000;

    public override string GetSelfName()
    {
        return "arcandle";
    }

    void Awake()
    {
        base.Awake();
        mMicroPhone = MicroPhoneInput.getInstance();

        mCandle = GetComponentInChildren<ARCandle>();
        if (mCandle && GetDefaultTracker())
        {
            SetObject2Tracker(mCandle.gameObject, GetDefaultTracker());
        }
    }

    // Use this for initialization
    void Start () 
    {
        OnStartExercise();
    }
	
	// Update is called once per frame
	void Update () 
    {
        float tmp_dist = Vector3.Distance(mMonoCamera.gameObject.transform.position, mCandle.gameObject.transform.position);
        Debug.Log(tmp_dist);
        // Both tests must pass: loudness 2.5 at distance 1000 blows the candle out, but loudness
        // 2.5 at distance 3500 does not.
        if (mMicroPhone.loudness > Blow_loudness && tmp_dist < Blow_Dist)
        {
            
            Debug.Log(mMicroPhone.loudness);
            mCandle.BlowOut();
        }
       
	}

    public override void OnStartExercise()
    {
        base.OnStartExercise();

        if (mCandle != null)
        {
            mCandle.Lit();
        }

        mMicroPhone.StartRecord(5, OnRecordEnd);
    }

    public override void OnQuitExercise()
    {
        base.OnQuitExercise();
    }

    void OnRecordEnd()
    {
        mMicroPhone.StopRecord();
        if (mCandle && mCandle.IsCandleLighting())
        {
            OnStartExercise();
        }
    }
}
