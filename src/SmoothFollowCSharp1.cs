using UnityEngine;

/// <summary>
/// SmoothFollowCSharp has the same menu path; this variant also aims the camera at the target.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollowCSharp1 : MonoBehaviour{
		
	public Transform Vehicle1;
	public Transform Vehicle2;
	public Transform Vehicle3;
	public Transform Vehicle4;
	public Transform Vehicle5;
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;	
		
	/// <summary>
	/// Same vehicle mapping as SmoothFollowCSharp. Values outside 1 to 5 leave the inspector
	/// target.
	/// </summary>
	void Start (){
		if(SelectCar.SelectedCharNo==1)
		{			
			target=Vehicle1;
		}
		if(SelectCar.SelectedCharNo==2)
		{			
			target=Vehicle2;
		}
		if(SelectCar.SelectedCharNo==3)
		{			
			target=Vehicle3;
		}
		if(SelectCar.SelectedCharNo==4)
		{			
			target=Vehicle4;
		}
		if(SelectCar.SelectedCharNo==5)
		{			
			target=Vehicle5;
		}
		}
	/// <summary>
	/// Runs after the vehicle has moved this frame, so neither position nor aim lags a frame
	/// behind.
	/// </summary>
	void LateUpdate (){

		//return if no target defined
		if (!target)return;

		//calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		//damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		//damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		//convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		//set the position of the camera on the 2d plane to distance distance behind the target
		transform.position = target.position;
		// Subtracting the heading vector places the camera distance units behind the target in the
		// x-z plane.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		//set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

		//always look at the target
		transform.LookAt (target);
	}
}
