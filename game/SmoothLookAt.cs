using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
	
	public Transform target;
	/// <summary>
	/// Larger values turn faster; once Time.deltaTime times damping reaches 1 the Slerp snaps
	/// straight to the target.
	/// </summary>
	public float damping = 6.0f;
	public bool smooth = true;

// Update is called once per frame
	public void LateUpdate () {
		if (target) {
			if (smooth)
			{
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				// Just lookat
				transform.LookAt(target);
			}
		}
	}

	/// <summary>
	/// Stops physics torque from spinning an attached rigidbody so only this script sets its
	/// rotation.
	/// </summary>
	public void Start(){
		if(rigidbody)
			rigidbody.freezeRotation = true;
	}


}
