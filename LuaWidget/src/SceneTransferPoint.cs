/*
 * A trigger volume that switches scenes when a character enters it. OnTriggerEnter records the
 * target scene name in runtime data, sets a flag and makes the collider solid so it cannot fire
 * again. The next Update calls SwithScene and clears the flag.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class SceneTransferPoint : MonoBehaviour
{
	public GameStateController.ENUM_GAMESTATE TargetGameState;
	public string TargetAssetSceneName = "home";
	public string TargetSceneEventID = "100001";
	public bool isLocked = false;

	private bool hasTriggered = false;

	// Use this for initialization
	void Start ()
	{
		Collider c = gameObject.GetComponent<Collider>();
		// Forces trigger mode whatever the Inspector says.
		c.isTrigger = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(hasTriggered)
		{
			GameStateController.Instance.SwithScene(TargetGameState , TargetAssetSceneName , TargetSceneEventID);
			hasTriggered = false;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.GetComponentInParent<CharacterBehavior>() != null)
		{
			MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneName = TargetAssetSceneName;
            hasTriggered = true;
			Collider c = gameObject.GetComponent<Collider>();
			c.isTrigger = false;
		}
		
	}
}
