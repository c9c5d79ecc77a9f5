// Stand-in for UnityEngine.SceneManagement: scenes are built by the player's scene builders (PlayerLoop.RegisterScene).

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		readonly string sceneName;
		internal Scene(string name) { sceneName = name; }
		public string name { get { return sceneName; } }
		public bool IsValid() { return sceneName != null; }
	}

	public static class SceneManager
	{
		internal const string DontDestroyOnLoadScene = "DontDestroyOnLoad";
		internal static string activeSceneName = "";

		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName) { PlayerLoop.RequestScene(sceneName); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { PlayerLoop.RequestScene(sceneName); }
		public static Scene GetActiveScene() { return new Scene(activeSceneName); }

		internal static void RaiseLoaded(string name) { sceneLoaded?.Invoke(new Scene(name), LoadSceneMode.Single); }
	}
}
