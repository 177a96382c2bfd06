// Stand-in for Unity: UnityEngine.SceneManagement (scene loading by build index), UnityEngine.Events,
// UnityEngine.UI, and TextMeshPro's TMPro. The host registers each scene's builder with
// SceneManager.RegisterScene.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void RegisterScene(int buildIndex, Action build) => Engine.scenes[buildIndex] = build;

        // Both load at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
    }
}

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent { }
}

namespace UnityEngine.UI
{
    // Named by the scripts' using lines only.
    public class Graphic : Behaviour { }
}

namespace TMPro
{
    using UnityEngine;

    public class TMP_Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }
}
