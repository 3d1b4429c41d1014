// Stand-in for the Unity engine: textures and sprites, sizes only: nothing here reads pixels back.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public static Texture2D whiteTexture { get; } = new Texture2D(1, 1);

        public void SetPixel(int x, int y, Color c) { }

        public void SetPixels(Color[] colors) { }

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
