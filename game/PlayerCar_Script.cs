/*
 * Drives a car built from four wheel colliders, once per frame. Update turns the average
 * front-wheel rpm and the current gear ratio into an engine RPM, calls ShiftGears, sets the engine
 * sound pitch, reads throttle from keyboard or touch, drives the front wheels and brakes all four.
 * It then steers and keeps the body's local yaw near 180 degrees. GearRatio must be non-empty and
 * CurrentGear a valid index, because both are read before any shift.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;
	public float WheelStrofes;
	public float[] GearRatio;
	public int CurrentGear;
	public int Speed;
	public float GetGkazi = 0.5f;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	public float EngineRPM;
	public float throttle;
	public float GetPliktroGkazi;
	public float JxInput;
	public float JyInput;
	public float JxInputUP = 0.1f;
	public float JyInputUP = 0.1f;
	public float GetTouchGkazi;
	public float PosoGrigoraNaEpanerxete;
	public Vector3 PosoRotateZ;
	public float PosoRotate;

	public virtual void Start()
	{
		Vector3 centerOfMass = rigidbody.centerOfMass;
		// Only the y of the centre of mass changes; x and z keep what the rigidbody computed.
		centerOfMass.y = 0.1f;
		rigidbody.centerOfMass = centerOfMass;
	}

	public virtual void Update()
	{
		// Drag grows with speed; at 25 units per second it is 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude/250;
		EngineRPM = ((FrontLeftWheel.rpm+FrontRightWheel.rpm)/2)*GearRatio[CurrentGear];
		// Speed is EngineRPM made positive and cut to an int, so an averaged rpm of -120 with
		// ratio 2 gives EngineRPM -240 and Speed 240.
		Speed = (int)Mathf.Abs((FrontLeftWheel.rpm+FrontRightWheel.rpm)/2*GearRatio[CurrentGear]);
		ShiftGears();
		// At EngineRPM 0 the pitch is 1/1.4, about 0.71; at MaxEngineRPM it is 2/1.4, about 1.43.
		// Abs makes reverse raise the pitch too.
		audio.pitch = (Mathf.Abs(EngineRPM/MaxEngineRPM)+1)/1.4f;
		if(audio.pitch>2)
		{
			audio.pitch = 2;
		}
		GetPliktroGkazi = Input.GetAxis("Vertical");
		GetTouchGkazi = JoystickUp.JyUP;
		// A nonzero keyboard axis takes priority, and touch is read only when it is exactly 0.
		// When both are 0, GetGkazi and the brake torques keep last frame's values.
		if(GetPliktroGkazi>0)
		{
			GetGkazi = GetPliktroGkazi;
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			RealLeftWheel.brakeTorque = 0;
			RealRightWheel.brakeTorque = 0;
		}
		else if(GetPliktroGkazi<0)
		{
			GetGkazi = GetPliktroGkazi;
			// Negative input brakes only while the wheels turn forward, with 200 on the front and
			// 100 on the rear. Once stopped or rolling back, the brakes are released and the
			// negative torque drives in reverse.
			if(EngineRPM>0)
			{
				FrontLeftWheel.brakeTorque = 200f;
				FrontRightWheel.brakeTorque = 200f;
				RealLeftWheel.brakeTorque = 100f;
				RealRightWheel.brakeTorque = 100f;
			}
			else
			{
				FrontLeftWheel.brakeTorque = 0;
				FrontRightWheel.brakeTorque = 0;
				RealLeftWheel.brakeTorque = 0;
				RealRightWheel.brakeTorque = 0;
			}
		}
		else if(GetTouchGkazi>0)
		{
			GetGkazi = GetTouchGkazi;
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			RealLeftWheel.brakeTorque = 0;
			RealRightWheel.brakeTorque = 0;
		}
		else if(GetTouchGkazi<0)
		{
			GetGkazi = GetTouchGkazi;
			if(EngineRPM>0)
			{
				FrontLeftWheel.brakeTorque = 200f;
				FrontRightWheel.brakeTorque = 200f;
				RealLeftWheel.brakeTorque = 100f;
				RealRightWheel.brakeTorque = 100f;
			}
			else
			{
				FrontLeftWheel.brakeTorque = 0;
				FrontRightWheel.brakeTorque = 0;
				RealLeftWheel.brakeTorque = 0;
				RealRightWheel.brakeTorque = 0;
			}
		}
		// Torque falls as the ratio rises: 600 torque, ratio 4 and full input give 150 on each
		// front wheel.
		throttle = (EngineTorque/GearRatio[CurrentGear])*GetGkazi;
		FrontLeftWheel.motorTorque = throttle;
		FrontRightWheel.motorTorque = throttle;
		WheelStrofes = FrontLeftWheel.motorTorque;
		// Touch steering is halved; any nonzero keyboard horizontal axis replaces it.
		JxInput = JoystickLR.JxInput/2;
		if(Input.GetAxis("Horizontal")!=0)
		{
			JxInput = Input.GetAxis("Horizontal");
		}
		PosoRotate = transform.localEulerAngles.y;
		// Steering is applied only while yaw is strictly between 155 and 205; outside that band
		// the wheels keep their last angle, at most 15 degrees.
		if(!(PosoRotate>=205) && !(PosoRotate<=155))
		{
			FrontLeftWheel.steerAngle = 15*JxInput;
			FrontRightWheel.steerAngle = 15*JxInput;
		}
		if(PosoRotate>210)
		{
			Vector3 angles = transform.localEulerAngles;
			angles.y = 210;
			transform.localEulerAngles = angles;
		}
		if(PosoRotate<150)
		{
			Vector3 angles = transform.localEulerAngles;
			angles.y = 150;
			transform.localEulerAngles = angles;
		}
		// Yaw is clamped to 150..210 and then moved an eighth of its distance back toward 180. A
		// pre-clamp value of 215 becomes 210, then 210 minus 30/8 gives 206.25. The branches test
		// PosoRotate, the value read before the clamp.
		PosoGrigoraNaEpanerxete = Mathf.Abs(transform.localEulerAngles.y-180)/8;
		if(PosoRotate>180)
		{
			Vector3 angles = transform.localEulerAngles;
			angles.y = angles.y-PosoGrigoraNaEpanerxete;
			transform.localEulerAngles = angles;
		}
		if(PosoRotate<180)
		{
			Vector3 angles = transform.localEulerAngles;
			angles.y = angles.y+PosoGrigoraNaEpanerxete;
			transform.localEulerAngles = angles;
		}
	}
	
	/// <summary>
	/// Above max RPM, the loop picks the lowest gear whose front-left rpm times ratio is below max;
	/// below min, it picks the highest gear above min. If none fits, the gear stays. Both checks
	/// use the EngineRPM read before the call, so both can run in one call.
	/// </summary>
	public virtual void ShiftGears()
	{
		int newGear;
		int gearLength;
		if(EngineRPM>=MaxEngineRPM)
		{
			gearLength = GearRatio.Length-1;
			newGear = CurrentGear;
			for(var i = 0; i <= gearLength; i++)
			{
				if(FrontLeftWheel.rpm*GearRatio[i]<MaxEngineRPM)
				{
					newGear = i;
					break;
				}
			}
			CurrentGear = newGear;
		}
		if(EngineRPM<=MinEngineRPM)
		{
			gearLength = GearRatio.Length-1;
			newGear = CurrentGear;
			for(var j = gearLength; j >= 0; j--)
			{
				if(FrontLeftWheel.rpm*GearRatio[j]>MinEngineRPM)
				{
					newGear = j;
					break;
				}
			}
			CurrentGear = newGear;
		}
	}
}
