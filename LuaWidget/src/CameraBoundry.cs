/*
 * Holds six edge distances and a spawn position for a camera region, and runs in edit mode as well
 * as play mode; CameraManager.SetBoundry moves its camera to vBornPosition when this boundary is
 * assigned.
 */
using UnityEngine;


[ExecuteInEditMode]
public class CameraBoundry : MonoBehaviour {
    
    public bool EditMode = false;
    public Camera CurrentCamera;
    public enum EBOUNDRY
    {
            EB_BORN = 0,
            EB_LEFT,
            EB_RIGHT,
            EB_TOP,
            EB_BOTTOM,
            EB_FRONT,
            EB_BACK,
    }
    public EBOUNDRY CurrentEdit = EBOUNDRY.EB_BOTTOM;
	public float fTop = 0;
	public float fBottom = 0;
	public float fLeft = 0;
	public float fRight = 0;
	public float fFront = 0;
	public float fBack = 0;

    public Vector3 vBornPosition = Vector3.zero;

    void Start()
    {
        // If no camera was assigned in the inspector, the scene's main camera is used instead.
        if (CurrentCamera == null)
            CurrentCamera = Camera.main;
    }

    /// <summary>
    /// Returns the child with this name, or creates an empty child at the local origin under this
    /// transform, so repeated calls with one name reuse the same object.
    /// </summary>
    Transform TryFindBoundryObject(string name)
    {
        Transform result = transform.Find(name);
        if(result == null)
        {
            GameObject obj = new GameObject(name);
            result = obj.transform;
            result.parent = transform;
            result.localPosition = Vector3.zero;
        }

        return result;
    }

    [ExecuteInEditMode]
    void Update()
    {

    }
    
}
