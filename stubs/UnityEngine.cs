// A plain stand-in for Unity, which does not run here: only what src/ calls. The ground is flat at y = 0.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { A, D, S, W }
	public enum ForceMode { Acceleration }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 back => new Vector3 (0, 0, -1);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public float magnitude => (float)System.Math.Sqrt (x * x + y * y + z * z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a * (1 - Mathf.Clamp (t, 0, 1)) + b * Mathf.Clamp (t, 0, 1);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler (float x, float y, float z) => new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		/// <summary>
		/// The stub blends the three Euler angles linearly, while Unity's Quaternion.Lerp blends
		/// quaternion components and normalizes the result.
		/// </summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) => new Quaternion { eulerAngles = Vector3.Lerp (a.eulerAngles, b.eulerAngles, t) };
	}

	public struct Color
	{
		public float r, g, b;
		public static Color yellow => new Color { r = 1, g = 0.92f, b = 0.016f };
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp (t, 0, 1);
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public static class Input
	{
		public static string keys = "";
		public static bool GetKey (KeyCode key) => keys.Contains (key.ToString ());
	}

	public static class Random
	{
		public static Color ColorHSV () => new Color { r = System.Random.Shared.NextSingle (), g = System.Random.Shared.NextSingle (), b = System.Random.Shared.NextSingle () };
	}

	public static class Debug
	{
		public static void DrawRay (Vector3 start, Vector3 direction, Color color) { }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			// This stub always hits a flat ground directly below the origin for any downward
			// direction, while Unity casts against scene colliders and reports the point where the
			// ray meets one.
			hit = new RaycastHit { point = new Vector3 (origin.x, 0, origin.z) };
			return origin.y >= 0 && direction.y < 0;
		}
	}

	public class GameObject
	{
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => (T)(object)components.Find (c => c is T);

		public void SendMessage (string name)
		{
			foreach (Component c in components)
				c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}

		public static implicit operator bool (GameObject go) => go != null;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		/// <summary>
		/// Force is added straight to velocity in world axes, ignoring mode and rotation, and
		/// nothing here moves the transform, while a Unity Rigidbody applies relative force in
		/// local space and moves the object.
		/// </summary>
		public void AddRelativeForce (Vector3 force, ForceMode mode) => velocity += force * Time.deltaTime;
		public void AddRelativeTorque (Vector3 torque, ForceMode mode) => angularVelocity += torque * Time.deltaTime;
	}
}

namespace UnityEngine.Networking
{
	public class NetworkBehaviour : MonoBehaviour
	{
		public bool isLocalPlayer;
	}
}
