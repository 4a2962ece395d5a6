/*
 * Sets this object at the bottom of a wheel each frame. While sideways slip exceeds 7.5, it moves
 * a skid mark spawned from Resources "SkidMarkPrefab" to that spot, and CreateNew limits this to
 * one spawn per slide.
 */
using System;
using UnityEngine;

[Serializable]
public class SkidMarks : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public GameObject skidMarkPrefab;
	public GameObject NewSkidMarkPrefab;
	public int CreateNew;

	public virtual void Start()
	{
		CreateNew = 0;
		skidMarkPrefab.gameObject.SetActive(false);
	}

	public virtual void Update()
	{
		Vector3 wheelCentre = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		RaycastHit hit;
		// On a hit, the marker sits one radius above the ground point; on a miss, it sits at full
		// suspension extension.
		if(Physics.Raycast(wheelCentre, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius))
		{
			transform.position = hit.point+CorrespondingCollider.transform.up*CorrespondingCollider.radius;
		}
		else
		{
			transform.position = wheelCentre-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
		}
		WheelHit wheelHit;
		CorrespondingCollider.GetGroundHit(out wheelHit);
		// While FreezeMetritis is positive, a new mark is spawned on every slipping frame.
		if(PlayerCar_SUBARU.FreezeMetritis>0)
		{
			CreateNew = 0;
		}
		if(Mathf.Abs(wheelHit.sidewaysSlip)>7.5f)
		{
			if(CreateNew == 0)
			{
				CreateNew = 1;
				NewSkidMarkPrefab = (GameObject)Instantiate(Resources.Load("SkidMarkPrefab"));
			}
			NewSkidMarkPrefab.transform.position = transform.position;
			NewSkidMarkPrefab.transform.rotation = transform.rotation;
		}
		else if(Mathf.Abs(wheelHit.sidewaysSlip)<=7.5f)
		{
			// When a slide ends, the last mark stays put, and the next slide spawns a new one.
			CreateNew = 0;
		}
	}
}
