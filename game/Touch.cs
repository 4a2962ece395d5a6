using UnityEngine;

/// <summary>
/// Empty placeholder; attaching it adds no behaviour.
/// </summary>
public class Touch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
