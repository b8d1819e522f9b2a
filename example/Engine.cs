// Plays the Unity engine's part: builds the scene, sends Start to every script, then each
// input line "SCRIPT MESSAGE" followed by one Update frame, and OnDestroy at the end.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Engine
{
	static void Main (string[] args)
	{
		// args[0] must be an integer level number; script commands come from standard input until
		// it ends.
		Run (BuildScene (int.Parse (args [0])), Console.In);
	}

	public static MonoBehaviour[] BuildScene (int levelNumberToLoad)
	{
		GameObject speaker = new GameObject ("speaker");
		speaker.AddComponent<AudioSource> ();
		Match3_Game_Loader loader = Add<Match3_Game_Loader> ();
		loader.levelNumberToLoad = levelNumberToLoad;
		loader.soundClick = new AudioClip { name = "click" };
		loader.soundSource = speaker.transform;
		return new MonoBehaviour[] { loader, Add<admob_banner> (), Add<admob_script> (), Add<match3_admob_banner> (), Add<Jigsaw_AspectRatios> () };
	}

	public static T Add<T> () where T : MonoBehaviour, new ()
	{
		// Each script's GameObject is named after its type, and AddComponent copies that name to
		// the component; Run matches the first input word against it.
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	public static bool Send (MonoBehaviour script, string message)
	{
		// Only a parameterless instance method with exactly this name matches; none gives false
		// and no error.
		MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (method != null)
			method.Invoke (script, null);
		return method != null;
	}

	public static void Run (MonoBehaviour[] scripts, TextReader input)
	{
		foreach (MonoBehaviour script in scripts)
			Send (script, "Start");
		string line;
		while ((line = input.ReadLine ()) != null) {
			string[] words = line.Split (' ');
			MonoBehaviour target = Array.Find (scripts, s => s.name == words [0]);
			// A line such as "admob_banner ShowIntersitialAd" calls that method, then one Update
			// on every script; an unknown script, a lone word or an unknown method skips the line
			// with no frame, and words past the second are ignored.
			if (target == null || words.Length < 2 || !Send (target, words [1]))
				continue;
			foreach (MonoBehaviour script in scripts)
				Send (script, "Update");
		}
		foreach (MonoBehaviour script in scripts)
			Send (script, "OnDestroy");
		Console.WriteLine ("Match3ModeUtils " + Match3ModeUtils.match3LevelNumberLoaded + " " + Match3ModeUtils.hogLevelScreenLoaded + " " + Match3ModeUtils.nNumberOfAdsShown);
	}
}
