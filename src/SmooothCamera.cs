using UnityEngine;

/// <summary>
/// Follows CamLookAt from behind at a set distance and height, damping turns and height changes.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmooothCamera : MonoBehaviour
{
	public Transform target;
	public Transform target2;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	private GameObject PlayerCroc;
	public Transform PlayerPos;
	
	string selectedCroc;
	

	public GameObject croc1,croc2,croc3,croc4,croc5;
	
	void  Start()
	{
		selectedCroc = SelectMe.SelectedCroc;

		target = GameObject.Find("CamLookAt").transform;
		target2 = GameObject.Find("NewCamPos").transform;
	}
	
	void  LateUpdate (){
	
		// No look-at target found, so the camera is left where it is.
		if(!target)
			return;

		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		// The camera aims for height above the target; it eases there at heightDamping per second.
		var wantedHeight = target.position.y + height;
		 
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		 
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		 
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		 
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Backs off distance units along the damped heading so the camera trails behind the
		// target.
		transform.position -= currentRotation * Vector3.forward * distance;
	
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		
		// Always look at the target
		transform.LookAt (target);

	}
}
