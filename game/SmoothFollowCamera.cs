using UnityEngine;

/// <summary>
/// Orbiting menu camera; only Camera3 runs each frame, so Camera1k2 takes effect only if called
/// from elsewhere.
/// </summary>
public class SmoothFollowCamera : MonoBehaviour {
	
	public Transform target1,target2,target3;
	public float distance = 42.0f;
	public float height = 50.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 30.0f;
	public float KanoOpisthen;
	public float BriskiSeEmpodio;
	public float PosoGrigoraNaGirizei = 12;

// Update is called once per frame
	public void LateUpdate () {
		

		
		// Distance and height are read from the menu every frame, so inspector values are
		// overwritten.
		distance = JSelectMenu.CameraDistance * 1F;
		height =  JSelectMenu.CameraHeight;

		// A zero distance means the menu has set nothing yet; 42 and 50 match the field defaults.
		if (distance == 0){
			distance = 42;
			height =50;
		
		}

		Camera3();
		
	}
	
	
	public void Camera1k2(){
		// Calculate the current rotation angles
		float wantedRotationAngle = target2.eulerAngles.y;
		float wantedHeight = target2.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		if(JSelectMenu.WhatCameraSelect == 2)
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle + 90.7f + KanoOpisthen, rotationDamping * Time.deltaTime * 0.201f);

		// The 0.001 factor makes this mode turn about 200 times slower than mode 2's 0.201.
		if(JSelectMenu.WhatCameraSelect == 3)
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle + 90.7f + KanoOpisthen, rotationDamping * Time.deltaTime * 0.001f);

		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target2.position;
		// BriskiSeEmpodio shortens the follow distance; if it exceeds distance the camera lands in
		// front of the target.
		transform.position -= currentRotation * Vector3.forward * (distance - BriskiSeEmpodio);
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target
		
		if (JSelectMenu.WhatCameraSelect == 5){
			
			transform.LookAt (target3);
			
			heightDamping = 12;
		
			// In mode 5 turning speed grows with car speed: at 18 units per second rotationDamping
			// is 100.
			rotationDamping = 10f * (PlayerCar_SUBARU.RigidbodyVelocityMagnitude/1.8f);
			
		}
		else if (JSelectMenu.WhatCameraSelect == 1){
			
			transform.LookAt (target1);
			
			heightDamping = 6;
			
			print ("g");
			
			// Damping is only changed while SkidMetritis is below 10, so mode 1 stays in 3 down to
			// about -2 and never goes negative.
			if(!(PlayerCar_SUBARU.SkidMetritis/2 >= 5))
			{
				rotationDamping = 3 - PlayerCar_SUBARU.SkidMetritis/2;
			}
		}

		else {
			
			transform.LookAt (target2);
			
			heightDamping = 6;
			
			if(!(PlayerCar_SUBARU.SkidMetritis/2 >= 5))
			{
				rotationDamping = 16 - PlayerCar_SUBARU.SkidMetritis/2;
			}
		}
	}



	
	/// <summary>
	/// The 90 degree offset places the camera beside target1 rather than behind it, and the 0.45
	/// factor slows the turn.
	/// </summary>
	public void Camera3(){
		print ("edo");
		
		// Without target1 the camera stays where it is.
		if (!target1) {
			return;
		}
		// Calculate the current rotation angles
		float wantedRotationAngle = target1.eulerAngles.y;
		float wantedHeight = target1.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle + 90, rotationDamping * Time.deltaTime * 0.45f	);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target1.position;
		// The camera never calls LookAt here, so its own rotation is kept as set elsewhere.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
	}

}
