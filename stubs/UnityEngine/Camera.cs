// Stand-in for Unity (UnityEngine): Camera holding its state; nothing is rendered.
namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect => new Rect(0f, 0f, pixelWidth, pixelHeight);
        public int pixelWidth => (int)(Screen.width * rect.width);
        public int pixelHeight => (int)(Screen.height * rect.height);
        public float aspect => pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;

        /// <summary>
        /// For a perspective camera this stub uses a fixed 0.01 world units per pixel, unlike
        /// Unity, whose perspective projection depends on field of view and depth.
        /// </summary>
        private float UnitsPerPixel => orthographic ? 2f * orthographicSize / Mathf.Max(1, pixelHeight) : 0.01f;

        public Vector3 ViewportToWorldPoint(Vector3 position) => ScreenToWorldPoint(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z));

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            return new Vector3(local.x / UnitsPerPixel + pixelWidth / 2f, local.y / UnitsPerPixel + pixelHeight / 2f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 local = new Vector3((position.x - pixelWidth / 2f) * UnitsPerPixel, (position.y - pixelHeight / 2f) * UnitsPerPixel, position.z);
            return transform.TransformPoint(local);
        }

        public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);

        /// <summary>
        /// This stub has an empty body, unlike Unity, which renders the camera's view at once.
        /// </summary>
        public void Render()
        {
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            m_Width = width;
            m_Height = height;
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
            : this(width, height, depth)
        {
            this.format = format;
        }

        public static RenderTexture active { get; set; }
        public RenderTextureFormat format { get; set; }

        /// <summary>
        /// This stub always makes a new texture, unlike Unity, which reuses released temporaries
        /// from a pool.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0) => new RenderTexture(width, height, depthBuffer);

        public static void ReleaseTemporary(RenderTexture temp)
        {
        }

        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;

        public void DiscardContents()
        {
        }

        public bool Create() => true;

        public void Release()
        {
        }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Default = 7,
        DefaultHDR = 9
    }
}
