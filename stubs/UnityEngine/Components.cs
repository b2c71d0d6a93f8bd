// A plain stand-in for the Unity engine, not the engine: the components that the scripts in src/
// call. There is no sound device, renderer or physics solver; each keeps the state the scripts
// read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { int value; integers.TryGetValue(name, out value); return value; }
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.position, size); } }
    }

    // AddForce builds a velocity that the frame loop moves the object by.
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force) { velocity += force; }
    }

    public class CharacterController : Component
    {
        public bool isGrounded;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public bool flipY;
    }

    public class Camera : Behaviour
    {
        // Perspective, 60 degrees high, near 0.3, far 1000.
        public Matrix4x4 projectionMatrix = Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000);

        // World to camera space, which looks down its -z.
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Quaternion q = transform.rotation;
                Vector3[] rows = { q * new Vector3(1, 0, 0), q * Vector3.up, -(q * new Vector3(0, 0, 1)) };
                Matrix4x4 m = new Matrix4x4();
                for (int row = 0; row < 3; row++)
                {
                    m[row] = rows[row].x;
                    m[row + 4] = rows[row].y;
                    m[row + 8] = rows[row].z;
                    m[row + 12] = -Vector3.Dot(rows[row], transform.position);
                }
                m[15] = 1;
                return m;
            }
        }

        private static Matrix4x4 Perspective(float fov, float aspect, float near, float far)
        {
            float f = 1 / System.MathF.Tan(fov * Mathf.PI / 360);
            Matrix4x4 m = new Matrix4x4();
            m[0] = f / aspect;
            m[5] = f;
            m[10] = -(far + near) / (far - near);
            m[11] = -1;
            m[14] = -2 * far * near / (far - near);
            return m;
        }
    }

    public class Texture : Object
    {
    }

    public class GUIElement : Behaviour
    {
        public virtual bool HitTest(Vector3 screenPosition) { return false; }
    }

    public class GUITexture : GUIElement
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;

        // The inset is in screen pixels.
        public override bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }
}
