// Stand-in for Unity's UI, scene and TextMeshPro packages.
namespace UnityEngine.UI
{
    public class Slider
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Replaces the live objects at once, unlike Unity, where the load completes in the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Host.live = Host.scenes[sceneName]();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;

        public void SetText(string text) => this.text = text;
    }
}
