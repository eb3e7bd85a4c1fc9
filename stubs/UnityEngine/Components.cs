// Stand-in for the Unity 4 engine's built-in components and device calls (UnityEngine): camera,
// audio, Animator, Animation, NavMeshAgent, Rigidbody, collisions and Handheld. No rendering,
// physics, audio output or navigation mesh: what the scripts set is kept to be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;

		// The active camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Prints the clip's name; there is no audio output.
		public void PlayOneShot(AudioClip clip) { Engine.Log("[sound] " + clip.name + (AudioListener.volume == 0f ? " (muted)" : "")); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	// Moves straight toward its destination at its speed.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool hasPath, stopped;

		public Vector3 destination { get { return target; } set { target = value; hasPath = true; } }
		public float remainingDistance { get { return hasPath ? (target - transform.position).magnitude : 0f; } }

		public void Stop(bool stopUpdates) { stopped = true; }

		void Update()
		{
			if (hasPath && !stopped) transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		// No physics: the force is not simulated.
		public void AddForce(Vector3 force, ForceMode mode) { }
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;

		public Collision(Collider collider) { this.collider = collider; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
	}

	public class LineRenderer : Component
	{
	}

	public static class Handheld
	{
		// The device's vibration: printed.
		public static void Vibrate() { Engine.Log("[vibrate]"); }
	}
}
