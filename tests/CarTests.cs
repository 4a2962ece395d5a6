using UnityEngine;
using Xunit;

/// <summary>Scripts no scene of the game loads (PlayerCar_Script with its joysticks, IFpressCube), placed on objects as a scene would hold them.</summary>
public class CarTests : GameTest
{
	/// <summary>A car built like the track's: a 7 kg body, four wheels at its corners turned to drive along
	/// its +X, touching the ground at y = 1.2, and PlayerCar_Script with four gears.</summary>
	static PlayerCar_Script Car(float yaw = 180)
	{
		var go = new GameObject("Car");
		go.transform.position = new Vector3(0, 1.2f, 0);
		go.transform.rotation = Quaternion.Euler(0, yaw, 0);
		go.AddComponent<Rigidbody>().mass = 7;
		go.AddComponent<AudioSource>();
		var w = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			var wheel = new GameObject("Wheel" + i);
			wheel.transform.parent = go.transform;
			wheel.transform.localPosition = new Vector3(i < 2 ? 1.4f : -1.4f, 0, i % 2 == 0 ? 0.8f : -0.8f);
			wheel.transform.localRotation = Quaternion.Euler(0, 90, 0);
			w[i] = wheel.AddComponent<WheelCollider>();
			w[i].radius = 0.7f;
			w[i].suspensionDistance = 0.5f;
		}
		var car = go.AddComponent<PlayerCar_Script>();
		(car.FrontLeftWheel, car.FrontRightWheel, car.RealLeftWheel, car.RealRightWheel) = (w[0], w[1], w[2], w[3]);
		car.GearRatio = new[] { 40f, 25f, 15f, 10f };
		return car;
	}

	static float[] Brakes(PlayerCar_Script car) =>
		new[] { car.FrontLeftWheel.brakeTorque, car.FrontRightWheel.brakeTorque, car.RealLeftWheel.brakeTorque, car.RealRightWheel.brakeTorque };

	[Fact]
	public void GearsFromRpmThrottleAndBrakesFromTheKeysSteeringNear180()
	{
		var car = Car();
		Host.Axes["Vertical"] = 1;
		Host.Frames(150);
		// Forward is the car's +X: world -X at yaw 180. Gears went up as the engine reached 3000 rpm.
		Assert.True(car.transform.position.x < -20);
		Assert.True(car.CurrentGear >= 2);
		Assert.Equal((car.FrontLeftWheel.rpm + car.FrontRightWheel.rpm) / 2 * car.GearRatio[car.CurrentGear], car.EngineRPM, 1);
		Assert.InRange(car.EngineRPM, 1000, 3000);
		Assert.Equal(600 / car.GearRatio[car.CurrentGear], car.FrontLeftWheel.motorTorque);
		Assert.Equal((0f, 0f), (car.RealLeftWheel.motorTorque, car.RealLeftWheel.brakeTorque));
		Assert.Equal(180, car.transform.eulerAngles.y, 2);

		Host.Axes["Vertical"] = -1;   // the axis turns over in about 34 frames
		Host.Frames(40);
		Assert.Equal(new[] { 200f, 200, 100, 100 }, Brakes(car));
		Assert.Equal(-600 / car.GearRatio[car.CurrentGear], car.throttle);
		Host.Frames(100);   // stopped, geared down, and backing up without brakes
		Assert.Equal(0, car.CurrentGear);
		Assert.True(car.rigidbody.velocity.x > 0);
		Assert.Equal(new[] { 0f, 0, 0, 0 }, Brakes(car));

		Host.Axes["Horizontal"] = 1;
		Host.Frames(17);
		Assert.Equal(15, car.FrontLeftWheel.steerAngle);
		Assert.Equal(15, car.FrontRightWheel.steerAngle);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(200, 197.5f, true)]    // inside 155..205: steers, pulled back by an eighth
	[InlineData(230, 206.25f, false)]  // outside: no steering, held at 210, then pulled back
	[InlineData(120, 153.75f, false)]  // held at 150, then pulled back
	public void SteeringWorksOnlyNear180AndTheYawIsPulledBackTo180(float yaw, float after, bool steers)
	{
		var car = Car(yaw);
		Host.Axes["Horizontal"] = 1;
		Host.Frame();
		Assert.Equal(after, car.transform.eulerAngles.y, 2);
		Assert.Equal(steers ? 15 * Input.GetAxis("Horizontal") : 0, car.FrontLeftWheel.steerAngle);
	}

	[Fact]
	public void TheJoysticksDrivePlayerCarScript()
	{
		var car = Car();
		new GameObject("JoystickUp").AddComponent<JoystickUp>();
		new GameObject("JoystickLR").AddComponent<JoystickLR>();
		// One finger at the top of the screen, half a stick right of the steering stick's centre.
		Run("hold 240 0 100");
		Assert.Equal(1, JoystickUp.JyUP);
		Assert.Equal(0.5f, JoystickLR.JxInput);
		Assert.Equal(1, car.GetGkazi);
		Assert.True(car.transform.position.x < -10);
		Assert.Equal(600 / car.GearRatio[car.CurrentGear], car.FrontLeftWheel.motorTorque);
		Assert.Equal(15 * 0.5f / 2, car.FrontLeftWheel.steerAngle);
		// Down on the throttle stick brakes while rolling forward.
		Run("hold 160 480 5");
		Assert.Equal(-1, JoystickUp.JyUP);
		Assert.Equal(new[] { 200f, 200, 100, 100 }, Brakes(car));
		Assert.Equal(0, car.FrontLeftWheel.steerAngle);
		Host.Frame();
		Assert.Equal((0f, 0f), (JoystickUp.JyUP, JoystickLR.JxInput));   // no touch
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheKeysOverrideTheJoysticks()
	{
		var car = Car();
		new GameObject("JoystickUp").AddComponent<JoystickUp>();
		new GameObject("JoystickLR").AddComponent<JoystickLR>();
		Host.Axes["Vertical"] = -0.5f;
		Host.Axes["Horizontal"] = -1;
		Run("hold 320 0 17");   // stick: full throttle, full right; the keys' axes reach their values
		Assert.Equal(-0.5f, car.GetGkazi);
		Assert.Equal(-15, car.FrontLeftWheel.steerAngle);
	}

	[Fact]
	public void AMovingTouchDragsTheCube()
	{
		var cube = new GameObject("Cube").AddComponent<IFpressCube>().transform;
		Run("hold 400 240 5");   // a touch that does not move
		Assert.Equal(Vector3.zero, cube.position);
		Run("drag 10 5 5");      // moves 10, 5 pixels a frame: 0.2, 0.1 a frame at 50 frames a second
		Assert.True((new Vector3(1, 0.5f, 0) - cube.position).magnitude < 1e-4f, cube.position.ToString());
		Host.Frames(5);
		Assert.True((new Vector3(1, 0.5f, 0) - cube.position).magnitude < 1e-4f);
		Assert.Empty(Host.Errors);
	}
}
