using UnityEngine;

public class AnimationEventReceiver : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void OnEventReceive(string name)
	{
		// Only the "BeginHide" animation event is handled; other names are ignored.
		if(name == "BeginHide")
		{
			GyroscopeTheaterCharacterBehavior a = gameObject.GetComponentInParent<GyroscopeTheaterCharacterBehavior>();
			if(a!=null)
			{
				a.OnVanishInTime();
			}
		}
	}
}
