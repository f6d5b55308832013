/*
 * Moves this object's camera each frame toward a pose above and behind a target, always pitched
 * down by Pitch and never turning to follow the target's heading. The target is held in one static
 * field, so any code can set it through SetTarget and all instances of this component follow the
 * same object.
 */
using UnityEngine;
public class CameraControll : MonoBehaviour
{
	public float height = 5;
	public float distanceBehind = 10;
	public float Pitch = 20;
	public float locSpeed = 5;
	public float rotSpeed = 5;
	Transform newTransform, targetTransform;
	/// <summary>
	/// Static so SetTarget can be called without a reference to the camera; nothing moves until it
	/// is set.
	/// </summary>
	static GameObject ObjectTarget;

	void Start ()
	{ 
		// Empty scene object used only to hold the goal position and rotation between steps.
		newTransform = new GameObject ().transform;
	}

	public static void SetTarget(GameObject go)
	{
		ObjectTarget = go;
	}
	
	public void Update ()
	{
		if(ObjectTarget)
		{
			targetTransform = ObjectTarget.transform;
			newTransform.position = new Vector3(targetTransform.position.x , targetTransform.position.y + height , targetTransform.position.z - distanceBehind );
			// Closes a fraction of the remaining gap each frame, e.g. 0.0167 s × 5 ≈ 0.083 of it
			// at 60 fps, so the camera eases in rather than snapping.
			transform.position = Vector3.Lerp(transform.position,newTransform.position, Time.deltaTime * locSpeed);
			newTransform.rotation = Quaternion.Euler(Pitch , 0 , 0);
			transform.rotation = Quaternion.Lerp(transform.rotation,newTransform.rotation, Time.deltaTime * rotSpeed);
		}
		
	}
}
