/*
 * Greeting theater that finds its child HotAir, launches it with UpTop when played outside AR,
 * sends taps to it and ignores pinches.
 */
using UnityEngine;


public class HotAirBallonTheater : GreetingTheater
{
    private HotAir _hotAir;
    // Use this for initialization
    void Start()
    {
        InitHotAir();
    }

    void InitHotAir()
    {
        if (_hotAir == null)
        {
            _hotAir = GetComponentInChildren<HotAir>();
        }
    }

    public override void Play(TheaterContainer container , ARShowConfig.StarRecgnizeItem item )
    {
        base.Play(container,  item);
        if (!_IsARShow)
        {
            // InitHotAir runs again because Play can be called before Start has found the balloon.
            InitHotAir();
            _hotAir.UpTop();
        }
    }

    public override void OnPinch(PinchGesture gesture, Camera cam)
    {
    }

    public override void OnTap(TapGesture gesture, Camera cam)
    {
        _hotAir.DoReaction(_IsARShow);
    }
}
