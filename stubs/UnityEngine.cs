// Stand-in for the Unity engine: only the members that the scripts and the example call.
// It plays no sound and loads no scene; those calls print one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component
		{
			return this.gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (IEnumerator routine)
		{
			// Runs the routine to its end before returning, blocking the thread for each
			// WaitForSeconds; Unity returns at once and resumes the routine over later frames.
			while (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait != null)
					Thread.Sleep ((int)(wait.seconds * 1000));
			}
		}
	}

	public class GameObject : Object
	{
		private List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this, name = this.name };
			this.components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return this.components.Find (c => c is T) as T;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine (this.name + " PlayOneShot " + clip.name);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
			Console.WriteLine ("WaitForSeconds " + seconds);
		}
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			Console.WriteLine ("Application LoadLevel " + index);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}
}
