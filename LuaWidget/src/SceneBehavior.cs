/*
 * Switches between child SceneEventCollection objects by event ID. Start activates every
 * collection, and SetEventID leaves only the one whose mEventCollectionID matches active and
 * passes the character to it.
 */
using UnityEngine;

public class SceneBehavior : MonoBehaviour
{
	private string mCurrentEventID;
	private SceneEventCollection mCurrentEventCollection;
		
	void Start ()
	{
		// includeInactive is true, so collections that are already hidden are found too.
		SceneEventCollection[] collections = gameObject.GetComponentsInChildren<SceneEventCollection>(true);
		foreach(SceneEventCollection collection in collections)
		{
			collection.gameObject.SetActive(true);
		}
	}
	
	void Update ()
	{
		
	}
	
	public void SetEventID(string id, CharacterBehavior character)
	{
		mCurrentEventID = id;
		
		SceneEventCollection[] collections = gameObject.GetComponentsInChildren<SceneEventCollection>(true);
		foreach(SceneEventCollection collection in collections)
		{
			if(mCurrentEventID == collection.mEventCollectionID)
			{
				collection.gameObject.SetActive(true);
				// If several collections match, the last one wins. If none match, the previous
				// collection stays referenced and still receives SetEvent, even though it was just
				// deactivated.
				mCurrentEventCollection = collection;
			}
			else
			{
				collection.gameObject.SetActive(false);
			}
		}
		
		if(mCurrentEventCollection != null)
		{
			mCurrentEventCollection.SetEvent(character);
		}
	}
}
