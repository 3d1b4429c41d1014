using System;
using System.Collections.Generic;
using System.Linq;
using SpaceCraft;
using UnityEngine;

namespace CalviRio.PlanetCrafterSpawn
{
    /// Three kinds of thing the game hands out with nothing to buy them with: effigies
    /// and posters (buildings with an icon but no recipe), furniture buildings for looks,
    /// and spacesuit skins.
    internal static class Decor
    {
        /// A building with no recipe cannot be bought, and one with an inventory or
        /// secondary inventories stores resources, which a free copy must not.
        public static bool IsPlaceable(bool constructible, bool hasIcon, int recipeCount,
            int inventorySize, int secondaryInventories)
            => constructible && hasIcon && recipeCount == 0 && inventorySize <= 0 && secondaryInventories <= 0;

        /// Furniture for looks: category Furnitures, no storage, no resource generation,
        /// and not something a blueprint chip already unlocks.
        public static bool IsDecorBuilding(bool constructible, bool hasIcon, string category,
            int inventorySize, int secondaryInventories, bool generates, bool chipLinked)
            => constructible && hasIcon && category == "Furnitures"
               && inventorySize <= 0 && secondaryInventories <= 0 && !generates && !chipLinked;

        /// GetGroupUnitGeneration per DataConfig.WorldUnitType, any positive rate a generator.
        public static bool Generates(IEnumerable<float> perUnit)
            => perUnit != null && perUnit.Any(v => v > 0f);

        /// An item that unlocks another group: a blueprint chip.
        public static bool IsChip(bool item, string unlocksId)
            => item && !string.IsNullOrEmpty(unlocksId);

        /// The row a blueprint gets: named after what it unlocks, with the unlocked group
        /// kept alongside.
        public static ItemEntry ChipEntry(string id, string targetId, string targetName,
            string targetEnglish, int order, object group = null, object target = null)
        {
            // A chip is named when there is English text, or when the shown name differs from the
            // target id.
            var named = !string.IsNullOrEmpty(targetEnglish)
                || (!string.IsNullOrEmpty(targetName) && targetName != targetId);
            var entry = named
                ? ItemEntry.Make(id, targetName, targetEnglish, order, group, false)
                : ItemEntry.Make(id, id, null, order, group, true);
            entry.Chip = true;
            // Never null, even when the target id is.
            entry.UnlocksId = targetId ?? "";
            entry.Unlocks = target;
            return entry;
        }

        /// A spacesuit skin, told by its equipable type.
        public static bool IsSkin(bool item, string equipableType)
            => item && equipableType == "Skin";

        /// The decoration rows not yet in had, in the order shown.
        public static List<ItemEntry> Missing(IList<ItemEntry> shown, ICollection<string> had)
        {
            var missing = new List<ItemEntry>();
            // Rows are de-duplicated by id and the first one is kept. A null had leaves every
            // decoration missing.
            var added = new HashSet<string>();
            if (shown == null) return missing;
            foreach (var e in shown)
            {
                if (e == null || !e.Decoration) continue;
                if (!added.Add(e.Id)) continue;
                if (had == null || !had.Contains(e.Id)) missing.Add(e);
            }
            return missing;
        }

        public static List<ItemEntry> Only(IList<ItemEntry> all)
        {
            var list = new List<ItemEntry>();
            if (all == null) return list;
            foreach (var e in all) if (e != null && e.Decoration) list.Add(e);
            return list;
        }

        /// Blueprint chips only.
        public static List<ItemEntry> Chips(IList<ItemEntry> all)
        {
            var list = new List<ItemEntry>();
            if (all == null) return list;
            foreach (var e in all) if (e != null && e.Chip) list.Add(e);
            return list;
        }

        /// A decoration counts when it is in an inventory, or when it is placed in the
        /// world; placed as part of the scene does not.
        public static bool Counts(bool inInventory, bool placed, bool fromScene)
            => inInventory || (placed && !fromScene);
    }
}
