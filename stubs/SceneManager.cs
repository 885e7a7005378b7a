// Stand-in for the engine's scene loading (UnityEngine.SceneManagement): a load happens at the start
// of the next frame, where Engine runs the builder that the host registered for the scene's name.
namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single, Additive }

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) {
			Engine.loads.Add((sceneName, mode));
		}
	}
}
