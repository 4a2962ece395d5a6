/*
 * Sets up a four-wheeled menu car and drives it through the shared static state in JSelectMenu.
 * Awake scales CarVolume and adds a non-looping AudioSource; Start then tunes wheel radius and
 * suspension by the PioJeepExo value, sets rigidbody values, and gives every wheel strong forward
 * and zero sideways friction. Each frame, for any PioJeepExo of 1 or more, Update publishes the
 * rear left wheel rpm as EngineRPM, feeds AllmotorTorque to the left wheels while CarGo is 1 and
 * rpm stays under 30, and sets PoioCarsHit to 1 on a hard rear left ground contact.
 */
using UnityEngine;

public class StartMenuCar : MonoBehaviour
{
		/// <summary>
		/// Wheel colliders set in the inspector; Start and Update use all four without null checks
		/// before the friction block, so each must be assigned.
		/// </summary>
		public WheelCollider RealLeftWheel, RealRightWheel;	
		public WheelCollider FrontLeftWheel, FrontRightWheel;


	
	public AudioClip RodesHitSound;
	private AudioSource RodesHitAudio;		
	
	private StartMenuCar car; 
	
	
	public float CarVolume = 1.0f;

	/// <summary>
	/// Runs after Awake. PioJeepExo 1 to 3 gives radius 0.71, suspension 0.48, spring 8, damper
	/// 0.1; 4 or 5 gives 0.88, 0.6, 7, 0.2; any other value keeps the inspector settings.
	/// </summary>
	public void Start()
	{
		
		if(JSelectMenu.PioJeepExo == 1 || JSelectMenu.PioJeepExo == 2 || JSelectMenu.PioJeepExo == 3){
			FrontLeftWheel.radius = 0.71f;
			FrontRightWheel.radius = 0.71f;
			RealLeftWheel.radius = 0.71f ;
			RealRightWheel.radius = 0.71f;

			FrontLeftWheel.suspensionDistance = 0.48f;
			FrontRightWheel.suspensionDistance = 0.48f;
			RealLeftWheel.suspensionDistance = 0.48f + 0f;
			RealRightWheel.suspensionDistance = 0.48f + 0f;

			
			// JointSpring is a struct returned by value, so each wheel's spring is read into a
			// copy, changed and written back.
			JointSpring frontLeftSpring = FrontLeftWheel.suspensionSpring;
			frontLeftSpring.spring = 8f;
			FrontLeftWheel.suspensionSpring	= frontLeftSpring;
			
			JointSpring frontRightSpring = FrontRightWheel.suspensionSpring;
			frontRightSpring.spring = 8f;
			FrontRightWheel.suspensionSpring	= frontRightSpring;
			
			JointSpring rearLeftSpring = RealLeftWheel.suspensionSpring;
			rearLeftSpring.spring = 8f;
			RealLeftWheel.suspensionSpring	= rearLeftSpring;
			
			JointSpring rearRightSpring = RealRightWheel.suspensionSpring;
			rearRightSpring.spring = 8f;
			RealRightWheel.suspensionSpring	= rearRightSpring;
			
			frontLeftSpring = FrontLeftWheel.suspensionSpring;
			frontLeftSpring.damper = 0.1f;
			FrontLeftWheel.suspensionSpring	= frontLeftSpring;
			
			frontRightSpring = FrontRightWheel.suspensionSpring;
			frontRightSpring.damper = 0.1f;
			FrontRightWheel.suspensionSpring	= frontRightSpring;
			
			rearLeftSpring = RealLeftWheel.suspensionSpring;
			rearLeftSpring.damper = 0.1f;
			RealLeftWheel.suspensionSpring	= rearLeftSpring;
			
			rearRightSpring = RealRightWheel.suspensionSpring;
			rearRightSpring.damper = 0.1f;
			RealRightWheel.suspensionSpring	= rearRightSpring;
		}
		  else if(JSelectMenu.PioJeepExo == 4 || JSelectMenu.PioJeepExo == 5 ){
			FrontLeftWheel.radius = 0.88f;
			FrontRightWheel.radius = 0.88f;
			RealLeftWheel.radius = 0.88f;
			RealRightWheel.radius = 0.88f;
			
			FrontLeftWheel.suspensionDistance = 0.6f;
			FrontRightWheel.suspensionDistance = 0.6f;
			RealLeftWheel.suspensionDistance = 0.6f + 0f;
			RealRightWheel.suspensionDistance = 0.6f + 0f;
			
			
			JointSpring frontLeftSpring = FrontLeftWheel.suspensionSpring;
			frontLeftSpring.spring = 7f;
			FrontLeftWheel.suspensionSpring	= frontLeftSpring;
			JointSpring frontRightSpring = FrontRightWheel.suspensionSpring;
			frontRightSpring.spring = 7f;
			FrontRightWheel.suspensionSpring	= frontRightSpring;
			JointSpring rearLeftSpring = RealLeftWheel.suspensionSpring;
			rearLeftSpring.spring = 7f;
			RealLeftWheel.suspensionSpring	= rearLeftSpring;
			JointSpring rearRightSpring = RealRightWheel.suspensionSpring;
			rearRightSpring.spring = 7f;
			RealRightWheel.suspensionSpring	= rearRightSpring;
			
			frontLeftSpring = FrontLeftWheel.suspensionSpring;
			frontLeftSpring.damper = 0.2F;
			FrontLeftWheel.suspensionSpring	= frontLeftSpring;
			frontRightSpring = FrontRightWheel.suspensionSpring;
			frontRightSpring.damper = 0.2F;
			FrontRightWheel.suspensionSpring	= frontRightSpring;
			rearLeftSpring = RealLeftWheel.suspensionSpring;
			rearLeftSpring.damper = 0.2F;
			RealLeftWheel.suspensionSpring	= rearLeftSpring;
			rearRightSpring = RealRightWheel.suspensionSpring;
			rearRightSpring.damper = 0.2F;
			RealRightWheel.suspensionSpring	= rearRightSpring;
		}


		// These rigidbody values apply for every PioJeepExo, after the wheel tuning.
		rigidbody.mass = 6.0f;
		rigidbody.drag = 0.01f;
		rigidbody.angularDrag = 0.001f;
		
		
		// Target position 0 is set on all four wheels whichever branch ran above.
		JointSpring frontLeftTarget = FrontLeftWheel.suspensionSpring;
		frontLeftTarget.targetPosition = 0;
		FrontLeftWheel.suspensionSpring	= frontLeftTarget;
		JointSpring frontRightTarget = FrontRightWheel.suspensionSpring;
		frontRightTarget.targetPosition = 0;
		FrontRightWheel.suspensionSpring	= frontRightTarget;
		JointSpring rearLeftTarget = RealLeftWheel.suspensionSpring;
		rearLeftTarget.targetPosition = 0;
		RealLeftWheel.suspensionSpring	= rearLeftTarget;
		JointSpring rearRightTarget = RealRightWheel.suspensionSpring;
		rearRightTarget.targetPosition = 0;
		RealRightWheel.suspensionSpring	= rearRightTarget;



		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;

	// Forward stiffness 50 scales the forward friction curve up, while sideways stiffness 0
	// removes sideways grip, so the car can slide sideways freely.
	if (FrontLeftWheel != null) { 
		WheelFrictionCurve forward = FrontLeftWheel.forwardFriction;
		forward.stiffness = 50;
		FrontLeftWheel.forwardFriction = forward;
	
		WheelFrictionCurve sideways = FrontLeftWheel.sidewaysFriction;  
		sideways.stiffness = 0;
		FrontLeftWheel.sidewaysFriction = sideways;

		}
	if (FrontRightWheel != null) { 
		WheelFrictionCurve forward = FrontRightWheel.forwardFriction;
		forward.stiffness = 50;
		FrontRightWheel.forwardFriction = forward;
		
		WheelFrictionCurve sideways = FrontRightWheel.sidewaysFriction;  
		sideways.stiffness = 0;
		FrontRightWheel.sidewaysFriction = sideways;
		}
	if (RealLeftWheel != null) { 
		WheelFrictionCurve forward = RealLeftWheel.forwardFriction;
		forward.stiffness = 50;
		RealLeftWheel.forwardFriction = forward;
		
		WheelFrictionCurve sideways = RealLeftWheel.sidewaysFriction;  
		sideways.stiffness = 0;
		RealLeftWheel.sidewaysFriction = sideways;
		}
	if (RealRightWheel != null) { 
		WheelFrictionCurve forward = RealRightWheel.forwardFriction;
		forward.stiffness = 50;
		RealRightWheel.forwardFriction = forward;
		
		WheelFrictionCurve sideways = RealRightWheel.sidewaysFriction;  
		sideways.stiffness = 0;
		RealRightWheel.sidewaysFriction = sideways;
		}
	}

	
	/// <summary>
	/// Default CarVolume 1.0 becomes 0.2 here; the AudioSource is added at runtime and holds the
	/// RodesHitSound clip without playing it on its own.
	/// </summary>
	public void Awake()
	{
		CarVolume *= 0.2f;
		
		RodesHitAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		RodesHitAudio.loop = false;
		RodesHitAudio.playOnAwake = false;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
	
	}
	
	public void Update()
	{

		
		// The test is >= 1, so this body also runs when PioJeepExo is 10, 11 or 300.
		if(JSelectMenu.PioJeepExo >= 1)
		{	
			JSelectMenu.EngineRPM = RealLeftWheel.rpm;
			// Torque goes only to the two left wheels and only below 30 rpm: at 25 rpm torque is
			// applied and rotation frozen, at 31 rpm torque drops to 0 and constraints are
			// cleared, so torque switches off and on around 30 rpm while CarGo is 1.
			if(JSelectMenu.CarGo == 1 && !(JSelectMenu.EngineRPM >= 30)){
				rigidbody.constraints = RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ  |RigidbodyConstraints.FreezeRotationX;
				RealLeftWheel.motorTorque	= JSelectMenu.AllmotorTorque;
				FrontLeftWheel.motorTorque	= JSelectMenu.AllmotorTorque;
			}
			else {
				rigidbody.constraints = RigidbodyConstraints.None;
				RealLeftWheel.motorTorque	= 0;
				FrontLeftWheel.motorTorque	= 0;
			}

			WheelHit rearHit;
			
			// A ground force above 100 sets PoioCarsHit to 1; nothing here sets it back.
			if ( RealLeftWheel.GetGroundHit(out rearHit))
			{
						if(!(rearHit.force <= 100)){
					
						JSelectMenu.PoioCarsHit =  1;

					}
				
			}
		}
	}
}
