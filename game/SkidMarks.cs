using System;
using UnityEngine;

/// <summary>
/// Places this object at its wheel's contact point and lays a skid mark there while sideways slip
/// is above 7.5.
/// </summary>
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
		Vector3 correspondingCollider = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		RaycastHit destination;
		// The ray reaches suspension travel plus radius; when nothing is hit the wheel counts as
		// fully extended.
		if(Physics.Raycast(correspondingCollider, -CorrespondingCollider.transform.up, out destination, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius))
		{
			transform.position = destination.point+CorrespondingCollider.transform.up*CorrespondingCollider.radius;
		}
		else
		{
			transform.position = correspondingCollider-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
		}
		WheelHit WheelAn = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out WheelAn);
		// A positive FreezeMetritis forces a new mark segment on the next slip.
		if(PlayerCar_SUBARU.FreezeMetritis>0)
		{
			CreateNew = 0;
		}
		if(Mathf.Abs(WheelAn.sidewaysSlip)>7.5f)
		{
			// One prefab is created per slip episode and then dragged along; earlier ones stay in
			// the scene.
			if(CreateNew == 0)
			{
				CreateNew = 1;
				NewSkidMarkPrefab = (GameObject)Instantiate(Resources.Load("SkidMarkPrefab"));
			}
			NewSkidMarkPrefab.transform.position = transform.position;
			NewSkidMarkPrefab.transform.rotation = transform.rotation;
		}
		else if(Mathf.Abs(WheelAn.sidewaysSlip)<=7.5f)
		{
			CreateNew = 0;
		}
	}
}
