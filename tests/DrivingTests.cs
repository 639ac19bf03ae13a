using UnityEngine;
using Xunit;

public class DrivingTests : EngineTest
{
	static CarController Car(bool grounded)
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		camera.orthographicSize = 15;
		if (grounded)
			new GameObject("Ground").AddComponent<BoxCollider2D>().transform.position = new Vector3(0, -2, 0);
		var car = new GameObject("Car") { tag = "Player" };
		car.AddComponent<Rigidbody2D>();
		var controller = car.AddComponent<CarController>();
		controller.car = controller.raycast = car.transform;
		controller.distToGround = 2;
		controller.power = 50;
		controller.reverse = 25;
		return controller;
	}

	static VehicleMobileController TouchButton(string name)
	{
		var button = new GameObject(name);
		button.AddComponent<SpriteRenderer>();
		return button.AddComponent<VehicleMobileController>();
	}

	[Fact]
	public void KeysDriveTheCarOnTheGround()
	{
		var car = Car(true);
		var body = car.GetComponent<Rigidbody2D>();
		Engine.Hold(KeyCode.W);
		Engine.Frame();
		Assert.True(car.isgrounded);
		Assert.Equal(1, body.velocity.x, 4);
		Assert.True(Camera.main.orthographicSize < car.normal);
		Engine.Release(KeyCode.W);
		Engine.Hold(KeyCode.S);
		Engine.Frame();
		Assert.Equal(0.5f, body.velocity.x, 4);
		Engine.Release(KeyCode.S);
		float zoomed = Camera.main.orthographicSize;
		Engine.Frame();
		Assert.True(Camera.main.orthographicSize > zoomed);
		body.velocity = new Vector2(300, 400);
		Engine.Frame();
		Assert.Equal(car.maxSpeed, body.velocity.magnitude, 3);
	}

	[Fact]
	public void KeysTurnTheCarInTheAirAndRightItFromTheRoof()
	{
		var car = Car(false);
		var body = car.GetComponent<Rigidbody2D>();
		car.transform.position = new Vector3(0, 5, 0);
		Engine.Hold(KeyCode.A);
		Engine.Frame();
		Assert.False(car.isgrounded);
		Assert.Equal(car.Rotation * 0.02f, body.angularVelocity, 3);
		Engine.Release(KeyCode.A);
		Engine.Hold(KeyCode.D);
		Engine.Frame();
		Assert.Equal(0, body.angularVelocity, 3);
		car.transform.eulerAngles = new Vector3(0, 0, 180);
		Engine.Press(KeyCode.R);
		Engine.Frame();
		Assert.True(car.transform.right == Vector3.right);
		Assert.Equal(8, car.transform.position.y, 4);
	}

	[Fact]
	public void OnTheRoofWDoesNothing()
	{
		var car = Car(true);
		car.transform.eulerAngles = new Vector3(0, 0, 180);
		Engine.Hold(KeyCode.W);
		Engine.Frame();
		Assert.True(car.on_roof);
		Assert.Equal(0, car.GetComponent<Rigidbody2D>().velocity.magnitude);
	}

	[Fact]
	public void TouchButtonsPushThePlayer()
	{
		var car = Car(true);
		var gas = TouchButton("Gas");
		var brake = TouchButton("Brake");
		gas.isGas = true;
		brake.isBrake = true;
		Engine.Frames(7);
		gas.SendMessage("OnMouseEnter");
		Assert.Equal(1, car.GetComponent<Rigidbody2D>().velocity.x, 4);
		Assert.Equal(1, gas.GetComponent<SpriteRenderer>().color.a);
		gas.SendMessage("OnMouseExit");
		Assert.Equal(0.5f, gas.GetComponent<SpriteRenderer>().color.a);
		brake.SendMessage("OnMouseDrag");
		Assert.Equal(0.5f, car.GetComponent<Rigidbody2D>().velocity.x, 4);
	}

	[Fact]
	public void TiltTurnsThePlayerInTheAir()
	{
		var car = Car(false);
		TouchButton("Gas");
		Engine.Frames(7);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Frame();
		Assert.Equal(-car.Rotation * 0.02f, car.GetComponent<Rigidbody2D>().angularVelocity, 3);
	}

	[Fact]
	public void ResetButtonRightsThePlayerOnTheRoof()
	{
		var car = Car(true);
		var reset = Button<ResetVehicleButton>("Reset");
		car.transform.eulerAngles = new Vector3(0, 0, 180);
		Engine.Frames(7);
		Click(reset);
		Assert.True(car.transform.right == Vector3.right);
		Assert.Equal(3, car.transform.position.y, 4);
	}

	[Fact]
	public void UprightTheResetButtonDoesNothing()
	{
		var car = Car(true);
		var reset = Button<ResetVehicleButton>("Reset");
		Engine.Frames(7);
		Engine.Click(reset.gameObject);
		Assert.Equal(0, car.transform.position.y);
		Assert.Null(reset.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void EnginePitchFollowsSpeedWithinOneToThree()
	{
		var car = new GameObject("Car");
		var body = car.AddComponent<Rigidbody2D>();
		var sound = car.AddComponent<AudioSource>();
		car.AddComponent<MotorPitch>();
		body.velocity = new Vector2(6, 8);
		Engine.Frame();
		Assert.Equal(2, sound.pitch, 4);
		body.velocity = new Vector2(0, 1);
		Engine.Frame();
		Assert.Equal(1, sound.pitch);
		body.velocity = new Vector2(100, 0);
		Engine.Frame();
		Assert.Equal(3, sound.pitch);
	}
}
