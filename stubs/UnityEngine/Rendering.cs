// Stand-in for the Unity engine's renderer, camera and screen: what a renderer draws is only
// recorded, and Engine.Render prints it as text.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    /// <summary>Placeholder art: a sprite that only has a name.</summary>
    public class Sprite : Object
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>Orthographic, half height 5 world units, at the origin.</summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            const float halfHeight = 5;
            return new Vector3(
                (position.x * 2 / Screen.width - 1) * halfHeight * Screen.width / Screen.height,
                (position.y * 2 / Screen.height - 1) * halfHeight,
                position.z);
        }
    }

    public static class Screen
    {
        public const int width = 800;
        public const int height = 480;

        /// <summary>-2 is the system's setting, -1 never sleeps.</summary>
        public static int sleepTimeout = -2;
    }
}
