/*
 * Shows a scene NPC as a single 2D texture. AddNpc looks up the role and asks the loader for its
 * texture, and OnTextureLoaded assigns it. RemoveNpc and ClearNpc both just clear the texture.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneNPCManager : MonoBehaviour
{
	public GameObject _NPCPrefab;
	public Transform[] _NPCPosistionArr;
	public UITexture _NPC2DTexture;


	[HideInInspector]
	Dictionary<int , NPCCharacterBehavior> _NPCDic = new Dictionary<int, NPCCharacterBehavior>();

	public void AddNpc(int id)
	{
		StoryConfig.Role role = Singleton<StoryConfig>.Instance.GetRole(id);
		BaseLoader<CommonLoader>.Instance.StartLoad(role._TextureBundle , role._TextureAsset , OnTextureLoaded , null , true);
	}

	void OnTextureLoaded(object obj , object param)
	{
		Texture texture = obj as Texture;
		// A result that is not a Texture leaves the previous texture in place.
		if(texture != null)
		{
			_NPC2DTexture.mainTexture = texture;
		}
	}

	public void RemoveNpc(int id)
	{
		_NPC2DTexture.mainTexture = null;
	}

	public void ClearNpc()
	{
		_NPC2DTexture.mainTexture = null;
	}
}
