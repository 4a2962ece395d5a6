using UnityEngine;

public class Shadow : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Kept 16 units above the parent each frame, facing straight down with the parent's right
		// as up.
		transform.position = transform.parent.position + Vector3.up * 16;
		transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.right);
	
	}
}
