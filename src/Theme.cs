using System.Collections.Generic;
using UnityEngine;

namespace CalviRio.PlanetCrafterSpawn
{
    // The marks the panel draws on its own buttons and in the search box.
    internal enum Icon { Help, Close, Search }

    /// <summary>The panel's look: the colours of Palette, the styles and sizes at the TextSize scale, and the
    /// few drawing calls the panel and the notices make. Drawing happens on Repaint only, as in IMGUI.</summary>
    internal sealed class Theme
    {
        // Palette stays the one source of colour; these are its values as Unity colours.
        public static readonly Color Panel = Rgb(Palette.Panel), Surface = Rgb(Palette.Surface),
            Raised = Rgb(Palette.Raised), Hover = Rgb(Palette.Hover), Selected = Rgb(Palette.Selected),
            Line = Rgb(Palette.Line), Ink = Rgb(Palette.Ink), Muted = Rgb(Palette.Muted), Blue = Rgb(Palette.Blue),
            Bad = Rgb(Palette.Bad);
        private static readonly Color Orange = Rgb(Palette.Orange), OrangeHover = Rgb(Palette.OrangeHover),
            OnOrange = Rgb(Palette.OnOrange), Good = Rgb(Palette.Good);

        // Each icon as 8 rows of 8 pixels, top row first; '#' is drawn in the colour asked for.
        private static readonly Dictionary<Icon, string[]> Bits = new Dictionary<Icon, string[]>
        {
            [Icon.Help] = new[] { "..####..", ".##..##.", ".....##.", "....##..", "...##...", "...##...", "........", "...##..." },
            [Icon.Close] = new[] { "##....##", "###..###", ".######.", "..####..", "..####..", ".######.", "###..###", "##....##" },
            [Icon.Search] = new[] { ".####...", "##..##..", "#....#..", "#....#..", "##..##..", ".#####..", ".....##.", "......##" },
        };

        // Textures are made once and kept: the panel asks for them every frame.
        private readonly Dictionary<Color, Texture2D> solids = new Dictionary<Color, Texture2D>();
        private readonly Dictionary<Icon, Texture2D> icons = new Dictionary<Icon, Texture2D>();
        private Texture2D mark;

        /// <summary>The scale, 1 at a TextSize of 100; 0 until the first Build.</summary>
        public float S { get; private set; }

        public float TabH { get; private set; }
        public float ButtonH { get; private set; }
        public float CellW { get; private set; }
        public float CellH { get; private set; }
        public float IconSize { get; private set; }

        public GUIStyle Title, Sub, Text, TextStrong, Small, Info, Head, Cell, CellTight, Status, StatusBad, Prompt,
            Key, Button, Primary, Tab, TabOn, Field, Placeholder;

        /// <summary>The plug-in's mark beside the title and the notices. Its art is not part of the sources, so
        /// it is a blank placeholder of the size it is drawn at.</summary>
        public Texture2D Mark
        {
            get
            {
                if (mark == null)
                {
                    mark = new Texture2D(32, 32);
                    mark.SetPixels(new Color[32 * 32]);
                    mark.Apply();
                }
                return mark;
            }
        }

        private static Color Rgb(int rgb)
        {
            return new Color(((rgb >> 16) & 0xFF) / 255f, ((rgb >> 8) & 0xFF) / 255f, (rgb & 0xFF) / 255f);
        }

        /// <summary>That many pixels at the current scale.</summary>
        public int Px(int n)
        {
            return Mathf.RoundToInt(n * S);
        }

        /// <summary>Sets the scale from the TextSize percent. Styles are rebuilt only when it changes, since
        /// both the panel and the notice call this every frame.</summary>
        public void Build(float percent)
        {
            float s = percent / 100f;
            if (Mathf.Approximately(s, S)) { return; }
            S = s;
            TabH = Px(30);
            ButtonH = Px(32);
            CellW = Px(104);
            CellH = Px(100);
            IconSize = Px(48);

            Title = Style(18, Ink, bold: true);
            Sub = Style(12, Muted);
            Text = Style(14, Ink);
            TextStrong = Style(15, Ink, bold: true);
            Small = Style(12, Muted);
            Info = Style(13, Ink, wrap: true);
            Head = Style(11, Muted, bold: true);
            Cell = Style(12, Ink, TextAnchor.UpperCenter, true);
            // The tight cell takes a name whose longest word is wider than the card.
            CellTight = Style(10, Ink, TextAnchor.UpperCenter, true);
            Status = Style(13, Good, wrap: true);
            StatusBad = Style(13, Bad, wrap: true);
            Prompt = Style(12, Muted);
            Key = Boxed(Style(11, Ink, TextAnchor.MiddleCenter), Raised, Raised);
            Button = Boxed(Style(13, Ink, TextAnchor.MiddleCenter), Raised, Hover);
            Primary = Boxed(Style(13, OnOrange, TextAnchor.MiddleCenter, bold: true), Orange, OrangeHover);
            Tab = Boxed(Style(13, Muted, TextAnchor.MiddleCenter), Panel, Hover);
            TabOn = Boxed(Style(13, Ink, TextAnchor.MiddleCenter, bold: true), Surface, Surface);
            Field = Boxed(Style(14, Ink), Surface, Raised);
            Field.fixedHeight = Px(34);
            // The left padding clears the search icon drawn 9 px in, 16 px wide.
            Field.padding = new RectOffset(Px(32), Px(10), 0, 0);
            Placeholder = Style(14, Muted);
            Placeholder.padding = new RectOffset(Field.padding.left, Field.padding.right, 0, 0);
        }

        private GUIStyle Style(int size, Color ink, TextAnchor anchor = TextAnchor.MiddleLeft, bool wrap = false,
            bool bold = false)
        {
            GUIStyle st = new GUIStyle
            {
                fontSize = Px(size),
                alignment = anchor,
                wordWrap = wrap,
                fontStyle = bold ? FontStyle.Bold : FontStyle.Normal,
            };
            st.normal.textColor = st.hover.textColor = st.focused.textColor = st.active.textColor = ink;
            return st;
        }

        private GUIStyle Boxed(GUIStyle st, Color back, Color hover)
        {
            st.normal.background = st.focused.background = Solid(back);
            st.hover.background = st.active.background = Solid(hover);
            st.padding = new RectOffset(Px(8), Px(8), Px(2), Px(2));
            return st;
        }

        /// <summary>A 1x1 texture of the colour, for a style's background.</summary>
        public Texture2D Solid(Color c)
        {
            if (solids.TryGetValue(c, out Texture2D tex)) { return tex; }
            tex = new Texture2D(1, 1);
            tex.SetPixel(0, 0, c);
            tex.Apply();
            return solids[c] = tex;
        }

        /// <summary>A filled rectangle with rounded corners.</summary>
        public void Plate(Rect r, Color c, int radius)
        {
            if (Event.current.type != EventType.Repaint) { return; }
            GUI.DrawTexture(r, Texture2D.whiteTexture, ScaleMode.StretchToFill, true, 0f, c, 0f, radius);
        }

        /// <summary>The border of a rounded rectangle, width pixels wide.</summary>
        public void Outline(Rect r, Color c, int width, int radius)
        {
            if (Event.current.type != EventType.Repaint) { return; }
            GUI.DrawTexture(r, Texture2D.whiteTexture, ScaleMode.StretchToFill, true, 0f, c, width, radius);
        }

        public void Fill(Rect r, Color c)
        {
            Plate(r, c, 0);
        }

        public void DrawIcon(Rect r, Icon icon, Color c)
        {
            if (Event.current.type != EventType.Repaint) { return; }
            if (!icons.TryGetValue(icon, out Texture2D tex))
            {
                string[] rows = Bits[icon];
                tex = new Texture2D(8, 8);
                // Texture rows run bottom up, the bitmaps top down.
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        tex.SetPixel(x, 7 - y, rows[y][x] == '#' ? Color.white : Color.clear);
                tex.Apply();
                icons[icon] = tex;
            }
            // White pixels take the colour asked for.
            GUI.DrawTexture(r, tex, ScaleMode.ScaleToFit, true, 0f, c, 0f, 0f);
        }

        /// <summary>The sprite's own part of its texture; nothing for an item with no icon.</summary>
        public void DrawSprite(Rect r, Sprite sprite)
        {
            if (sprite == null || sprite.texture == null || Event.current.type != EventType.Repaint) { return; }
            Texture2D t = sprite.texture;
            Rect s = sprite.rect;
            GUI.DrawTextureWithTexCoords(r, t, new Rect(s.x / t.width, s.y / t.height, s.width / t.width, s.height / t.height));
        }
    }
}
