// Stand-in for the Unity engine's UI (UnityEngine.UI), scene management (UnityEngine.SceneManagement)
// and ad service (UnityEngine.Advertisements): components that hold their values, and an ad service
// that is supported, ready once initialised, records the videos shown and never pays anything.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Imported by the scripts, none of its members called: there is one scene.</summary>
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;
        public static int videosShown { get; private set; }

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => videosShown++;

        internal static void Reset() => initialized = false;
    }
}
