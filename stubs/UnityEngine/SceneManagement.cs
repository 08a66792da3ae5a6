// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement). Own code, written
// from the game's callers.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// At the end of the frame every object not kept by DontDestroyOnLoad goes, and
        /// Engine.LayOut lays out the scene of that name.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
