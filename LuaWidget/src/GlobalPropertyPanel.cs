/*
 * Singleton panel whose SetValue writes the gold, pay and energy counts into its three labels as
 * integer text.
 */
using UnityEngine;

public class GlobalPropertyPanel : MonoSingleton<GlobalPropertyPanel> 
{
    public UILabel _Gold;
    public UILabel _Pay;
    public UILabel _Energy;

	void Start () 
    {	
	}

	void Update () 
    {
	
	}
    public void OnGold()
    {      
    }
    public void OnPay()
    {       
    }
    public void OnEnergy()
    {       
    }
    public void SetValue(int gold, int pay, int energy)
    {
        _Gold.text = gold.ToString();
        _Pay.text=pay.ToString();
        _Energy.text = energy.ToString();
    }
}
