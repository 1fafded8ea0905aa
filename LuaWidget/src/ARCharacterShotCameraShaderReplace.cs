using UnityEngine;

public class ARCharacterShotCameraShaderReplace : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
    {
        // An empty tag makes every object render with the replacement shader, not only tagged
        // ones.
        GetComponent<Camera>().SetReplacementShader(Shader.Find("BL/Unlit/RenderTargetReplace"), string.Empty);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
