/*
 * Each LateUpdate, places the camera behind _Target at a set horizontal distance. It eases its yaw
 * toward the fixed angle _RotYOffset and its height toward the target's height plus height, keeps
 * that height between _MinHeight and _MaxHeight, then looks at the target plus _TargetTOffset.
 */
using UnityEngine;

public class CameraSmoothFollow : MonoBehaviour
{
	public Transform _Target;
	public float rotationDamping;
	public float heightDamping;
	public float _MaxHeight;
	public float _MinHeight;
	public float _RotYOffset;
	public float distance = 10.0f;
	public float height = 5.0f;
	public Vector3 _TargetTOffset = Vector3.zero;

	void Start () {
	
	}
	
	void LateUpdate () {
		if (!_Target)
		{
			return ;
		}
		float wantedRotationAngle = _RotYOffset;
		float wantedHeight 		  = _Target.position.y + height;
		
		float currentRotationAngle 	  = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle , wantedRotationAngle , rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight , wantedHeight , heightDamping * Time.deltaTime);
		currentHeight = Mathf.Min (currentHeight , _MaxHeight);
		currentHeight = Mathf.Max (currentHeight , _MinHeight);
		
		Quaternion currentRotation = Quaternion.Euler(0 , currentRotationAngle , 0);
		
		Vector3 target = _Target.position + _TargetTOffset;
		// The camera stands distance units back along its current yaw; e.g. yaw 0, distance 10 and
		// target at the origin give (0,0,-10), whose y is then replaced by currentHeight.
		Vector3 pos = target - currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(pos.x , currentHeight , pos.z);
		
		transform.LookAt(target);
	}
}
