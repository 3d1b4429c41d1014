using BepInEx.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SpaceCraft;
using UnityEngine;

namespace CalviRio.PlanetCrafterSpawn
{
    internal sealed class Info
    {
        public string Description = "";
        public string Stat = "";
        /// <summary>
        /// One of "none", "chip", "place", "fuse", "gauge" or "multiplier", as Make sets it.
        /// </summary>
        public string Kind = "none";
        public string Unit = "";
        public float Percent;
        /// <summary>
        /// Only set for a gauge, as the group's value; always greater than zero there.
        /// </summary>
        public int Value;
        // The buildings the item's multiplier works in, as ids in the game's build-menu order.
        public List<string> Places = new List<string>();
        /// <summary>
        /// True when any listed building's inventory holds more than one slot.
        /// </summary>
        public bool AddUp;
        // The buildings a fuse works in, sorted by range.
        public List<Tier> Tiers = new List<Tier>();
        // The buildings that take the item, but not for the unit it adds to.
        public List<string> Elsewhere = new List<string>();

        // The id of what a chip unlocks.
        public string Target = "";
        // Whether the chip's target is unlocked; read each time the info is asked for.
        public bool Unlocked;

        /// <summary>
        /// Kept as object; Now casts it back to Group and treats anything else as no chip target.
        /// </summary>
        internal object TargetGroup;
        /// <summary>
        /// The two chip lines; Now copies one of them into Stat on every read.
        /// </summary>
        internal string ChipNew = "";
        internal string ChipDone = "";
    }

    // What the entry panel shows about one thing: the group's own description, one
    // line about what it does, and the buildings that can take it. Read once per thing
    // shown and kept; a language change or a new set of buildings drops what was read.
    internal static class ItemInfo
    {
        // The filter fields are private in some builds; a field that is not there comes out null.
        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // The lists a building's inventory filter takes and denies items by.
        static readonly FieldInfo AuthCats = typeof(InventoryAuthorizedGroups).GetField("authorizedItemCategories", Hidden);
        static readonly FieldInfo AuthSubs = typeof(InventoryAuthorizedGroups).GetField("authorizedItemSubCategories", Hidden);
        static readonly FieldInfo DenyCats = typeof(InventoryAuthorizedGroups).GetField("unauthorizedItemCategories", Hidden);
        static readonly FieldInfo DenySubs = typeof(InventoryAuthorizedGroups).GetField("unauthorizedItemSubCategories", Hidden);

        // The world unit each multiplier fuse improves.
        static readonly Dictionary<DataConfig.ItemSubCategory, DataConfig.WorldUnitType> FuseUnits =
            new Dictionary<DataConfig.ItemSubCategory, DataConfig.WorldUnitType>
            {
                { DataConfig.ItemSubCategory.FuseEnergy, DataConfig.WorldUnitType.Energy },
                { DataConfig.ItemSubCategory.FuseOxygen, DataConfig.WorldUnitType.Oxygen },
                { DataConfig.ItemSubCategory.FusePressure, DataConfig.WorldUnitType.Pressure },
                { DataConfig.ItemSubCategory.FusePlants, DataConfig.WorldUnitType.Plants },
                { DataConfig.ItemSubCategory.FuseHeat, DataConfig.WorldUnitType.Heat },
                { DataConfig.ItemSubCategory.FuseAnimals, DataConfig.WorldUnitType.Animals },
                { DataConfig.ItemSubCategory.FuseInsects, DataConfig.WorldUnitType.Insects },
                { DataConfig.ItemSubCategory.FusePurification, DataConfig.WorldUnitType.Purification },
            };

        // One building's worth of what it takes and what it gains: its own unit, and the filter that decides what it takes at all.
        sealed class Building
        {
            public string Id = "";
            public string Name = "";
            public int Machines = -1;
            public int Order;
            public int Size;
            public GroupConstructible Group;
            public bool HasUnit;
            public bool Hunger;
            public DataConfig.WorldUnitType Unit;
            public bool Filtered;
            public List<DataConfig.ItemCategory> Cats, NotCats;
            public List<DataConfig.ItemSubCategory> Subs, NotSubs;
            public float Range;
        }

        /// <summary>
        /// Cached objects are handed out as they are; Now rewrites Unlocked and Stat on them in
        /// place, so every holder sees the latest chip state.
        /// </summary>
        static readonly Dictionary<string, Info> cache = new Dictionary<string, Info>(StringComparer.Ordinal);
        // The buildings in the game's build-menu order, and the list and language they were read for.
        static List<Building> buildings;
        static List<GroupConstructible> builtFrom;
        static string builtFor;
        static bool warned;
        static bool warnedFilter;
        static ManualLogSource Log;

        public static Info For(ItemEntry e, ManualLogSource log)
        {
            if (e == null)
            {
                return new Info();
            }
            Log = log;
            // A language change or a new list of buildings drops everything read so far.
            string language = Catalog.CurrentLanguage();
            List<GroupConstructible> gc = null;
            try { gc = GroupsHandler.GetGroupsConstructible(); } catch (Exception) { }
            // Compared by reference: a new list object counts as a change even with the same
            // contents. A lookup that throws leaves null.
            if (language != builtFor || gc != builtFrom)
            {
                cache.Clear();
                buildings = null;
                builtFor = language;
                builtFrom = gc;
            }
            Info cached, info;
            if (cache.TryGetValue(e.Id, out cached))
            {
                // Cache hits still pass through Now, so a chip's line follows its unlock state.
                return Now(cached);
            }
            try
            {
                info = Make(e);
            }
            catch (Exception ex)
            {
                info = new Info();
                // Warned once per run for all items together; later failures stay silent.
                if (!warned)
                {
                    warned = true;
                    log?.LogWarning("Item info unreadable for " + e.Id + " (" + ex.GetType().Name + ": " + ex.Message + "): the panel shows the name only.");
                }
            }
            // A failure is cached too, as an empty Info, so the item is not read again until the
            // cache is dropped.
            cache[e.Id] = info;
            return Now(info);
        }

        // Whether a chip's recipe is unlocked changes while the game runs, so it is
        // read every time and picks the chip's line.
        static Info Now(Info info)
        {
            if (info.Kind != "chip" || info.TargetGroup is not Group t)
            {
                return info;
            }
            bool unlocked = false;
            try
            {
                // A read that throws counts as not unlocked.
                unlocked = t.GetIsGloballyUnlocked();
            }
            catch (Exception) { }
            info.Unlocked = unlocked;
            info.Stat = unlocked ? info.ChipDone : info.ChipNew;
            return info;
        }

        // The game's word for a key where there is one, the mod's own line where not.
        static string GameWord(string key, string english)
        {
            string w = null;
            try
            {
                w = Localization.GetLocalizedString(key);
            }
            catch (Exception) { }
            // An empty result, or the key returned unchanged, counts as no translation.
            if (!string.IsNullOrEmpty(w) && w != key)
            {
                return w;
            }
            return english;
        }

        // The buildings, in the game's own order.
        static List<Building> Buildings()
        {
            if (buildings != null)
            {
                return buildings;
            }
            // Built from the list For saw, so the buildings match the cache they belong to; a null
            // list gives no buildings.
            List<GroupConstructible> gc = builtFrom;
            bool sealedFilter = false;
            List<Building> all = new List<Building>();
            int order = 0;
            if (gc != null)
            {
                foreach (GroupConstructible c in gc)
                {
                    if (c == null)
                    {
                        continue;
                    }
                    string id = c.GetId();
                    string name = Readable.GetGroupName(c);
                    // Order counts only non-null groups. Machines stays -1 unless a
                    // MachineOptimizer is found.
                    Building b = new Building { Id = id, Name = name, Order = order++, Group = c, Size = c.GetInventorySize() };
                    GameObject p = c.GetAssociatedGameObject();
                    if (p != null)
                    {
                        WorldUnitMultiplierViaInventory u = p.GetComponentInChildren<WorldUnitMultiplierViaInventory>(true);
                        // A building multiplying its unit by what it stores, unless its group multiplies a unit itself.
                        if (u != null && c.GetWorldUnitMultiplied() == DataConfig.WorldUnitType.Null)
                        {
                            b.HasUnit = true;
                            b.Unit = u.worldUnitType;
                            b.Hunger = u.influencedByHunger;
                        }
                        InventoryAuthorizedGroups a = p.GetComponentInChildren<InventoryAuthorizedGroups>(true);
                        // All four fields are needed. With any missing, Filtered stays false,
                        // Takes counts the building as taking everything, and the warning below is
                        // written.
                        if (a != null && AuthCats != null && AuthSubs != null && DenyCats != null && DenySubs != null)
                        {
                            b.Filtered = true;
                            // A list that is null or of another type reads as empty.
                            b.Cats = AuthCats.GetValue(a) as List<DataConfig.ItemCategory> ?? new List<DataConfig.ItemCategory>();
                            b.Subs = AuthSubs.GetValue(a) as List<DataConfig.ItemSubCategory> ?? new List<DataConfig.ItemSubCategory>();
                            b.NotCats = DenyCats.GetValue(a) as List<DataConfig.ItemCategory> ?? new List<DataConfig.ItemCategory>();
                            b.NotSubs = DenySubs.GetValue(a) as List<DataConfig.ItemSubCategory> ?? new List<DataConfig.ItemSubCategory>();
                        }
                        else if (a != null)
                        {
                            sealedFilter = true;
                        }
                        MachineOptimizer m = p.GetComponentInChildren<MachineOptimizer>(true);
                        if (m != null)
                        {
                            b.Range = m.range;
                            // Machines of zero or more is what marks a fuse building in Make.
                            b.Machines = m.maxWorldObjectPerFuse;
                        }
                    }
                    all.Add(b);
                }
            }
            buildings = all;
            if (sealedFilter && !warnedFilter)
            {
                warnedFilter = true;
                Log?.LogWarning("A building's item filter is unreadable in this game build: the info line may name buildings that don't take the item.");
            }
            return all;
        }

        static bool Named(Building b)
        {
            // A building with no name, or whose name is just its id, is left out of every list
            // shown.
            return !string.IsNullOrEmpty(b.Name) && b.Name != b.Id;
        }

        // Whether a building's filter lists the item.
        static bool Lists(Building b, GroupItem g)
        {
            return b.Cats.Contains(g.GetItemCategory()) || b.Subs.Contains(g.GetItemSubCategory());
        }

        // Whether a building's filter denies the item.
        static bool Denies(Building b, GroupItem g)
        {
            return b.NotCats.Contains(g.GetItemCategory()) || b.NotSubs.Contains(g.GetItemSubCategory());
        }

        static bool HasList(Building b)
        {
            return b.Cats.Count + b.Subs.Count > 0;
        }

        // Whether a building takes the item at all: one without a filter takes everything; one with a filter takes what it lists, or everything when it lists nothing, except what it denies.
        static bool Takes(Building b, GroupItem g)
        {
            // && binds tighter than ||. Example: a filter that lists nothing and denies the Fuse
            // category takes every item except fuses.
            return !b.Filtered || (!HasList(b) || Lists(b, g)) && !Denies(b, g);
        }

        static bool Explicitly(Building b, GroupItem g)
        {
            // Unlike Takes, a filter that lists nothing never counts here; the item must be listed
            // and not denied.
            return b.Filtered && HasList(b) && Lists(b, g) && !Denies(b, g);
        }

        // The description of the thing itself, and one line about what it does.
        static Info Make(ItemEntry e)
        {
            Info info = new Info();
            Group g = e.Group as Group;
            if (g == null)
            {
                return info;
            }
            if (e.Chip)
            {
                // A chip with no unlock group falls through to the plain item handling below.
                Group made = e.Unlocks as Group;
                if (made != null)
                {
                    string name = Readable.GetGroupName(made);
                    info.Description = InfoText.Description(Readable.GetGroupDescription(made), name);
                    info.Kind = "chip";
                    info.Target = made.GetId();
                    info.TargetGroup = made;
                    // The chip's lines use the game's own names for blueprint chips and for the unlock screen.
                    string blueprint = GameWord(GameConfig.localizationGroupNameId + "BlueprintT1", "Blueprint microchip");
                    string chips = GameWord(GameConfig.localizationGroupNameId + "ScreenUnlockables", "Screen - Blueprints");
                    info.ChipNew = L.T("info.chip", blueprint, chips, name);
                    info.ChipDone = L.T("info.chipDone", name);
                    return info;
                }
            }
            info.Description = InfoText.Description(Readable.GetGroupDescription(g), e.Name);
            if (e.Placeable)
            {
                string build = null;
                try
                {
                    build = Localization.GetLocalizedString("Ui_clickbuildable");
                }
                catch (Exception) { }
                // Without a translation, Kind stays "none" and no line is shown, though the item
                // still returns as placeable.
                if (!string.IsNullOrEmpty(build) && build != "Ui_clickbuildable")
                {
                    info.Kind = "place";
                    info.Stat = InfoText.Description(build, "");
                }
                return info;
            }
            GroupItem item = g as GroupItem;
            if (item == null)
            {
                return info;
            }
            if (item.GetItemCategory() == DataConfig.ItemCategory.Fuse)
            {
                DataConfig.ItemSubCategory s = item.GetItemSubCategory();
                string label = null;
                float percent = 0f;
                DataConfig.WorldUnitType unit;
                if (FuseUnits.TryGetValue(s, out unit))
                {
                    label = Readable.GetMultiplerLabel(unit);
                    percent = item.GetGroupUnitMultiplier(unit);
                    info.Unit = unit.ToString();
                }
                else if (s == DataConfig.ItemSubCategory.FuseProduction)
                {
                    label = L.T("info.fuseProduction");
                    percent = item.GetGroupValue();
                    info.Unit = "Production";
                }
                else if (s == DataConfig.ItemSubCategory.FuseTradeRocket)
                {
                    label = L.T("info.fuseTrade");
                    percent = item.GetGroupValue();
                    info.Unit = "TradeRockets";
                }
                else if (s == DataConfig.ItemSubCategory.FuseGrowth)
                {
                    label = L.T("info.fuseGrowth");
                    percent = item.GetGroupValue();
                    info.Unit = "Growth";
                }
                // An unknown fuse subcategory or a zero value falls through to the gauge and
                // multiplier checks.
                if (label != null && percent != 0f)
                {
                    foreach (Building b in Buildings())
                    {
                        // Only buildings with a MachineOptimizer (Machines of zero or more) and a
                        // real name become tiers.
                        if (b.Machines >= 0 && Named(b))
                        {
                            info.Tiers.Add(new Tier { Name = b.Name, Range = b.Range, Machines = b.Machines });
                        }
                    }
                    // List.Sort is not stable: tiers of equal range may come out in any order.
                    info.Tiers.Sort((x, y) => x.Range.CompareTo(y.Range));
                    info.Kind = "fuse";
                    info.Percent = percent;
                    info.Stat = InfoText.Fuse(label, percent, info.Tiers);
                    return info;
                }
            }
            string gauge = null;
            switch (item.GetUsableType())
            {
                case DataConfig.UsableType.Eatable:
                    gauge = "info.food";
                    break;
                case DataConfig.UsableType.Drinkable:
                    gauge = "info.water";
                    break;
                case DataConfig.UsableType.Breathable:
                    gauge = "info.oxygen";
                    break;
                case DataConfig.UsableType.Toxic:
                    gauge = "info.toxic";
                    break;
            }
            // A value of zero or below shows no gauge line and falls through.
            if (gauge != null && item.GetGroupValue() > 0)
            {
                info.Kind = "gauge";
                // Drops the "info." prefix: "info.food" gives "food".
                info.Unit = gauge.Substring(5);
                info.Value = item.GetGroupValue();
                info.Stat = InfoText.Gauge(gauge, info.Value);
                return info;
            }
            // A building counts for a unit when its filter names the item, or when it takes the item at all and the item carries a multiplier for that unit.
            foreach (DataConfig.WorldUnitType unit in Units)
            {
                List<Place> changed = new List<Place>();
                bool more = false;
                // With a multiplier for this unit, any building taking the item counts; without
                // one, only a filter that lists it.
                bool wide = item.GetGroupUnitMultiplier(unit) != 0f;
                foreach (Building b in Buildings())
                {
                    // Buildings whose output follows hunger are never listed.
                    if (!b.HasUnit || b.Hunger || b.Unit != unit || !Named(b))
                    {
                        continue;
                    }
                    if (!(Explicitly(b, item) || wide && Takes(b, item)))
                    {
                        continue;
                    }
                    changed.Add(new Place { Id = b.Id, Name = b.Name, Order = b.Order });
                    if (b.Size > 1)
                    {
                        more = true;
                    }
                }
                if (changed.Count == 0)
                {
                    continue;
                }
                foreach (Building b in Buildings())
                {
                    // Buildings of this unit are never added; any other named building whose
                    // filter lists the item is.
                    if (!(b.HasUnit && b.Unit == unit) && Named(b) && Explicitly(b, item))
                    {
                        info.Elsewhere.Add(b.Id);
                    }
                }
                DataConfig.ItemCategory category = item.GetItemCategory();
                bool packaged = category == DataConfig.ItemCategory.Natural || category == DataConfig.ItemCategory.Recyclable;
                info.Kind = "multiplier";
                info.Unit = unit.ToString();
                info.Percent = item.GetGroupUnitMultiplier(unit);
                info.AddUp = more;
                foreach (Place p in changed)
                {
                    info.Places.Add(p.Id);
                }
                // The last argument is 0 without other buildings, 1 for Natural or Recyclable
                // items, 2 otherwise.
                info.Stat = InfoText.Multiplier(Readable.GetMultiplerLabel(unit), info.Percent, InfoText.Families(changed), more, info.Elsewhere.Count == 0 ? 0 : (packaged ? 1 : 2));
                // The first unit in Units order with any building wins; later units are not looked
                // at.
                return info;
            }
            return info;
        }

        // The units a building's stored items can multiply, in the order they are looked for.
        static readonly DataConfig.WorldUnitType[] Units = new DataConfig.WorldUnitType[]
        {
            DataConfig.WorldUnitType.Oxygen,
            DataConfig.WorldUnitType.Pressure,
            DataConfig.WorldUnitType.Energy,
            DataConfig.WorldUnitType.Plants,
            DataConfig.WorldUnitType.Insects,
            DataConfig.WorldUnitType.Animals,
            DataConfig.WorldUnitType.Heat,
            DataConfig.WorldUnitType.Purification,
        };
    }
}
