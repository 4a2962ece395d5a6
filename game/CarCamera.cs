/*
 * Puts the camera each frame at height 50 and 15 units further along z from a point above the
 * target, moving it to where a ray toward that spot first meets geometry within a speed-dependent
 * range.
 */
using UnityEngine;

public class CarCamera : MonoBehaviour {
	public Transform target;
	public float height = 7.0f;
	public float positionDamping = 3.0f;
	public float velocityDamping = 3.0f;
	public float distance = 4.0f;
	
	public LayerMask ignoreLayers = -1;


	RaycastHit hit = new RaycastHit();

	void Start() {
		// Inverting makes the raycast test every layer except ignoreLayers.
		raycastLayers = ~ignoreLayers;
	}

	Vector3 prevVelocity = Vector3.zero;
	LayerMask raycastLayers = -1;

	void FixedUpdate ()
	{
		currentVelocity = Vector3.Lerp(prevVelocity, target.root.rigidbody.velocity, velocityDamping * Time.deltaTime);
		currentVelocity.y = 0.0f;
		prevVelocity = currentVelocity;
	}

	Vector3 currentVelocity = Vector3.zero;

	void LateUpdate ()
	{	
		// Speed 35 gives t = 0.5, making h 7.0.
		float t = Mathf.Clamp01(target.root.rigidbody.velocity.magnitude / 70.0f);
		camera.fieldOfView = Mathf.Lerp(45, 45, t);
		float h = Mathf.Lerp(7.5f, 6.5f, t);
		currentVelocity = currentVelocity.normalized;

		Vector3 r = target.position + Vector3.up * height;
		Vector3 pos = r;
		pos.y = 50f;
		pos.z += 15f;
		Vector3 dir = pos - r;
		if (Physics.Raycast(r, dir, out hit, h, raycastLayers)) {
				pos = hit.point;
		}

		transform.position = pos;
	}
}
