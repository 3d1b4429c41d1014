// Stand-in for the Unity engine: textures and sprites, kept as plain pixel arrays.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private static Texture2D white;
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null)
                {
                    white = new Texture2D(1, 1);
                    white.SetPixel(0, 0, Color.white);
                }
                return white;
            }
        }

        // Rows run bottom up, as in Unity.
        public void SetPixel(int x, int y, Color c) { pixels[y * width + x] = c; }

        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, pixels.Length); }

        // Unity uploads the pixels to the graphics card here; there is none.
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }
}
