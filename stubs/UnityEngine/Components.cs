// Stand-in for the engine's (UnityEngine 4.x) display and sound components. Nothing is drawn or
// played: they keep what the scripts set, for the host to print.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;

        /// <summary>Whether a screen point is inside pixelInset, moved by the transform's position
        /// times the screen size; enabled is not looked at.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 origin = transform.position;
            return pixelInset.Contains(new Vector2(screenPosition.x - origin.x * Screen.width, screenPosition.y - origin.y * Screen.height));
        }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public byte[] bytes;
    }

    public class GUISkin : Object
    {
    }
}
