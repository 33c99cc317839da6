// Stand-in for the Unity engine's scene loading (not Unity itself): scenes are not part of the
// project, so a loaded scene starts empty; Engine.Frame carries the load out at the frame's end.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
