// Stand-in for UnityEngine.SceneManagement: scenes are built by the player's scene builders (PlayerLoop.RegisterScene).

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string sceneName;
		internal Scene(string name) { sceneName = name; }
		public string name { get { return sceneName; } }
	}

	public static class SceneManager
	{
		internal const string DontDestroyOnLoadScene = "DontDestroyOnLoad";
		internal static string activeSceneName = "";

		public static void LoadScene(string sceneName) { PlayerLoop.RequestScene(sceneName); }
	}
}
