using System;
using System.Collections.Generic;

namespace CalviRio.PlanetCrafterSpawn;

/// <summary>The panel's colours as data, together with every intended foreground/background
/// combination. <see cref="Table"/> measures those pairs against each other; <see cref="Named"/>
/// turns a colour name into its value.</summary>
internal static class Palette
{
    /// <summary>
    /// Colours are 0xRRGGBB with no alpha byte.
    /// </summary>
    public const int Orange = 0xF08000;
    public const int OrangeHover = 0xFF9A2E;
    public const int Blue = 0x3BE3FF;
    public const int Ink = 0xEEF1F5;
    public const int Muted = 0xA3ADBB;
    public const int Line = 0x2B3240;
    public const int Panel = 0x0E1117;
    public const int Surface = 0x171B23;
    public const int Raised = 0x20262F;
    public const int Hover = 0x2A313C;
    public const int Good = 0x4fd08a;
    public const int Bad = 0xff6b5e;
    public const int OnOrange = 0x14100A;

    /// <summary>The selection wash of <see cref="Orange"/> over <see cref="Surface"/>. Derived, never hex.</summary>
    public const float SelectedAlpha = 0.22f;
    /// <summary>
    /// Computed on each read. Red channel: 240 × 0.22 + 23 × 0.78 = 70.74, rounded to 71.
    /// </summary>
    public static int Selected { get { return Blend(Orange, SelectedAlpha, Surface); } }

    /// <summary>WCAG AA contrast ratio for normal text.</summary>
    public const double Floor = 4.5;

    /// <summary>Colour for a name. Unknown names throw, so a mistyped name cannot silently
    /// render something else.</summary>
    public static int Named(string name)
    {
        // Every name used in Pairs must resolve here, or Table throws.
        switch (name)
        {
            case "Orange": return Orange; case "OrangeHover": return OrangeHover; case "Blue": return Blue;
            case "Ink": return Ink; case "Muted": return Muted; case "Line": return Line;
            case "Panel": return Panel; case "Surface": return Surface; case "Raised": return Raised;
            case "Hover": return Hover; case "Good": return Good; case "Bad": return Bad;
            case "OnOrange": return OnOrange; case "Selected": return Selected;
            default: throw new ArgumentException("no colour " + name);
        }
    }

    /// <summary>sRGB relative luminance per WCAG 2.x.</summary>
    public static double Luminance(int rgb)
    {
        // Channel linearisation with the 0.03928 knee from the WCAG 2.x formula.
        double Lin(int c) { double v = c / 255.0; return v <= 0.03928 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4); }
        return 0.2126 * Lin((rgb >> 16) & 0xFF) + 0.7152 * Lin((rgb >> 8) & 0xFF) + 0.0722 * Lin(rgb & 0xFF);
    }

    public static double Ratio(int a, int b)
    {
        double la = Luminance(a), lb = Luminance(b);
        // Argument order does not matter. The result runs from 1 (same luminance) to 21 (black on
        // white).
        return (Math.Max(la, lb) + 0.05) / (Math.Min(la, lb) + 0.05);
    }

    public static int Blend(int fg, float alpha, int bg)
    {
        // Alpha is expected in 0..1 so each channel stays within 0..255. Math.Round rounds halves
        // to even.
        int Ch(int shift) { return (int)Math.Round(((fg >> shift) & 0xFF) * alpha + ((bg >> shift) & 0xFF) * (1 - alpha)); }
        return (Ch(16) << 16) | (Ch(8) << 8) | Ch(0);
    }

    /// <summary>Every pair the panel deliberately uses, as style name, foreground and background:
    /// <c>("Prompt", Muted, Panel)</c> is muted text that sits on the panel.</summary>
    public static readonly string[][] Pairs =
    {
        new[] { "Title", "Ink", "Panel" },
        new[] { "Sub", "Muted", "Panel" },
        new[] { "Text", "Ink", "Panel" },
        new[] { "Text", "Ink", "Surface" },
        new[] { "TextStrong", "Ink", "Surface" },
        new[] { "Small", "Muted", "Panel" },
        new[] { "Small", "Muted", "Surface" },
        new[] { "Info", "Ink", "Surface" },
        new[] { "Head", "Muted", "Panel" },
        new[] { "Cell", "Ink", "Surface" },
        new[] { "Cell", "Ink", "Hover" },
        new[] { "Cell", "Ink", "Selected" },
        new[] { "CellTight", "Ink", "Surface" },
        new[] { "CellTight", "Ink", "Hover" },
        new[] { "CellTight", "Ink", "Selected" },
        new[] { "Status", "Good", "Surface" },
        new[] { "Status", "Good", "Panel" },
        new[] { "StatusBad", "Bad", "Surface" },
        new[] { "StatusBad", "Bad", "Panel" },
        new[] { "Prompt", "Muted", "Panel" },
        new[] { "Key", "Ink", "Raised" },
        new[] { "Button", "Ink", "Raised" },
        new[] { "Button", "Ink", "Hover" },
        new[] { "Primary", "OnOrange", "Orange" },
        new[] { "Primary", "OnOrange", "OrangeHover" },
        new[] { "Tab", "Muted", "Panel" },
        new[] { "Tab", "Muted", "Hover" },
        new[] { "TabOn", "Ink", "Surface" },
        new[] { "Field", "Ink", "Surface" },
        new[] { "Field", "Ink", "Raised" },
        new[] { "Placeholder", "Muted", "Surface" },
        new[] { "Placeholder", "Muted", "Raised" },
    };

    /// <summary>
    /// Sorted ascending so the weakest pairs come first for comparing against Floor. Nothing is
    /// filtered out.
    /// </summary>
    public static List<KeyValuePair<string, double>> Table()
    {
        var rows = new List<KeyValuePair<string, double>>();
        foreach (var p in Pairs)
            rows.Add(new KeyValuePair<string, double>(p[0] + ": " + p[1] + " on " + p[2], Ratio(Named(p[1]), Named(p[2]))));
        rows.Sort((x, y) => x.Value.CompareTo(y.Value));
        return rows;
    }
}
