// Stand-in for Unity's rendering objects (Texture2D, Sprite, Material, Renderer, Camera, Light, CanvasGroup, Resources): they keep their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public enum TextureFormat { RGBA32 = 4 }

    public class Texture2D : Texture
    {
        Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The mipChain argument is ignored here; Unity builds mipmap levels when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            pixels = new Color32[width * height];
        }

        public TextureFormat format { get; private set; }
        /// <summary>
        /// Out-of-range coordinates index the array directly here, so they throw or read another
        /// row; Unity clamps or repeats them by the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
        public void SetPixels32(Color32[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        /// <summary>
        /// Does nothing here; in Unity this uploads the pixels to the GPU.
        /// </summary>
        public void Apply() { }
        // The picture is not decoded; the texture keeps its size.
        public bool LoadImage(byte[] data) { return true; }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Color color { get; set; } = Color.white;
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        // A texture never set is a blank placeholder (there is no art).
        public Texture GetTexture(string name)
        {
            Texture t;
            if (!textures.TryGetValue(name, out t)) textures[name] = t = new Texture2D(1, 1) { name = name };
            return t;
        }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float f; return floats.TryGetValue(name, out f) ? f : 0; }
    }

    public enum RenderTextureFormat { ARGB32 = 0 }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            this.width = width;
            this.height = height;
        }
        public void Release() { }
    }

    // One material, the same for material and sharedMaterial.
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public Material material { get; set; } = new Material();
        public Material sharedMaterial { get { return material; } }
    }

    public class MeshRenderer : Renderer { }

    public class Light : Behaviour { }

    public class Camera : Behaviour
    {
        // The enabled camera on an active object tagged "MainCamera", or null.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public RenderTexture targetTexture { get; set; }
        /// <summary>
        /// Always the default Ray here; Unity casts the ray through the given screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(); }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public static class Resources
    {
        // A blank object of the asked type named after the path: there is no art.
        public static T Load<T>(string path) where T : Object
        {
            // Never null here, where Unity returns null for a path with no asset.
            T obj = (T)System.Activator.CreateInstance(typeof(T), true);
            obj.name = System.IO.Path.GetFileName(path);
            return obj;
        }
    }
}
