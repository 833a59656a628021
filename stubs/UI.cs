// Stand-in for Unity's UI (UnityEngine.UI) and TextMesh Pro (TMPro) components: no rendering.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Button : Component { }

    public class Image : Component
    {
        public Color color;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text;
    }

    public class TMP_InputField : Component
    {
        public string text;
    }
}
