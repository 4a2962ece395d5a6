/*
 * Drives a menu car for PioJeepExo 11 or 300: left wheels get AllmotorTorque while CarGo is 1,
 * rear left rpm becomes EngineRPM, a ground force above 6000 on either left wheel sets PoioCarsHit
 * to 11, and the centre of mass is lowered every frame.
 */
using UnityEngine;

public class Start_Menu_Subaru11 : MonoBehaviour
{

	public WheelCollider RealLeftWheel;
	public WheelCollider FrontLeftWheel;
	
	public AudioClip RodesHitSound;
	private AudioSource RodesHitAudio;		
	
	private StartMenuCar car; 
	
	
	public float CarVolume = 1.0f;

	public void Awake()
	{
		car =  (StartMenuCar)transform.GetComponent(typeof(StartMenuCar));

		CarVolume *= 0.4f;
		
		RodesHitAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		RodesHitAudio.loop = false;
		RodesHitAudio.playOnAwake = false;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
	
	}
	
	public void Update()
	{

		
		// With 300 both this and the Subaru10 component run, so EngineRPM and PoioCarsHit keep
		// whichever write comes last in the frame.
		if(JSelectMenu.PioJeepExo == 11 || JSelectMenu.PioJeepExo == 300)
		{	
			JSelectMenu.EngineRPM = RealLeftWheel.rpm;
			if(JSelectMenu.CarGo == 1){
				RealLeftWheel.motorTorque	= JSelectMenu.AllmotorTorque;
				FrontLeftWheel.motorTorque	= JSelectMenu.AllmotorTorque;
			}


		WheelHit rearHit;
			
		if ( RealLeftWheel.GetGroundHit(out rearHit))
		{
			if(!(rearHit.force <= 6000)){

				JSelectMenu.PoioCarsHit =  11;

			}
				
		}

		WheelHit frontHit;
			
		if ( FrontLeftWheel.GetGroundHit(out frontHit))
		{
			if(!(frontHit.force <= 6000)){
				
				JSelectMenu.PoioCarsHit =  11;
				
			}
				
		}
	}
	rigidbody.centerOfMass = new Vector3(0,-1,0);
	}
}
