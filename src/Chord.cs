using System;
using System.Collections.Generic;

namespace CalviRio.PlanetCrafterSpawn
{
    /// A key binding that can hold several keys at once: Unity control paths joined with "+",
    /// as in "<Keyboard>/leftShift+<Keyboard>/numpad0".
    internal static class Chord
    {
        /// The keys in a chord, first to last; empty when the chord holds none.
        public static List<string> Parts(string chord)
        {
            var parts = new List<string>();
            // A null chord gives no parts. Blank pieces are dropped, so "a++b" gives two parts.
            foreach (var part in (chord ?? "").Split('+'))
                if (!KeyCheck.Empty(part)) parts.Add(part.Trim());
            return parts;
        }

        /// What to show for a chord; the "no key" text when it holds no keys at all.
        public static string Label(string chord, bool playStation)
        {
            var parts = Parts(chord);
            if (parts.Count == 0) return L.T("key.none");
            var labels = new List<string>();
            foreach (var part in parts) labels.Add(KeyCheck.Label(part, playStation));
            return string.Join(" + ", labels);
        }

        /// Player actions a chord would also trigger. A chord of several keys may share a
        /// harmless action without that counting as a clash.
        public static List<string> Clashes(string chord, IList<GameBinding> game)
        {
            var clashes = new List<string>();
            var parts = Parts(chord);
            if (parts.Count == 0 || game == null) return clashes;
            foreach (var g in game)
            {
                // Only bindings in the player movement map can clash.
                if (g.Map != KeyCheck.PlayMap) continue;
                // A single-key chord clashes even with a harmless action.
                if (parts.Count > 1 && Harmless.Contains(g.Action)) continue;
                foreach (var part in parts)
                    if (KeyCheck.Overlap(part, g.Path) && !clashes.Contains(g.Action)) clashes.Add(g.Action);
            }
            return clashes;
        }

        /// Game actions a chord of several keys may share without counting as a clash.
        public static readonly HashSet<string> Harmless = new HashSet<string>
        {
            "SecretDevKey", "AccessibilityKey",
        };
    }
}
