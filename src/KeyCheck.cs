/*
 * Compares and labels input binding paths written as "<device>/control". Norm lowercases and
 * strips spaces, so every later comparison is ordinal on one form. Overlap decides whether two
 * paths hit the same control. Find runs Overlap over every pair of the caller's named bindings and
 * against each game binding in the PlayMap map. Label turns a path into short display text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CalviRio.PlanetCrafterSpawn;

internal static class KeyCheck
{
    /// <summary>
    /// Find ignores game bindings from any other map.
    /// </summary>
    public const string PlayMap = "PlayerMovable";

    /// <summary>
    /// Null becomes empty, so callers need no null check of their own.
    /// </summary>
    public static string Norm(string path) { return (path ?? "").Trim().Replace(" ", "").ToLowerInvariant(); }
    public static bool Empty(string path) { return Norm(path).Length == 0; }

    public static bool Overlap(string a, string b)
    {
        a = Norm(a); b = Norm(b);
        // A path with a brace or without a device part is never reported as overlapping.
        if (a.Length == 0 || b.Length == 0 || a.IndexOf('{') >= 0 || b.IndexOf('{') >= 0) return false;
        int da = a.IndexOf('/'), db = b.IndexOf('/');
        if (da < 0 || db < 0) return false;
        if (a == b) return true;
        // A binding on a parent control covers its children, so "<gamepad>/dpad" overlaps
        // "<gamepad>/dpad/up". The added slash keeps "<keyboard>/f1" from matching
        // "<keyboard>/f10".
        if (b.StartsWith(a + "/", StringComparison.Ordinal) || a.StartsWith(b + "/", StringComparison.Ordinal)) return true;
        // Different layouts, same physical control.
        string ca = a.Substring(da), cb = b.Substring(db);
        // ca and cb keep their leading slash, so "<xinputcontroller>/buttonsouth" and
        // "<gamepad>/buttonsouth" both give "/buttonsouth" and overlap. Non-pad paths that are
        // neither equal nor nested end as false here.
        return IsPad(a) && IsPad(b) && (ca == cb || cb.StartsWith(ca + "/", StringComparison.Ordinal)
                                   || ca.StartsWith(cb + "/", StringComparison.Ordinal));
    }

    public static bool IsPad(string path)
    {
        string n = Norm(path);
        return n.StartsWith("<gamepad>", StringComparison.Ordinal) || n.StartsWith("<xinputcontroller>", StringComparison.Ordinal)
            || n.StartsWith("<dualshockgamepad>", StringComparison.Ordinal) || n.StartsWith("<dualsensegamepad>", StringComparison.Ordinal)
            || n.StartsWith("<switchprocontrollerhid>", StringComparison.Ordinal);
    }

    /// <summary>
    /// Each clash among the caller's own bindings is added twice, once from each side, so both
    /// entries can show it. Game clashes are added from our side only.
    /// </summary>
    public static List<Clash> Find(IList<KeyValuePair<string, string>> ours, IList<GameBinding> game)
    {
        var result = new List<Clash>();
        for (int i = 0; i < ours.Count; i++)
        {
            if (Empty(ours[i].Value)) continue;
            for (int j = i + 1; j < ours.Count; j++)
                if (Overlap(ours[i].Value, ours[j].Value))
                {
                    result.Add(new Clash { Ours = ours[i].Key, With = ours[j].Key, Path = ours[i].Value });
                    result.Add(new Clash { Ours = ours[j].Key, With = ours[i].Key, Path = ours[j].Value });
                }
            if (game == null) continue;
            // The set is rebuilt for each binding of ours, so a game action bound to several
            // overlapping paths is reported once for that binding.
            var done = new HashSet<string>(StringComparer.Ordinal);
            foreach (var bound in game)
            {
                if (bound.Map != PlayMap) continue;
                if (!Overlap(ours[i].Value, bound.Path) || !done.Add(bound.Action)) continue;
                result.Add(new Clash { Ours = ours[i].Key, With = bound.Action, Path = bound.Path, Game = true });
            }
        }
        return result;
    }

    /// <summary>
    /// Splits a camel-case name at each lower-to-upper step and lowercases the new word, so
    /// "ToggleFly" gives "Toggle fly". A run of capitals such as "HUD" stays joined.
    /// </summary>
    public static string Words(string action)
    {
        if (string.IsNullOrEmpty(action)) return "";
        var sb = new StringBuilder();
        for (int i = 0; i < action.Length; i++)
        {
            char c = action[i];
            if (i > 0 && char.IsUpper(c) && !char.IsUpper(action[i - 1])) sb.Append(' ').Append(char.ToLowerInvariant(c));
            else sb.Append(c);
        }
        return sb.ToString();
    }

    public static string Label(string path, bool playStation = false)
    {
        string p = Norm(path);
        if (p.Length == 0) return L.T("key.none");
        int slash = p.IndexOf('/');
        // Only the first slash splits, so "dpad/up" stays whole for the cases below.
        string control = slash >= 0 ? p.Substring(slash + 1) : p;

        // Face buttons are matched by position, so playStation only changes the text, not which
        // control matches.
        if (IsPad(p))
            return control switch
            {
                "buttonsouth" => playStation ? L.T("pad.cross") : "A",
                "buttoneast" => playStation ? L.T("pad.circle") : "B",
                "buttonwest" => playStation ? L.T("pad.square") : "X",
                "buttonnorth" => playStation ? L.T("pad.triangle") : "Y",
                "leftshoulder" => playStation ? "L1" : "LB",
                "rightshoulder" => playStation ? "R1" : "RB",
                "lefttrigger" => playStation ? "L2" : "LT",
                "righttrigger" => playStation ? "R2" : "RT",
                "leftstickpress" => playStation ? "L3" : "LS",
                "rightstickpress" => playStation ? "R3" : "RS",
                "select" => playStation ? "Share" : "View",
                "start" => playStation ? "Options" : "Menu",
                "dpad/up" => L.T("key.dpadUp"),
                "dpad/down" => L.T("key.dpadDown"),
                "dpad/left" => L.T("key.dpadLeft"),
                "dpad/right" => L.T("key.dpadRight"),
                _ => control,
            };

        // Unmatched keys fall through to the default: "numpad7" gives "Num 7", "digit3" gives "3",
        // and anything else is uppercased, so "f5" becomes "F5".
        return control switch
        {
            "escape" => "Esc",
            "enter" => "Enter",
            "numpadenter" => "Num Enter",
            "backquote" => "`",
            "space" => L.T("key.space"),
            "tab" => "Tab",
            "backspace" => "Backspace",
            "shift" or "leftshift" => "Shift",
            "leftctrl" or "ctrl" => "Ctrl",
            "alt" or "leftalt" => "Alt",
            "pageup" => "Page Up",
            "pagedown" => "Page Down",
            "insert" => "Insert",
            "delete" => "Delete",
            "home" => "Home",
            "end" => "End",
            _ => control.StartsWith("numpad", StringComparison.Ordinal) && control.Length == 7 ? "Num " + control.Substring(6)
                 : control.StartsWith("digit", StringComparison.Ordinal) && control.Length == 6 ? control.Substring(5)
                 : control.ToUpperInvariant(),
        };
    }
}
