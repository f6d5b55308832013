/*
 * Holds a rigidbody cart at a fixed height over the ground below it and drives it with W, A, S and
 * D like a car. Each physics step first snaps the height to the ground under the cart, then
 * applies forward or reverse force and speed-scaled turning torque.
 */
using UnityEngine;
using UnityEngine.Networking;

public class HoverCart : MonoBehaviour
{
	public float CarSpeed = 15;
	public float MaxSpeed = 20;
	public float RotationSpeed = 5;
	public float HoverAlt = 1;
	/// <summary>
	/// Keeps the last ground height found; if the downward ray hits nothing, the previous value,
	/// initially 0, is reused.
	/// </summary>
	float GroundAlt;
	Rigidbody rb;

	void Awake ()
	{
		rb = GetComponent<Rigidbody>();
	}
	void Hover(){
		RaycastHit hit;
		if (Physics.Raycast(transform.position, Vector3.down, out hit)) {
			// Only drawn on a hit, and only one unit long, as a Scene view aid.
			Debug.DrawRay (transform.position, Vector3.down, Color.yellow);
			GroundAlt = hit.point.y;
		}

		// Sets the position directly, overriding any vertical motion from physics; x and z are
		// kept.
		transform.position = new Vector3 (rb.transform.position.x, GroundAlt + HoverAlt, rb.transform.position.z);
	}

	void FixedUpdate ()
	{
		Hover ();
		float speedMagnitude = rb.velocity.magnitude;
		// One value serves as both speed cap and turn scale, reaching 1 at half MaxSpeed, e.g. 20
		// gives 10; after clamping, W stops pushing from 10 upward.
		float speedNormalizeMax = speedMagnitude / (MaxSpeed/2);
		speedNormalizeMax = Mathf.Clamp(speedNormalizeMax,0,1);
		float newRotAmount = Mathf.Lerp(0 , RotationSpeed , speedNormalizeMax);
		if (Input.GetKey(KeyCode.W) && speedNormalizeMax < 1) 
		{
			rb.AddRelativeForce(Vector3.forward * CarSpeed, ForceMode.Acceleration);
		}
		else if (Input.GetKey(KeyCode.S)) 
		{
			// Reverse pushes at half CarSpeed, 7.5 with the default of 15, with no speed cap.
			rb.AddRelativeForce(Vector3.back * (CarSpeed/2) ,ForceMode.Acceleration);
		}

		if (Input.GetKey(KeyCode.A)) 
		{
			rb.AddRelativeTorque(Vector3.down * newRotAmount ,ForceMode.Acceleration);
		}
		else if (Input.GetKey(KeyCode.D))
		{
			rb.AddRelativeTorque(Vector3.up * newRotAmount , ForceMode.Acceleration);
		}
	}
}
