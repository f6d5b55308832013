/*
 * Drives a rigidbody car from W, A, S and D with acceleration forces in each physics step, and
 * gives it a random colour on wake. Turning strength grows with current speed, so a stopped car
 * cannot spin in place.
 */
using UnityEngine;

public class CarControlls : MonoBehaviour 
{
	public float CarSpeed = 20;
	public float MaxSpeed = 50;
	public float ReverseFactor = 0.5f;
	public float RotationSpeed = 5;
	Rigidbody rb;

	void Awake()
	{
		GetComponent<Renderer>().material.color = Random.ColorHSV();
		rb = GetComponent<Rigidbody> ();
	}
	void FixedUpdate ()
	{
		float speedMagnitude = rb.velocity.magnitude;
		// Speed as a fraction of MaxSpeed; W only adds force while this is below 1, but reverse
		// has no cap.
		float speedNormalizeMax = speedMagnitude / MaxSpeed;
		// Full turning is reached at 20% of MaxSpeed, e.g. MaxSpeed 50 gives full RotationSpeed
		// from 10 up and half of it at 5.
		float speedNormalizeTurn =  speedMagnitude / (MaxSpeed * 0.2f);
		speedNormalizeTurn = Mathf.Clamp(speedNormalizeTurn,0,1);
		float newRotAmount = Mathf.Lerp(0 , RotationSpeed , speedNormalizeTurn);
		// W takes priority when both W and S are held.
		if (Input.GetKey(KeyCode.W) && speedNormalizeMax < 1) 
		{
			rb.AddRelativeForce(Vector3.forward * CarSpeed, ForceMode.Acceleration);
		}
		else if (Input.GetKey(KeyCode.S)) 
		{
			rb.AddRelativeForce(Vector3.back * (CarSpeed * ReverseFactor) ,ForceMode.Acceleration);
		}

		if (Input.GetKey(KeyCode.A)) 
		{
			// Torque about the local down axis yaws the car left.
			rb.AddRelativeTorque(Vector3.down * newRotAmount ,ForceMode.Acceleration);
		}
		else if (Input.GetKey(KeyCode.D))
		{
			rb.AddRelativeTorque(Vector3.up * newRotAmount , ForceMode.Acceleration);
		}
	}
}
