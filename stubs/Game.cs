// The start: a host of the project's own that does the engine's part, as Unity does not run here.
using UnityEngine;

public static class Game
{
	public static GameObject car, cart, camera;

	public static void Build ()
	{
		car = Vehicle<CarControlls> (new Vector3 (0, 0, 0), true);
		cart = Vehicle<HoverCart> (new Vector3 (5, 3, 0), false);
		camera = new GameObject ();
		camera.AddComponent<CameraControll> ();
		Send ("Awake");
		Send ("Start");
	}

	static GameObject Vehicle<T> (Vector3 position, bool isLocalPlayer) where T : MonoBehaviour, new ()
	{
		GameObject go = new GameObject ();
		go.transform.position = position;
		go.AddComponent<Rigidbody> ();
		go.AddComponent<Renderer> ();
		go.AddComponent<T> ();
		go.AddComponent<SetupPlayer> ().isLocalPlayer = isLocalPlayer;
		return go;
	}

	static void Send (string name)
	{
		foreach (GameObject go in new[] { car, cart, camera })
			go.SendMessage (name);
	}

	public static string Frame (string keys)
	{
		Input.keys = keys.ToUpper ();
		// Each frame runs exactly one FixedUpdate and then Update, whereas Unity may run zero or
		// several FixedUpdate steps per rendered frame.
		Send ("FixedUpdate");
		Send ("Update");
		return "car " + Line (car) + " cart " + Line (cart) + " camera " + camera.transform.position;
	}

	static string Line (GameObject go)
	{
		Rigidbody rb = go.GetComponent<Rigidbody> ();
		return go.transform.position + " " + rb.velocity + " " + rb.angularVelocity;
	}

	public static void Main (string[] args)
	{
		Build ();
		foreach (string keys in args)
			System.Console.WriteLine (Frame (keys));
	}
}
