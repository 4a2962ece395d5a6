/*
 * A chase camera. Start picks a skybox from the selected track and sets the clip planes and field
 * of view. LateUpdate places the camera behind target at a distance taken from
 * JSelectMenu.CameraDistance and aims at it.
 */
using System;
using UnityEngine;

[Serializable]
public class SFollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance = 42.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public Material mat1;
	public Material mat2;
	public Material mat3;
	public Material mat4;
	public Material mat5;
	public Material mat6;
	public Material mat7;
	public Material mat8;
	public Material mat9;
	public Material mat10;

	public virtual void Start()
	{
		if(!(JSelectMenu.PistaSelect<=0 || JSelectMenu.PistaSelect>12))
		{
			RenderSettings.skybox = mat1;
			Debug.Log("SkyBox1");
		}
		// Tracks 1 to 12 get mat1 and 13 to 24 get mat2; any other track keeps the current skybox.
		if(!(JSelectMenu.PistaSelect<13 || JSelectMenu.PistaSelect>24))
		{
			RenderSettings.skybox = mat2;
			Debug.Log("SkyBox2");
		}
		camera.nearClipPlane = 1;
		camera.farClipPlane = 700;
		camera.fieldOfView = 20;
	}

	public virtual void LateUpdate()
	{
		distance = JSelectMenu.CameraDistance*1.3f;
		height = 0.1f;
		// A CameraDistance of 0 gives a distance of 22; height is not used in the placement below.
		if(distance == 0)
		{
			distance = 22;
			height = 9;
		}
		if(!target)
		{
			return;
		}
		var wantedRotationAngle = target.eulerAngles.y;
		var currentRotationAngle = transform.eulerAngles.y;
		// LerpAngle clamps t to 1, so a rotationDamping of 3 snaps the yaw straight to target yaw
		// plus 11.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle+0+11, rotationDamping);
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		Vector3 position = transform.position;
		position.z = target.position.z;
		position.x = target.position.x;
		// A target at y 16 gives a camera y of 6.
		position.y = target.position.y/8+4;
		transform.position = position;
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		transform.LookAt(target);
	}
}
