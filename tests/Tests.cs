/*
 * Each test rebuilds the shared scene with Game.Build, then drives it with key strings through
 * Game.Frame and checks the car's or cart's Rigidbody, or the camera's position, against fixed
 * numbers. Velocities are set by hand between frames so that one frame can be checked at a chosen
 * speed.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests run one after another: the game state is static.
public class Tests
{
	[Fact]
	public void CarThrustStopsAtMaxSpeedAndTurningGrowsWithSpeed ()
	{
		Game.Build ();
		Rigidbody rb = Game.car.GetComponent<Rigidbody> ();
		Game.Frame ("a");
		Assert.Equal (0, rb.angularVelocity.y);
		Game.Frame ("w");
		// In the stub, one "w" frame adds force times 0.02 to the velocity, so 0.4 after a frame
		// from rest means a forward thrust of 20.
		Assert.Equal (0.4f, rb.velocity.z, 4);
		rb.velocity = new Vector3 (0, 0, 10);
		Game.Frame ("d");
		Assert.Equal (0.1f, rb.angularVelocity.y, 4);
		// Writing velocity directly skips any ramp-up, so the next frame runs with the car already
		// at speed 50.
		rb.velocity = new Vector3 (0, 0, 50);
		Game.Frame ("w");
		Assert.Equal (50, rb.velocity.z);
	}

	[Fact]
	public void HoverCartHoldsHoverAltAndStopsThrustAtHalfMaxSpeed ()
	{
		Game.Build ();
		Rigidbody rb = Game.cart.GetComponent<Rigidbody> ();
		Game.Frame ("w");
		Game.cart.SendMessage ("Update");
		Assert.Equal (0.3f, rb.velocity.z, 4);
		rb.velocity = new Vector3 (0, 0, 10);
		Game.Frame ("w");
		Assert.Equal ("(5.00, 1.00, 0.00)", Game.cart.transform.position.ToString ());
		Assert.Equal (10, rb.velocity.z);
	}

	[Fact]
	public void CameraFollowsTheLocalCar ()
	{
		Game.Build ();
		Game.Frame ("");
		Assert.Equal ("(0.00, 0.50, -1.00)", Game.camera.transform.position.ToString ());
	}
}
