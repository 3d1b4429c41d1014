/*
 * Builds the list of spawnable entries from the game's item groups and building groups, and caches
 * it until the language or either group list changes. Items makes three passes that share one set
 * of taken ids: items first, then recipe-less buildings with an icon (effigies and posters), then
 * furniture buildings. Names come from the shown localized text, plus the English table read by
 * reflection for searching. The classification rules live in Decor, and this class only gathers
 * the numbers they need from the game objects. Owned, CountIn, Icon and Find then work on the list
 * that Items returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Logging;
using SpaceCraft;
using UnityEngine;
using Random = UnityEngine.Random;

namespace CalviRio.PlanetCrafterSpawn
{
    /// The spawnable list: every item, then the buildings the game hands out for looks.
    internal static class Catalog
    {
        private const BindingFlags Hidden = BindingFlags.Static | BindingFlags.NonPublic;
        /// <summary>
        /// Both fields are private statics of Localization read by reflection; a null FieldInfo
        /// makes CurrentLanguage return "?" and English return null.
        /// </summary>
        private static readonly FieldInfo Table = typeof(Localization).GetField("localizationDictionary", Hidden);
        private static readonly FieldInfo Language = typeof(Localization).GetField("currentLangage", Hidden);

        /// <summary>
        /// The last built list and the inputs it came from; Items returns it unchanged only while
        /// language, count and both list references all match.
        /// </summary>
        private static List<ItemEntry> cache;
        private static string cachedLanguage;
        private static int cachedGroups = -1;
        private static List<GroupItem> cachedList;
        private static List<GroupConstructible> cachedBuildings;
        /// <summary>
        /// Set on the first failure to read English names, so later rebuilds stay silent.
        /// </summary>
        private static bool warned;

        /// <summary>
        /// Every WorldUnitType value, so DecorBuilding can ask a building for its rate in each
        /// unit.
        /// </summary>
        private static readonly DataConfig.WorldUnitType[] AllUnits =
            (DataConfig.WorldUnitType[])Enum.GetValues(typeof(DataConfig.WorldUnitType));

        /// Items left out for having no icon.
        public static int Skipped { get; private set; }
        /// <summary>
        /// Totals from the last rebuild: Decorations covers skins, effigies and posters, and
        /// furniture buildings, while Buildings covers furniture only.
        /// </summary>
        public static int Decorations { get; private set; }
        public static int Buildings { get; private set; }
        public static int Chips { get; private set; }

        public static string CurrentLanguage()
        {
            // A missing, null or unreadable field gives "?", which still compares equal between
            // calls, so it does not force a rebuild each time.
            try { return Language?.GetValue(null) as string ?? "?"; }
            catch (Exception) { return "?"; }
        }

        private static Dictionary<string, string> English(ManualLogSource log)
        {
            try
            {
                var all = Table?.GetValue(null) as Dictionary<string, Dictionary<string, string>>;
                if (all != null && all.TryGetValue("english", out var dict)) return dict;
            }
            catch (Exception ex)
            {
                if (!warned) log.LogWarning("English item names unreadable (" + ex.GetType().Name
                    + "): search uses the shown name and the id.");
            }
            if (!warned)
            {
                warned = true;
                log.LogWarning("English item names not found in this build: search uses the shown name and the id.");
            }
            // Without a table, Entry marks nothing as unnamed, and ChipEntry uses the shown name
            // as the English text.
            return null;
        }

        public static List<ItemEntry> Items(ManualLogSource log)
        {
            List<GroupItem> items;
            try { items = GroupsHandler.GetGroupsItem(); }
            catch (Exception) { items = null; }
            // Before groups exist, or if reading them fails, the last list is handed back or a new
            // empty one; the cache is left untouched.
            if (items == null || items.Count == 0) return cache ?? new List<ItemEntry>();
            List<GroupConstructible> built;
            try { built = GroupsHandler.GetGroupsConstructible(); }
            catch (Exception) { built = null; }

            var language = CurrentLanguage();
            // A non-null list only appears once the progress files are read, so rebuild then.
            // The pointer check catches a session that loads the file twice in equal count.
            if (cache != null && language == cachedLanguage && items.Count == cachedGroups
                && ReferenceEquals(items, cachedList) && ReferenceEquals(built, cachedBuildings)) return cache;

            var english = English(log);
            var list = new List<ItemEntry>(items.Count + 64);
            // Shared by all three passes, so an item id beats a building with the same id, and a
            // building that is both placeable and furniture lands only in the effigies pass.
            var seen = new HashSet<string>(StringComparer.Ordinal);
            // Gathered before the icon check, so even a chip skipped for having no icon still
            // keeps its target out of the furniture pass.
            var unlocked = new HashSet<string>(StringComparer.Ordinal);
            // order grows only when a row is added, so each entry's order equals its position in
            // the list.
            int order = 0, skipped = 0, unnamed = 0, decorated = 0, blueprints = 0;

            foreach (var item in items)
            {
                if (item == null) continue;
                var id = item.GetId();
                // An empty id is dropped; for a repeated id only the first item is kept.
                if (string.IsNullOrEmpty(id) || !seen.Add(id)) continue;
                Group unlocks = null;
                try { unlocks = item.GetUnlocksGroup(); }
                catch (Exception) { }
                if (unlocks != null && !string.IsNullOrEmpty(unlocks.GetId())) unlocked.Add(unlocks.GetId());
                if (item.GetImage() == null) { skipped++; continue; }
                ItemEntry e;
                // A chip is named after what it unlocks, so a search for that finds it.
                if (unlocks != null && Decor.IsChip(true, unlocks.GetId()))
                {
                    e = ChipEntry(item, id, unlocks, english, order++, ref unnamed);
                    blueprints++;
                }
                else
                    e = Entry(item, id, english, order++, ref unnamed);
                // This runs for chip rows as well, so a chip whose equipable type is Skin also
                // counts as a decoration.
                if (Decor.IsSkin(true, item.GetEquipableType().ToString())) { e.Decoration = true; decorated++; }
                list.Add(e);
            }

            // Effigies and posters: buildings the game hands out in crates, with no recipe.
            int extra = 0;
            if (built != null)
                foreach (var g in built)
                {
                    if (g == null) continue;
                    var id = g.GetId();
                    if (string.IsNullOrEmpty(id) || seen.Contains(id)) continue;
                    // Placeable needs an icon, no recipe ingredients and no storage of any kind;
                    // any exception inside it excludes the building.
                    if (!Placeable(g)) continue;
                    seen.Add(id);
                    var e = Entry(g, id, english, order++, ref unnamed);
                    e.Decoration = e.Placeable = true;
                    extra++;
                    list.Add(e);
                }

            // Furniture buildings for looks. They are buildings, so they get the building machinery.
            int others = 0;
            if (built != null)
                foreach (var g in built)
                {
                    if (g == null) continue;
                    var id = g.GetId();
                    if (string.IsNullOrEmpty(id) || seen.Contains(id)) continue;
                    // Furniture must also not be the target of any item's unlock, using the
                    // unlocked set built above.
                    if (!DecorBuilding(g, unlocked)) continue;
                    seen.Add(id);
                    var e = Entry(g, id, english, order++, ref unnamed);
                    e.Decoration = e.Placeable = e.Building = true;
                    others++;
                    list.Add(e);
                }

            cache = list; cachedLanguage = language; cachedGroups = items.Count;
            cachedList = items; cachedBuildings = built;
            Skipped = skipped;
            // Example: 1 skin, 2 posters and 1 furniture building give Decorations 4 and Buildings
            // 1.
            Decorations = decorated + extra + others;
            Buildings = others;
            Chips = blueprints;
            log.LogInfo("Item list: " + list.Count + " items (language " + language + ", " + skipped
                + " without an icon left out, " + unnamed + " the game never names: shown only when a "
                + "search matches their id). Decoration: " + extra + " effigies and posters (buildings the game "
                + "hands out in crates), " + others + " furniture buildings for looks, " + decorated + " spacesuit skins. Blueprints: " + blueprints + " blueprint chips, each named after what it unlocks.");
            return cache;
        }

        private static ItemEntry Entry(Group g, string id, Dictionary<string, string> english,
            int order, ref int unnamedCount)
        {
            string shown = null, eng = null;
            try { shown = Readable.GetGroupName(g); }
            catch (Exception) { }
            // The lookup key is the game's group-name prefix followed by the id.
            english?.TryGetValue(GameConfig.localizationGroupNameId + id, out eng);
            // Example: id "Abc" shown as "Abc" with no English entry is unnamed; without an
            // English table no entry is ever unnamed.
            var unnamed = english != null && string.IsNullOrEmpty(eng)
                && (string.IsNullOrEmpty(shown) || shown == id);
            if (unnamed) unnamedCount++;
            return ItemEntry.Make(id, shown, eng, order, g, unnamed);
        }

        /// A blueprint item named after what it unlocks, with a Chip flag.
        private static ItemEntry ChipEntry(GroupItem g, string id, Group target,
            Dictionary<string, string> english, int order, ref int unnamedCount)
        {
            var targetId = target.GetId();
            string shown = null, eng = null;
            try { shown = Readable.GetGroupName(target); }
            catch (Exception) { }
            english?.TryGetValue(GameConfig.localizationGroupNameId + targetId, out eng);
            // With no table, the shown name stands in as the English text, so Decor.ChipEntry
            // treats any shown name other than the target id as a real name.
            if (english == null && string.IsNullOrEmpty(eng)) eng = shown;
            // The row is named after the target; if the target has no name, the row falls back to
            // the chip's own id and is flagged Unnamed.
            var e = Decor.ChipEntry(id, targetId, shown, eng, order, g, target);
            if (e.Unnamed) unnamedCount++;
            return e;
        }

        /// Furniture for looks: a building that holds nothing, makes nothing and is not
        /// what a blueprint chip unlocks.
        private static bool DecorBuilding(GroupConstructible g, HashSet<string> chipTargets)
        {
            try
            {
                var sec = g.GetSecondaryInventoriesSize();
                var units = new List<float>(AllUnits.Length);
                // One rate per unit type; Decor.Generates treats any rate above zero as a
                // generator.
                foreach (var unit in AllUnits) units.Add(g.GetGroupUnitGeneration(unit));
                return Decor.IsDecorBuilding(true, g.GetImage() != null, g.GetGroupCategory().ToString(),
                    g.GetInventorySize(), sec == null ? 0 : sec.Count,
                    Decor.Generates(units), chipTargets.Contains(g.GetId()));
            }
            catch (Exception) { return false; }
        }

        /// Something standing about with nothing to buy it with: an icon, no recipe, no
        /// container and no secondary inventories.
        private static bool Placeable(GroupConstructible g)
        {
            try
            {
                // A missing recipe counts as zero ingredients.
                var recipe = g.GetRecipe()?.GetIngredientsGroupInRecipe();
                var sec = g.GetSecondaryInventoriesSize();
                return Decor.IsPlaceable(true, g.GetImage() != null,
                    recipe == null ? 0 : recipe.Count, g.GetInventorySize(), sec == null ? 0 : sec.Count);
            }
            catch (Exception) { return false; }
        }

        /// Ids of every decoration the player already has: one held in any inventory, or
        /// one placed in the world that is not part of the scene.
        public static HashSet<string> Owned(IList<ItemEntry> items)
        {
            var ids = new HashSet<string>(StringComparer.Ordinal);
            var groups = new HashSet<Group>();
            foreach (var e in items)
                if (e != null && e.Decoration && e.Group is Group g) groups.Add(g);
            // With no decoration rows, nothing is looked up in the world.
            if (groups.Count == 0) return ids;
            try
            {
                // Ids of world objects sitting inside any inventory, used to tell held objects
                // from loose ones.
                var heldIds = new HashSet<int>();
                var all = InventoriesHandler.Instance?.GetAllInventories();
                if (all != null)
                    foreach (var inv in all.Values)
                        if (inv != null)
                            foreach (var held in inv.GetInsideWorldObjects())
                                if (held != null) heldIds.Add(held.GetId());
                var objects = WorldObjectsHandler.Instance?.GetAllWorldObjects();
                // Any exception ends the scan, and the ids found so far are returned.
                if (objects == null) return ids;
                foreach (var kv in objects)
                {
                    var wo = kv.Value;
                    var group = wo?.GetGroup();
                    if (group == null || !groups.Contains(group)) continue;
                    var inInventory = heldIds.Contains(wo.GetId());
                    // Example: a poster placed by the scene itself does not count, while the same
                    // poster placed by the player or held in a bag does.
                    if (Decor.Counts(inInventory, wo.GetIsPlaced(), WorldObjectsIdHandler.IsWorldObjectFromScene(wo.GetId())))
                        ids.Add(group.GetId());
                }
            }
            catch (Exception) { }
            return ids;
        }

        public static ItemEntry Find(IList<ItemEntry> items, string id)
        {
            // Linear search that returns the first row whose id is equal by ordinal string
            // comparison.
            foreach (var e in items) if (e.Id == id) return e;
            return null;
        }

        public static Sprite Icon(ItemEntry e)
        {
            // Null when the entry is null or its Group is not a game Group.
            return (e?.Group as Group)?.GetImage();
        }

        public static int CountIn(Inventory inventory, ItemEntry e)
        {
            // Objects are matched by reference to the entry's group, not by id; a missing
            // inventory, an unknown group or an error while reading gives the count so far, or 0.
            if (inventory == null || e?.Group is not Group g) return 0;
            var count = 0;
            try
            {
                foreach (var wo in inventory.GetInsideWorldObjects())
                    if (wo != null && ReferenceEquals(wo.GetGroup(), g)) count++;
            }
            catch (Exception) { }
            return count;
        }
    }
}
