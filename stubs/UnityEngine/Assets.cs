// Stand-in for Unity (UnityEngine): asset types (textures, sprites, materials, meshes...) as blank placeholders with their state.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        R16 = 9,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14,
        RHalf = 15,
        RGHalf = 16,
        RGBAHalf = 17,
        RFloat = 18,
        RGFloat = 19,
        RGBAFloat = 20,
        R8 = 63
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp,
        Mirror,
        MirrorOnce
    }

    public enum SpriteMeshType
    {
        FullRect,
        Tight
    }

    public class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public virtual int width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public virtual int height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public virtual Rendering.TextureDimension dimension { get; set; } = Rendering.TextureDimension.Tex2D;
    }

    public sealed class Texture2D : Texture
    {
        private Color32[] m_Pixels;

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// mipChain and linear are ignored. Pixels are kept as full Color32 values whatever the
        /// format, so unlike in Unity, an RGB24 or Alpha8 texture still keeps every channel
        /// written.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = Math.Max(1, width);
            m_Height = Math.Max(1, height);
            format = textureFormat;
            m_Pixels = new Color32[m_Width * m_Height];
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
            : this(width, height, textureFormat, mipChain)
        {
        }

        public TextureFormat format { get; private set; }

        private static Texture2D Filled(Color c)
        {
            Texture2D t = new Texture2D(4, 4);
            t.SetPixels(new Color[16].Fill(c));
            return t;
        }

        public Color GetPixel(int x, int y) => m_Pixels[Index(x, y)];
        /// <summary>
        /// Unity filters between the four nearest pixels; here the coordinates are truncated to one
        /// pixel, so u = 0.5 on a width of 4 reads x = (int)(0.5 * 3) = 1.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * (m_Width - 1)), (int)(v * (m_Height - 1)));
        public void SetPixel(int x, int y, Color color) => m_Pixels[Index(x, y)] = color;

        /// <summary>
        /// Reads and writes outside the texture land on the clamped edge pixel whatever wrapMode
        /// says; Unity's GetPixel repeats such coordinates when the mode is Repeat.
        /// </summary>
        private int Index(int x, int y) => Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1);

        public Color[] GetPixels()
        {
            Color[] c = new Color[m_Pixels.Length];
            for (int i = 0; i < c.Length; i++)
            {
                c[i] = m_Pixels[i];
            }
            return c;
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] c = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    c[j * blockWidth + i] = GetPixel(x + i, y + j);
                }
            }
            return c;
        }

        public void SetPixels(Color[] colors)
        {
            for (int i = 0; i < colors.Length && i < m_Pixels.Length; i++)
            {
                m_Pixels[i] = colors[i];
            }
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
                }
            }
        }

        // Nothing is rendered, so what is read from the screen or a render texture is black.
        public void ReadPixels(Rect source, int destX, int destY) => ReadPixels(source, destX, destY, true);

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    if (destX + x < m_Width && destY + y < m_Height)
                    {
                        m_Pixels[(destY + y) * m_Width + destX + x] = new Color32(0, 0, 0, 255);
                    }
                }
            }
        }

        public Color32[] GetPixels32() => (Color32[])m_Pixels.Clone();

        public void SetPixels32(Color32[] colors)
        {
            Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length));
        }

        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        /// <summary>
        /// Nothing is made unreadable here, so pixels stay readable; in Unity, passing true for
        /// makeNoLongerReadable makes later pixel reads fail.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        public bool Reinitialize(int width, int height)
        {
            m_Width = Math.Max(1, width);
            m_Height = Math.Max(1, height);
            m_Pixels = new Color32[m_Width * m_Height];
            return true;
        }


    }

    internal static class ColorArrayExtensions
    {
        internal static Color[] Fill(this Color[] a, Color c)
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = c;
            }
            return a;
        }
    }

    public sealed class Sprite : Object
    {
        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) => Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) => Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero);

        /// <summary>
        /// extrude and meshType are ignored here because no mesh is built; Unity uses them to shape
        /// the sprite's mesh.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
        }

        internal static Sprite Blank(string name)
        {
            Texture2D t = new Texture2D(4, 4) { name = name };
            Sprite s = Create(t, new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
            s.name = name;
            return s;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Serialized.NewInstance(type);
            Messages.Call(so, "Awake");
            Messages.Call(so, "OnEnable");
            return so;
        }

        public static ScriptableObject CreateInstance(string className)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className, false);
                if (t != null)
                {
                    return CreateInstance(t);
                }
            }
            return null;
        }

        public void SetDirty()
        {
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset()
            : this("")
        {
        }

        public TextAsset(string text)
        {
            m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public string text => System.Text.Encoding.UTF8.GetString(m_Bytes);
        public byte[] bytes => m_Bytes;
        public long dataSize => m_Bytes.Length;
        public override string ToString() => text;
    }
}

namespace UnityEngine.Rendering
{
    public enum TextureDimension
    {
        Unknown = -1,
        None = 0,
        Any = 1,
        Tex2D = 2,
        Tex3D = 3,
        Cube = 4,
        Tex2DArray = 5,
        CubeArray = 6
    }
}

namespace UnityEngine.StandIn
{
    internal static class Assets
    {
        // A prefab asset: outside every scene, never active itself; Instantiate gives live copies.
        internal static GameObject NewPrefab(string name)
        {
            GameObject go = new GameObject(name, true);
            go.MoveToScene(0);
            return go;
        }

        // A blank placeholder of the asked type, as missing art is.
        internal static Object Blank(Type type, string name)
        {
            Object o;
            if (type == typeof(Sprite))
            {
                o = Sprite.Blank(name);
            }
            else if (type == typeof(Texture) || type == typeof(Texture2D))
            {
                o = new Texture2D(4, 4);
            }
            else if (type == typeof(TextAsset))
            {
                o = new TextAsset("");
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                o = ScriptableObject.CreateInstance(type);
            }
            else if (!type.IsAbstract && typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                try
                {
                    o = (Object)Serialized.NewInstance(type);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            o.name = name;
            return o;
        }
    }
}
