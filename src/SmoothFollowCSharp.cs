using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollowCSharp : MonoBehaviour{
		
	/// <summary>
	/// SelectedCharNo values 1 to 5 pick Vehicle1 to Vehicle5. Any other value keeps the target
	/// assigned in the inspector.
	/// </summary>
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
	// The smoothed heading, kept from frame to frame since this camera's own rotation never changes.
	private float smoothedRotationAngle;
		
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
		smoothedRotationAngle=transform.eulerAngles.y;
		}
	
	/// <summary>
	/// Runs in LateUpdate so the camera follows the vehicle's position after it has moved this
	/// frame. This variant never rotates the camera; it only moves it.
	/// </summary>
	void LateUpdate (){

		//return if no target defined
		if (!target)return;

		//calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = smoothedRotationAngle;
		float currentHeight = transform.position.y;

		//damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		smoothedRotationAngle = currentRotationAngle;

		//damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		//convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		//set the position of the camera on the 2d plane to distance distance behind the target
		transform.position = target.position;
		// The rotated forward vector is the smoothed heading. At yaw 90 it points along +x, so the
		// camera sits at target.x - 10.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		//set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
	}
}
