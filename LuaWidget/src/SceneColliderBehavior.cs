using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class SceneColliderBehavior : MonoBehaviour
{
	// Use this for initialization
	void Start () 
{
	}
	
	// Update is called once per frame
	void Update () 
{
	
	}
	
    void OnCollisionEnter(Collision col)
    {
        {
			MainCharacterBehavior character = col.gameObject.GetComponentInParent<MainCharacterBehavior>();

			// Only a MainCharacterBehavior on the hit object or a parent counts, and only while
			// its controller is not turning.
			if (character && character.ControllerBehavior.mController.IsTurning() == false)
			{
                character.SetCommonState();
			}
        }
    }
}
