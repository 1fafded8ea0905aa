/*
 * Moves a character to this object's world position and rotation; a null character is ignored.
 */
using UnityEngine;

public class SceneCharacterBornPoint : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	public void SetBorn(CharacterBehavior character)
	{
		if(character != null)
		{
			character.gameObject.transform.position = transform.position;
			character.gameObject.transform.rotation = transform.rotation;
		}
	}
}
