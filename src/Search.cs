using System;
using System.Collections.Generic;
using SpaceCraft;

namespace CalviRio.PlanetCrafterSpawn
{
    // One row of the picker. Group is whatever the game's catalogue holds (a SpaceCraft.Group), kept loose
    // so this file's logic needs nothing of the game's; Plugin casts it back.
    internal sealed class ItemEntry
    {
        public int Order;                 // catalogue index, the stable order of the list
        public object Group;              // SpaceCraft.Group
        public bool Unnamed;              // no display name: named by the words of its id
        public bool Decoration;           // a decoration
        public bool Placeable;            // an item the player can place
        public bool Building;             // a piece of a built structure
        public bool Chip;                 // a chip
        public object Unlocks;            // what this chip unlocks
        public string Id = "";            // group id
        public string Name = "";          // display name in the current language
        public string English = "";       // the same name in English
        public string FoldName = "";      // searchable form: lower case, accents and punctuation off
        public string FoldEnglish = "";   // the English name, folded the same way
        public string FoldId = "";        // id split into words, folded
        public string UnlocksId = "";     // the id of what this chip unlocks

        public static ItemEntry Make(string id, string name, string english, int order, object group = null,
            bool unnamed = false)
        {
            id = id ?? "";
            // An item with no name is named by the words of its id, in both languages.
            if (unnamed) name = english = Search.Words(id);
            // An empty name falls back to the id, and an empty English name falls back to the
            // name.
            name = string.IsNullOrEmpty(name) ? id : name;
            english = string.IsNullOrEmpty(english) ? name : english;
            return new ItemEntry
            {
                Id = id,
                Name = name,
                English = english,
                Order = order,
                Group = group,
                Unnamed = unnamed,
                FoldName = Search.Fold(name),
                FoldEnglish = Search.Fold(english),
                FoldId = Search.Fold(Search.SplitId(id)),
            };
        }
    }

    // The picker's search: the typed text against the catalogue.
    internal static class Search
    {
        // Lower case, no accent, spacing and punctuation folded to single spaces: "Capsule rouge" matches
        // "capsule  rouge", "Flash à bulles" matches "flash a bulles". The letters that have no accent at all
        // (ß æ œ ø ł đ þ ı) become the letters a player types instead, "ss" or "ae".
        public static string Fold(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // FormD splits an accented letter into its base and a combining mark, for example "à"
            // into "a" plus a grave accent. The mark is then dropped.
            string decomposed = text.Normalize(System.Text.NormalizationForm.FormD);
            System.Text.StringBuilder folded = new System.Text.StringBuilder(decomposed.Length);
            // Starting as if after a space drops leading separators.
            bool space = true;
            foreach (char c in decomposed)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) ==
                    System.Globalization.UnicodeCategory.NonSpacingMark) continue;
                // Lower-casing happens first, so Special only needs the lower-case forms.
                string mapped = Special(char.ToLowerInvariant(c));
                foreach (char ch in mapped)
                {
                    if (char.IsWhiteSpace(ch) || ch == '-' || ch == '_' || ch == '.' || ch == ',' ||
                        ch == '/' || ch == '(' || ch == ')' || ch == '\'')
                    {
                        if (!space) { folded.Append(' '); space = true; }
                    }
                    else
                    {
                        folded.Append(ch);
                        space = false;
                    }
                }
            }
            // A trailing separator leaves one space at the end, and it is removed here.
            if (folded.Length > 0 && folded[folded.Length - 1] == ' ') folded.Length--;
            return folded.ToString();
        }

        // The characters with no accent: each one folds to the letters typed for it.
        private static string Special(char c)
        {
            switch (c)
            {
                case 'ß': return "ss";
                case 'æ': return "ae";
                case 'œ': return "oe";
                case 'ø': return "o";
                case 'ł': return "l";
                case 'đ': return "d";
                case 'ð': return "d";
                case 'þ': return "th";
                case 'ı': return "i";
                default: return c.ToString();
            }
        }

        // An id as words, followed by the id itself: "MeatTree2" into "Meat Tree 2 MeatTree2", to find it by.
        public static string SplitId(string id)
        {
            if (string.IsNullOrEmpty(id)) return "";
            System.Text.StringBuilder words = new System.Text.StringBuilder(id.Length + 8);
            for (int i = 0; i < id.Length; i++)
            {
                char c = id[i];
                if (i > 0)
                {
                    char p = id[i - 1];
                    // A break comes only from lower to upper case or between a letter and a digit.
                    // A run of capitals stays whole, so "ABCTree" gives "ABCTree ABCTree".
                    if ((char.IsUpper(c) && char.IsLower(p)) ||
                        (char.IsDigit(c) && char.IsLetter(p)) ||
                        (char.IsLetter(c) && char.IsDigit(p)))
                        words.Append(' ');
                }
                words.Append(c);
            }
            return words + " " + id;
        }

        // The id as words, without the id that SplitId appends: "MeatTree2" into "Meat Tree 2".
        public static string Words(string id)
        {
            string spaced = SplitId(id);
            // The cut falls before the appended id only when the id has no space of its own. A
            // one-word id such as "Iron" gives "Iron Iron", cut back to "Iron".
            int cut = spaced.LastIndexOf(' ');
            return cut > 0 ? spaced.Substring(0, cut) : spaced;
        }

        // 0 when the item does not match; higher is a better match, so the list can be sorted by it.
        public static int Score(ItemEntry item, string foldedQuery)
        {
            if (item == null) return 0;
            // With no text typed, named items all score 1 and unnamed ones score 0, so unnamed
            // items stay out of the unfiltered list.
            if (string.IsNullOrEmpty(foldedQuery)) return item.Unnamed ? 0 : 1;
            // An item without a name of its own is found by the words of its id only.
            if (item.Unnamed)
            {
                int idScore = 0;
                foreach (string wanted in foldedQuery.Split(' '))
                {
                    if (wanted.Length == 0) continue;
                    int idHits = Word(item.FoldId, wanted);
                    // Every typed word must appear in the id's words, otherwise the item does not
                    // match.
                    if (idHits == 0) return 0;
                    idScore += idHits;
                }
                // The whole-id bonus compares against the folded id that SplitId appends at the
                // end.
                bool idWhole = item.FoldName == foldedQuery || item.FoldId.EndsWith(" " + foldedQuery, StringComparison.Ordinal);
                return idScore + (idWhole ? 100 : 0);
            }
            string[] words = foldedQuery.Split(' ');
            int score = 0;
            foreach (string wanted in words)
            {
                if (wanted.Length == 0) continue;
                int inName = Word(item.FoldName, wanted);
                int inEnglish = Word(item.FoldEnglish, wanted);
                int inId = Word(item.FoldId, wanted);
                // Every typed word must appear in at least one of the name, the English name or
                // the id.
                if (inName == 0 && inEnglish == 0 && inId == 0) return 0;
                // A hit in the name is worth 2 more, and a hit in English 1 more. "iron" against
                // the name "iron plate" scores 30 + 2 = 32 for the word, then 40 for the prefix,
                // 72 in all.
                score += Math.Max(inName > 0 ? inName + 2 : 0,
                    Math.Max(inEnglish > 0 ? inEnglish + 1 : 0, inId));
            }
            // A whole name, or a name that begins with the text, is worth more than a word in the middle of one.
            if (item.FoldName == foldedQuery) score += 100;
            else if (item.FoldEnglish == foldedQuery) score += 90;
            else if (item.FoldName.StartsWith(foldedQuery, StringComparison.Ordinal)) score += 40;
            else if (item.FoldEnglish.StartsWith(foldedQuery, StringComparison.Ordinal)) score += 35;
            return score;
        }

        private static int Word(string name, string wanted)
        {
            int hit = name.IndexOf(wanted, StringComparison.Ordinal);
            if (hit < 0) return 0;
            // At least one hit exists, so the floor is 10. The loop keeps the best hit: 30 for a
            // whole word, 20 for the start of a word, 10 inside one.
            int best = 10;
            while (hit >= 0)
            {
                bool begins = hit == 0 || name[hit - 1] == ' ';
                bool ends = hit + wanted.Length == name.Length || name[hit + wanted.Length] == ' ';
                int here = begins && ends ? 30 : begins ? 20 : 10;
                if (here > best) best = here;
                // The search restarts one character on, so overlapping occurrences are checked
                // too.
                hit = name.IndexOf(wanted, hit + 1, StringComparison.Ordinal);
            }
            return best;
        }

        // The matching items, best match first; the comparisons use the words folded when the catalogue was built.
        public static List<ItemEntry> Filter(IList<ItemEntry> all, string query)
        {
            string foldedQuery = Fold(query);
            List<KeyValuePair<int, ItemEntry>> scored = new List<KeyValuePair<int, ItemEntry>>();
            foreach (ItemEntry item in all)
            {
                int score = Score(item, foldedQuery);
                if (score > 0) scored.Add(new KeyValuePair<int, ItemEntry>(score, item));
            }
            if (foldedQuery.Length == 0)
            {
                // No word typed: alphabetical by the folded name, then in the game's catalogue order.
                scored.Sort((a, b) =>
                {
                    int byName = string.Compare(a.Value.FoldName, b.Value.FoldName, StringComparison.Ordinal);
                    // List.Sort is not stable, so the catalogue order settles ties and the list
                    // does not reshuffle between keystrokes.
                    return byName != 0 ? byName : a.Value.Order.CompareTo(b.Value.Order);
                });
            }
            else
            {
                scored.Sort((a, b) =>
                {
                    // Unnamed items sort after all named ones, whatever they score. After that
                    // come higher score, shorter name, folded name and catalogue order.
                    int named = a.Value.Unnamed.CompareTo(b.Value.Unnamed);
                    if (named != 0) return named;
                    int score = b.Key.CompareTo(a.Key);
                    if (score != 0) return score;
                    int length = a.Value.Name.Length.CompareTo(b.Value.Name.Length);
                    if (length != 0) return length;
                    int byName = string.Compare(a.Value.FoldName, b.Value.FoldName, StringComparison.Ordinal);
                    return byName != 0 ? byName : a.Value.Order.CompareTo(b.Value.Order);
                });
            }
            List<ItemEntry> result = new List<ItemEntry>(scored.Count);
            foreach (KeyValuePair<int, ItemEntry> pair in scored) result.Add(pair.Value);
            return result;
        }
    }
}
