// Stand-in for the Unity engine (not Unity's code): renderers, materials, sprites, animators,
// cameras and textures. The renderer is not rebuilt: a camera only clears its target texture to
// its background colour, and draws nothing else.
using System.Collections.Generic;
using System.Linq;
using BigGustave;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            return colors.TryGetValue(propertyName, out var color) ? color : default;
        }
    }

    public class MaterialPropertyBlock
    {
        internal Dictionary<string, float> floats = new Dictionary<string, float>();
        internal Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public void SetColor(string propertyName, Color value)
        {
            colors[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            return floats.TryGetValue(propertyName, out var value) ? value : 0f;
        }

        public Color GetColor(string propertyName)
        {
            return colors.TryGetValue(propertyName, out var value) ? value : default;
        }

        internal void CopyFrom(MaterialPropertyBlock source)
        {
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
        }
    }

    public class Renderer : Component
    {
        Material assigned;
        bool ownCopy;
        readonly MaterialPropertyBlock properties = new MaterialPropertyBlock();
        public bool enabled = true;
        public int sortingOrder;

        /// <summary>Reading it gives the renderer its own copy of its material on first use.</summary>
        public Material material
        {
            get
            {
                if (!ownCopy && assigned != null)
                {
                    assigned = new Material(assigned);
                    ownCopy = true;
                }

                return assigned;
            }
            set
            {
                assigned = value;
                ownCopy = false;
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock destination)
        {
            destination.CopyFrom(properties);
        }

        public void SetPropertyBlock(MaterialPropertyBlock source)
        {
            properties.CopyFrom(source);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        /// <summary>The last trigger set.</summary>
        public string lastTrigger { get; private set; }

        /// <summary>
        /// The name is only recorded. Unlike Unity's Animator, no parameter is set and no state
        /// changes, so nothing plays.
        /// </summary>
        public void SetTrigger(string triggerName)
        {
            lastTrigger = triggerName;
        }
    }

    public enum CameraClearFlags
    {
        SolidColor
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public CameraClearFlags clearFlags;
        public bool orthographic;
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture;

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main =>
            Engine.all.OfType<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.tag == "MainCamera");

        /// <summary>Clears the target texture to the background colour; nothing is drawn.</summary>
        public void Render()
        {
            if (targetTexture != null)
            {
                System.Array.Fill(targetTexture.pixels, backgroundColor);
            }
        }
    }

    public enum TextureFormat
    {
        RGBA32
    }

    public enum RenderTextureFormat
    {
        ARGB32
    }

    /// <summary>Pixels in rows, row 0 at the bottom.</summary>
    public class Texture : Object
    {
        internal readonly Color[] pixels;

        protected Texture(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
            currentTextureMemory += (ulong)pixels.Length * 4;
        }

        /// <summary>Bytes held by the textures made and not yet destroyed, 4 a pixel.</summary>
        public static ulong currentTextureMemory { get; internal set; }

        public int width { get; }

        public int height { get; }
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth and format arguments are ignored: every texture here holds one Color per
        /// pixel. Unity sizes the buffer by its format and adds a depth buffer.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : base(width, height)
        {
        }

        public static RenderTexture active;
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The format and mipChain arguments are ignored here, and no mip levels are made, unlike
        /// Unity.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : base(width, height)
        {
        }

        public Color GetPixel(int x, int y)
        {
            // Coordinates are not checked, so a pixel outside the texture throws or lands on
            // another row. Unity instead clamps or repeats out-of-range coordinates according to
            // the texture's wrap mode.
            return pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        /// <summary>Copies the source rectangle of RenderTexture.active to (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            var active = RenderTexture.active;
            for (var y = 0; y < (int)source.height; y++)
            for (var x = 0; x < (int)source.width; x++)
            {
                SetPixel(destX + x, destY + y, active.pixels[((int)source.y + y) * active.width + (int)source.x + x]);
            }
        }

        /// <summary>Unity uploads the pixels to the graphics card here; there is none.</summary>
        public void Apply()
        {
        }

        /// <summary>A PNG with alpha; row 0 is the image's bottom row.</summary>
        public byte[] EncodeToPNG()
        {
            var png = PngBuilder.Create(width, height, true);
            for (var y = 0; y < height; y++)
            for (var x = 0; x < width; x++)
            {
                var c = GetPixel(x, y);
                png.SetPixel(new Pixel(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a), false), x, height - 1 - y);
            }

            return png.Save();
        }

        static byte ToByte(float channel)
        {
            return (byte)System.Math.Round(Mathf.Clamp01(channel) * 255f);
        }
    }
}
