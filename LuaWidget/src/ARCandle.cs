/*
 * Treats the first ParticleSystem found under this object in Start as the flame: Lit plays it,
 * BlowOut stops it and IsCandleLighting reports whether it is playing.
 */
using UnityEngine;

public class ARCandle: MonoBehaviour 
{
    private ParticleSystem fire;
    // Use this for initialization
	void Start () 
    {
        fire = GetComponentInChildren<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Lit()
    {
        if (fire)
        {
            fire.Play();
        }
    }

    public void BlowOut()
    {
        if (fire)
        {
            fire.Stop();
        }
    }

    public bool IsCandleLighting()
    {
        return fire.isPlaying;
    }
}
