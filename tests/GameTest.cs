/*
 * Base for the game's tests. Its constructor puts the static engine back to a fixed starting state
 * before each test, and its helpers load a scene for a given level, advance time in fixed frames,
 * and find or build objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static: each test starts from an empty scene and empty PlayerPrefs, with
/// the example's scenes registered, and reads what the scripts print.
/// </summary>
public abstract class GameTest
{
	/// <summary>
	/// Static, so scene registration happens once per process rather than once per test instance.
	/// </summary>
	static bool registered;
	protected StringWriter output = new StringWriter();

	protected GameTest()
	{
		if (!registered) Scenes.Register();
		registered = true;
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.Android;
		Screen.width = 960;
		Screen.height = 640;
		SystemInfo.supportsImageEffects = true;
		GameOverScript.rate = 1;
		Console.SetOut(output);
	}

	protected static void Load(string scene, int level)
	{
		PlayerPrefs.SetInt("Level", level);
		Application.LoadLevel(scene);
		// A frame that advances no time runs the freshly loaded scene once, so a test inspects it
		// after that frame.
		Engine.Frame(0f);
	}

	protected static void Run(float seconds)
	{
		// Time advances in 0.02 s steps, rounded to the nearest whole count: Run(1f) runs 50
		// frames, Run(0.02f) runs one, and anything under 0.01 s runs none.
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
			Engine.Frame(0.02f);
	}

	protected static void AssertRoundEnded(string result)
	{
		Assert.Equal(result, PlayerPrefs.GetString("GameOver"));
		Assert.Equal("Game Over", Application.loadedLevelName);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<TextMesh>(name).text; }

	protected static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}
}
