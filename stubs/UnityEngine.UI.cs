// A stand-in for Unity UI, its scene manager and TextMesh Pro.
namespace UnityEngine.UI
{
    public class Image : Component { public float fillAmount = 1; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        /// <summary>
        /// Unlike Unity, this records the name and clears every component and coroutine at once.
        /// </summary>
        public static void LoadScene(string name) { loadedScene = name; Engine.loop.Clear(); Engine.routines.Clear(); }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { }
}
