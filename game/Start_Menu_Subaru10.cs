/*
 * Drives a menu car while PioJeepExo is 10 or 300: the left wheels get AllmotorTorque while CarGo
 * is 1, rear left rpm becomes EngineRPM, and a ground force above 6000 on either left wheel sets
 * PoioCarsHit to 10.
 */
using UnityEngine;

public class Start_Menu_Subaru10 : MonoBehaviour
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
		
		// Default CarVolume 1.0 becomes 0.4.
		CarVolume *= 0.4f;
		
		RodesHitAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		RodesHitAudio.loop = false;
		RodesHitAudio.playOnAwake = false;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
	
	}
	
	public void Update()
	{
		if(JSelectMenu.PioJeepExo == 10 || JSelectMenu.PioJeepExo == 300)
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

					JSelectMenu.PoioCarsHit =  10;

				}
				
			}

			WheelHit frontHit;
			
			if ( FrontLeftWheel.GetGroundHit(out frontHit))
			{
					if(!(frontHit.force <= 6000)){
						
						JSelectMenu.PoioCarsHit =  10;
						
					}
				
			}

		}
		
		// Runs every frame whatever the selection, keeping the centre of mass one unit below the
		// body's origin.
		rigidbody.centerOfMass = new Vector3(0,-1,0);
	}
}
