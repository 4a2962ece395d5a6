using UnityEngine;

/// <summary>
/// Menu vehicle: applies wheel setup from the chosen model at start, then drives the rear and front
/// left wheels and flags hard ground hits.
/// </summary>
public class StartMenuCar : MonoBehaviour
{
		public WheelCollider RealLeftWheel, RealRightWheel;	
		public WheelCollider FrontLeftWheel, FrontRightWheel;


	
	public AudioClip RodesHitSound;
	private AudioSource RodesHitAudio;		
	
	private StartMenuCar car; 
	
	
	public float CarVolume = 1.0f;

	public void Start()
	{
		
		// Models 1 to 3 share small wheels; 4 and 5 use larger wheels with longer travel. Any
		// other value keeps the inspector setup.
		if(JSelectMenu.PioJeepExo == 1 || JSelectMenu.PioJeepExo == 2 || JSelectMenu.PioJeepExo == 3){
			FrontLeftWheel.radius = 0.71f;
			FrontRightWheel.radius = 0.71f;
			RealLeftWheel.radius = 0.71f ;
			RealRightWheel.radius = 0.71f;

			FrontLeftWheel.suspensionDistance = 0.48f;
			FrontRightWheel.suspensionDistance = 0.48f;
			RealLeftWheel.suspensionDistance = 0.48f + 0f;
			RealRightWheel.suspensionDistance = 0.48f + 0f;

			
			float csp;
			csp = 8f;

			float spring1 = csp;
			// suspensionSpring is a struct, so it must be copied, changed and assigned back or the
			// change is lost.
			JointSpring Saodam1 = FrontLeftWheel.suspensionSpring;
			Saodam1.spring = spring1;
			FrontLeftWheel.suspensionSpring	= Saodam1;
			
			float spring2 = csp;
			JointSpring Saodam2 = FrontRightWheel.suspensionSpring;
			Saodam2.spring = spring2;
			FrontRightWheel.suspensionSpring	= Saodam2;
			
			float spring3 = csp;
			JointSpring Saodam3 = RealLeftWheel.suspensionSpring;
			Saodam3.spring = spring3;
			RealLeftWheel.suspensionSpring	= Saodam3;
			
			float spring4 = csp;
			JointSpring Saodam4 = RealRightWheel.suspensionSpring;
			Saodam4.spring = spring4;
			RealRightWheel.suspensionSpring	= Saodam4;
			
			float supp = 0.1f;
			float damper1 = supp;
			// Read again after the spring write so the new spring value is kept when the damper is
			// set.
			JointSpring Damperimo1 = FrontLeftWheel.suspensionSpring;
			Damperimo1.damper = damper1;
			FrontLeftWheel.suspensionSpring	= Damperimo1;
			
			float damper2 = supp;
			JointSpring Damperimo2 = FrontRightWheel.suspensionSpring;
			Damperimo2.damper = damper2;
			FrontRightWheel.suspensionSpring	= Damperimo2;
			
			float damper3 = supp;
			JointSpring Damperimo3 = RealLeftWheel.suspensionSpring;
			Damperimo3.damper = damper3;
			RealLeftWheel.suspensionSpring	= Damperimo3;
			
			float damper4 = supp;
			JointSpring Damperimo4 = RealRightWheel.suspensionSpring;
			Damperimo4.damper = damper4;
			RealRightWheel.suspensionSpring	= Damperimo4;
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
			
			
			var Kolivlagamospring1 = 7f;
			JointSpring Kolivlagamospring10 = FrontLeftWheel.suspensionSpring;
			Kolivlagamospring10.spring = Kolivlagamospring1;
			FrontLeftWheel.suspensionSpring	= Kolivlagamospring10;
			var Kolivlagamospring2 = 7f;
			JointSpring Kolivlagamospring20 = FrontRightWheel.suspensionSpring;
			Kolivlagamospring20.spring = Kolivlagamospring2;
			FrontRightWheel.suspensionSpring	= Kolivlagamospring20;
			var Kolivlagamospring3 = 7f;
			JointSpring Kolivlagamospring30 = RealLeftWheel.suspensionSpring;
			Kolivlagamospring30.spring = Kolivlagamospring3;
			RealLeftWheel.suspensionSpring	= Kolivlagamospring30;
			var Kolivlagamospring4 = 7f;
			JointSpring Kolivlagamospring40 = RealRightWheel.suspensionSpring;
			Kolivlagamospring40.spring = Kolivlagamospring4;
			RealRightWheel.suspensionSpring	= Kolivlagamospring40;
			
			var Dampos1 = 0.2F;
			JointSpring SanDampos10 = FrontLeftWheel.suspensionSpring;
			SanDampos10.damper = Dampos1;
			FrontLeftWheel.suspensionSpring	= SanDampos10;
			var Dampos2 = 0.2F;
			JointSpring SanDampos20 = FrontRightWheel.suspensionSpring;
			SanDampos20.damper = Dampos2;
			FrontRightWheel.suspensionSpring	= SanDampos20;
			var Dampos3 = 0.2F;
			JointSpring SanDampos30 = RealLeftWheel.suspensionSpring;
			SanDampos30.damper = Dampos3;
			RealLeftWheel.suspensionSpring	= SanDampos30;
			var Dampos4 = 0.2F;
			JointSpring SanDampos40 = RealRightWheel.suspensionSpring;
			SanDampos40.damper = Dampos4;
			RealRightWheel.suspensionSpring	= SanDampos40;
		}


		// A 6 unit mass keeps the very soft springs of 7 or 8 from collapsing.
		rigidbody.mass = 6.0f;
		rigidbody.drag = 0.01f;
		rigidbody.angularDrag = 0.001f;
		
		
		// Target position 0 sets rest at the top of suspension travel for every model.
		var TatS =  0;

		var Tatspring1 = TatS;
		JointSpring Tatspring10 = FrontLeftWheel.suspensionSpring;
		Tatspring10.targetPosition = Tatspring1;
		FrontLeftWheel.suspensionSpring	= Tatspring10;
		var Tatspring2 = TatS;
		JointSpring Tatspring20 = FrontRightWheel.suspensionSpring;
		Tatspring20.targetPosition = Tatspring2;
		FrontRightWheel.suspensionSpring	= Tatspring20;
		var Tatspring3 = TatS;
		JointSpring Tatspring30 = RealLeftWheel.suspensionSpring;
		Tatspring30.targetPosition = Tatspring3;
		RealLeftWheel.suspensionSpring	= Tatspring30;
		var Tatspring4 = TatS;
		JointSpring Tatspring40 = RealRightWheel.suspensionSpring;
		Tatspring40.targetPosition = Tatspring4;
		RealRightWheel.suspensionSpring	= Tatspring40;



		// Interpolation smooths the car between physics steps so the follow cameras do not jitter.
		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;

	// Strong forward grip with no sideways grip lets the car slide freely sideways.
	var PKL = 50;
	var K00 = 0;

	if (FrontLeftWheel != null) { 
		var TorDSima = PKL;
		WheelFrictionCurve uka = FrontLeftWheel.forwardFriction;
		uka.stiffness = TorDSima;
		FrontLeftWheel.forwardFriction = uka;
	
		var TorDSimaOi = K00;
		WheelFrictionCurve Lis = FrontLeftWheel.sidewaysFriction;  
		Lis.stiffness = TorDSimaOi;
		FrontLeftWheel.sidewaysFriction = Lis;

		}
	if (FrontRightWheel != null) { 
		var TorDSimar = PKL;
		WheelFrictionCurve uka2 = FrontRightWheel.forwardFriction;
		uka2.stiffness = TorDSimar;
		FrontRightWheel.forwardFriction = uka2;
		
		var TorDSimaOir = K00;
		WheelFrictionCurve Lis2 = FrontRightWheel.sidewaysFriction;  
		Lis2.stiffness = TorDSimaOir;
		FrontRightWheel.sidewaysFriction = Lis2;
		}
	if (RealLeftWheel != null) { 
		var TorDSimas = PKL;
		WheelFrictionCurve uka3 = RealLeftWheel.forwardFriction;
		uka3.stiffness = TorDSimas;
		RealLeftWheel.forwardFriction = uka3;
		
		var TorDSimaOis = K00;
		WheelFrictionCurve Lis3 = RealLeftWheel.sidewaysFriction;  
		Lis3.stiffness = TorDSimaOis;
		RealLeftWheel.sidewaysFriction = Lis3;
		}
	if (RealRightWheel != null) { 
		var TorDSimass = PKL;
		WheelFrictionCurve uka4 = RealRightWheel.forwardFriction;
		uka4.stiffness = TorDSimass;
		RealRightWheel.forwardFriction = uka4;
		
		var TorDSimaOiss = K00;
		WheelFrictionCurve Lis4 = RealRightWheel.sidewaysFriction;  
		Lis4.stiffness = TorDSimaOiss;
		RealRightWheel.sidewaysFriction = Lis4;
		}
	}

	
	/// <summary>
	/// Volume is scaled down to 20 percent before being given to the added AudioSource.
	/// </summary>
	public void Awake()
	{
		CarVolume *= 0.2f;
		
		// The hit clip is only loaded here; this component never plays it.
		RodesHitAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		RodesHitAudio.loop = false;
		RodesHitAudio.playOnAwake = false;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
	
	}
	
	public void Update()
	{

		
		// Also runs for models 10, 11 and 300, so several cars may write EngineRPM and PoioCarsHit
		// in the same frame.
		if(JSelectMenu.PioJeepExo >= 1)
		{	
			JSelectMenu.EngineRPM = RealLeftWheel.rpm;
			// Torque is applied only while the rear wheel is under 30 rpm, which caps spin;
			// rotation is locked while it pushes.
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

			var pap = new WheelHit();
			
			if ( RealLeftWheel.GetGroundHit(out pap))
			{
					double asd;
					asd = 0;
					asd = pap.force;	
						// A ground force above 100 counts as a hard hit; the flag is only set,
						// never cleared here.
						if(!(asd <= 100)){
					
						JSelectMenu.PoioCarsHit =  1;

					}
				
			}
		}
	}
}
