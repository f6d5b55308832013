using UnityEngine;
using UnityEngine.Networking;
public class SetupPlayer : NetworkBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Only the local player's object takes the camera, so each client follows its own vehicle.
		if (isLocalPlayer) 
		{
			// i am local player. so lets move the camera towards me!
			CameraControll.SetTarget(gameObject);
		}
	}

}
