using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CalviRio.PlanetCrafterSpawn
{
    /// One machine in a list: its place in the list, its id and its name.
    internal sealed class Place { public int Order; public string Id = ""; public string Name = ""; }

    /// One reach tier: its range, how many machines it reaches, and its name.
    internal sealed class Tier { public float Range; public int Machines; public string Name = ""; }

    internal static class InfoText
    {
        /// Below this a bonus counts as none.
        public const float Epsilon = 1.1920929e-07f;

        /// The name with its tier taken off, so every copy of one machine reads as one
        /// family: a letter and digits at the front ("T4 ...") or at the end ("Crusher T1"),
        /// or a tier count at the front. A name that would be left empty stays whole.
        private static readonly Regex LeadingTier =
            new Regex(@"^\s*(?:[TtKkGgPpТт]\s?\d+\s+|\d+\s*[级級]\s*)", RegexOptions.CultureInvariant);
        private static readonly Regex TrailingTier =
            new Regex(@"\s+(?:[TtKkGgPpТт]|St\.?)\s?\d+\s*$", RegexOptions.CultureInvariant);

        public static string Untiered(string name)
        {
            if (string.IsNullOrEmpty(name)) return name ?? "";
            var n = TrailingTier.Replace(LeadingTier.Replace(name, ""), "").Trim();
            // If stripping leaves nothing, the trimmed original is kept.
            return n.Length == 0 ? name.Trim() : n;
        }

        /// The id with any tier digits stripped.
        public static string Stem(string id) => (id ?? "").TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');

        /// The number at the end of an id, 0 when the id carries none.
        private static int TierNumber(string id)
        {
            var s = id ?? "";
            var i = s.Length;
            while (i > 0 && char.IsDigit(s[i - 1])) i--;
            // Only plain digits are parsed. "Drill12" gives 12, and a run too long for an int
            // gives 0.
            return i < s.Length && int.TryParse(s.Substring(i), System.Globalization.NumberStyles.None,
                System.Globalization.CultureInfo.InvariantCulture, out var n) ? n : 0;
        }

        /// The machine families among the places, in the order they first appear, each
        /// named after its lowest tier with the tier taken off.
        public static List<string> Families(IEnumerable<Place> places)
        {
            var best = new Dictionary<string, Place>(StringComparer.Ordinal);
            var first = new Dictionary<string, int>(StringComparer.Ordinal);
            foreach (var p in places)
            {
                if (p == null) continue;
                var key = Stem(p.Id);
                // The lowest tier names the family. On a tie, the first one seen stays.
                if (!best.TryGetValue(key, out var have) || TierNumber(p.Id) < TierNumber(have.Id)) best[key] = p;
                // Families are ordered by the smallest Order in each, not by the order they are
                // visited.
                if (!first.TryGetValue(key, out var at) || p.Order < at) first[key] = p.Order;
            }
            var keys = new List<string>(best.Keys);
            keys.Sort((a, b) => first[a].CompareTo(first[b]));
            var names = new List<string>();
            var seen = new HashSet<string>(StringComparer.Ordinal);
            foreach (var key in keys)
            {
                var n = Untiered(best[key].Name);
                // Names equal after Search.Fold appear once, even when their ids have different
                // stems.
                if (n.Length > 0 && seen.Add(Search.Fold(n))) names.Add(n);
            }
            return names;
        }

        /// A rounded value, without its float tail or a comma.
        public static string Percent(float value)
            => Math.Abs(value - Math.Round(value)) < 0.001
                ? Math.Round(value).ToString("0", System.Globalization.CultureInfo.InvariantCulture)
                : L.Number(value);

        /// The given sentences, non-empty ones only, joined with the language's separator.
        public static string Join(params string[] sentences)
        {
            var list = new List<string>();
            foreach (var s in sentences) if (!string.IsNullOrEmpty(s)) list.Add(s);
            return string.Join(L.T("sentence.sep"), list.ToArray());
        }

        /// The multiplier description. A bonus of zero only names the bonus.
        public static string Multiplier(string label, float percent, IList<string> families, bool addUp, int elsewhere)
        {
            // Zero and negative bonuses both count as none.
            if (percent / 100f < Epsilon) return L.T("info.multNone", label);
            var rows = new List<string>();
            // The percent is shown both as itself and as a fraction: 50 gives "50" and 0.5.
            rows.Add(L.T("info.mult", label, Percent(percent), L.Number(percent / 100.0), string.Join(L.T("list.sep"), families)));
            if (addUp) rows.Add(L.T("info.addUp"));
            // Only 1 and 2 add a sentence; any other value adds nothing.
            if (elsewhere == 1) rows.Add(L.T("info.pot"));
            else if (elsewhere == 2) rows.Add(L.T("info.elsewhere"));
            return Join(rows.ToArray());
        }

        /// The fuse description: what it converts, and how far its power reaches.
        public static string Fuse(string label, float percent, IList<Tier> tiers)
        {
            var convert = L.T("info.fuse", label, Percent(percent));
            // With no tiers, only the conversion sentence is returned.
            if (tiers == null || tiers.Count == 0) return convert;
            var tiersText = new List<string>();
            foreach (var t in tiers)
                tiersText.Add(L.T("info.fuseTier", t.Machines, Percent(t.Range), t.Name));
            return Join(convert, L.T("info.fuseReach", string.Join(" · ", tiersText.ToArray())));
        }

        /// The localized text for kind with the value filled in.
        public static string Gauge(string kind, int value) => L.T(kind, value);

        /// A description as plain text: line breaks become spaces and tags go; empty when
        /// it only repeats the name.
        public static string Description(string text, string name)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // Line breaks become spaces before the tags go, so the words on either side stay
            // apart. Tags longer than 40 characters are kept.
            var s = Regex.Replace(text, @"<br\s*/?>", " ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]{1,40}>", "");
            s = Regex.Replace(s, @"\s+", " ").Trim();
            // The comparison is made on folded text, so a description that only repeats the name
            // returns "".
            return s.Length == 0 || Search.Fold(s) == Search.Fold(name) ? "" : s;
        }
    }
}
