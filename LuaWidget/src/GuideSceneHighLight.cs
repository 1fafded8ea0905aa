using UnityEngine;
/// <summary>
/// 新手引导场景辅助高亮物体，
/// </summary>
public class GuideSceneHighLight : MonoBehaviour
{


    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
