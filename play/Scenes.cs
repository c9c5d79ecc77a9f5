// The scenes, built in code: the root objects, the game's components on them and the few inspector values a job needs.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Program.Main loads this scene at start.
	/// </summary>
	public const string First = "Init";
	public const string Splash = "Splash";
	/// <summary>
	/// The name contains a space; the scene command joins its words with spaces, so typing "scene
	/// Main 11_Test" reaches it.
	/// </summary>
	public const string Main = "Main 11_Test";

	/// <summary>
	/// Program.Main calls this before loading First, so each name is registered with its build
	/// method by then.
	/// </summary>
	public static void RegisterAll()
	{
		PlayerLoop.RegisterScene(First, BuildInit);
		PlayerLoop.RegisterScene(Splash, BuildSplash);
		PlayerLoop.RegisterScene(Main, BuildMain);
		PlayerLoop.RegisterScene(MainScene.Admin, MainScene.BuildAdmin);
	}

	static void BuildInit()
	{
		new GameObject("Services", typeof(ServicesInitializer));
		new GameObject("InitSceneManager", typeof(InitSceneManager));
		new GameObject("Settings", typeof(Settings), typeof(DontDestroyOnLoad));
		new GameObject("GraphicsSettings", typeof(GraphicsSettings), typeof(GraphicsSettingsInitializer), typeof(DontDestroyOnLoad));
		new GameObject("AudioSettingsLoader", typeof(AudioSettingsLoader), typeof(DontDestroyOnLoad));
		// Immortals is made with PlayerLoop.Prefab rather than placed in the scene, and then
		// handed to ImmortalSpawner's field.
		GameObject immortals = PlayerLoop.Prefab("Immortals", typeof(Immortals), typeof(DontDestroyOnLoad));
		new GameObject("ImmortalSpawner", typeof(ImmortalSpawner)).GetComponent<ImmortalSpawner>().immortalsPrefab = immortals;
	}

	static void BuildSplash()
	{
		// Splash therefore leads to Main once SplashAnimation calls LoadLevel.
		new GameObject("LoadLevel", typeof(LoadLevelScript), typeof(SplashAnimation)).GetComponent<LoadLevelScript>().levelToLoad = Main;
	}

	static void BuildMain()
	{
		ITimeService time = Services.GameTime;
		// Logs "none" when no time service is set, otherwise its type name and speed.
		Debug.Log("Services.GameTime: " + (time == null ? "none" : time.GetType().Name + " at speed " + time.Speed));
		Debug.Log("Screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " windowed"));
		MainScene.Build();
	}
}

/// <summary>The splash scene's animation: when it is over it calls LoadLevelScript.LoadLevel, as the animation event would.</summary>
public class SplashAnimation : MonoBehaviour
{
	/// <summary>
	/// Seconds the splash waits before it loads the next level.
	/// </summary>
	public float length = 0.5f;

	/// <summary>
	/// As a coroutine, Start waits length seconds and then calls LoadLevel on the LoadLevelScript
	/// that BuildSplash puts on the same object.
	/// </summary>
	System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(length);
		GetComponent<LoadLevelScript>().LoadLevel();
	}
}
