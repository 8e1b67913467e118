// Stand-in for the Unity engine: renderers, materials, cameras, GUI text and particle systems. Nothing
// is drawn; each keeps the values the scripts set so that the host can show them.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            if (propertyName == "_MainTex") mainTextureOffset = offset;
        }

        internal Material Copy() => (Material)MemberwiseClone();
    }

    /// <summary>Blank art: a sprite is only its name.</summary>
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public enum ParticleSystemRenderMode { Billboard, Stretch }

    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate = 10;
        public Color startColor = new Color(1, 1, 1, 1);
        public float startSize = 1;
        public float playbackSpeed = 1;
        public float time;
        public float duration = 5;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    /// <summary>Text on screen; its color and its material's color are two separate values.</summary>
    public class GUIText : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
        public int fontSize;
        public Material material = new Material();
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>Immediate-mode GUI: keeps the labels drawn this frame.</summary>
    public static class GUI
    {
        public static readonly System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();

        public static void Label(Rect position, string text, GUIStyle style) =>
            labels.Add($"label at {position} alpha {style.normal.textColor.a:0.###}: {text.Replace("\n", " / ")}");
    }
}
