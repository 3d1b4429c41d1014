// Stand-in for the game (SpaceCraft): its data enums, item and building groups, and the building parts read from prefabs.
using System.Collections.Generic;
using UnityEngine;

namespace SpaceCraft
{
    // Only the values the plug-in names, plus a few plain ones; a None first wherever a plain item has none.
    public static class DataConfig
    {
        public enum WorldUnitType { Null, Energy, Oxygen, Pressure, Plants, Heat, Animals, Insects, Purification }

        public enum ItemCategory { None, Fuse, Natural, Recyclable }

        public enum ItemSubCategory
        {
            None, FuseEnergy, FuseOxygen, FusePressure, FusePlants, FuseHeat, FuseAnimals, FuseInsects,
            FusePurification, FuseProduction, FuseTradeRocket, FuseGrowth
        }

        public enum UsableType { None, Eatable, Drinkable, Breathable, Toxic }

        public enum EquipableType { None, Skin }

        public enum GroupCategory { Misc, Furnitures }

        public enum UiType { None, Inventory, Options }
    }

    // The host fills a group through its properties; the game's getters read them.
    public class Group
    {
        private readonly string id;

        protected Group(string id) { this.id = id; }

        public Sprite Image { get; set; }
        public bool IsGloballyUnlocked { get; set; }

        public string GetId() { return id; }
        public Sprite GetImage() { return Image; }
        public bool GetIsGloballyUnlocked() { return IsGloballyUnlocked; }
    }

    public class GroupItem : Group
    {
        public GroupItem(string id) : base(id) { }

        public Group UnlocksGroup { get; set; }
        public DataConfig.EquipableType EquipableType { get; set; }
        public DataConfig.ItemCategory ItemCategory { get; set; }
        public DataConfig.ItemSubCategory ItemSubCategory { get; set; }
        public DataConfig.UsableType UsableType { get; set; }
        public int GroupValue { get; set; }
        public Dictionary<DataConfig.WorldUnitType, float> UnitMultipliers { get; set; } = new Dictionary<DataConfig.WorldUnitType, float>();

        public Group GetUnlocksGroup() { return UnlocksGroup; }
        public DataConfig.EquipableType GetEquipableType() { return EquipableType; }
        public DataConfig.ItemCategory GetItemCategory() { return ItemCategory; }
        public DataConfig.ItemSubCategory GetItemSubCategory() { return ItemSubCategory; }
        public DataConfig.UsableType GetUsableType() { return UsableType; }
        public int GetGroupValue() { return GroupValue; }

        // A unit the item does not touch multiplies by nothing.
        public float GetGroupUnitMultiplier(DataConfig.WorldUnitType unit)
        {
            return UnitMultipliers != null && UnitMultipliers.TryGetValue(unit, out float value) ? value : 0f;
        }
    }

    public class GroupConstructible : Group
    {
        public GroupConstructible(string id) : base(id) { }

        public int InventorySize { get; set; }
        public List<int> SecondaryInventoriesSize { get; set; }
        public Dictionary<DataConfig.WorldUnitType, float> UnitGeneration { get; set; } = new Dictionary<DataConfig.WorldUnitType, float>();
        public DataConfig.GroupCategory GroupCategory { get; set; }
        public Recipe Recipe { get; set; }
        public GameObject AssociatedGameObject { get; set; }
        public DataConfig.WorldUnitType WorldUnitMultiplied { get; set; }

        public int GetInventorySize() { return InventorySize; }
        public List<int> GetSecondaryInventoriesSize() { return SecondaryInventoriesSize; }
        public DataConfig.GroupCategory GetGroupCategory() { return GroupCategory; }
        public Recipe GetRecipe() { return Recipe; }
        public GameObject GetAssociatedGameObject() { return AssociatedGameObject; }
        public DataConfig.WorldUnitType GetWorldUnitMultiplied() { return WorldUnitMultiplied; }

        // A unit the building does not make is generated at rate 0.
        public float GetGroupUnitGeneration(DataConfig.WorldUnitType unit)
        {
            return UnitGeneration != null && UnitGeneration.TryGetValue(unit, out float rate) ? rate : 0f;
        }
    }

    public class Recipe
    {
        private readonly List<Group> ingredients;

        public Recipe(params Group[] ingredients) { this.ingredients = new List<Group>(ingredients); }

        public List<Group> GetIngredientsGroupInRecipe() { return ingredients; }
    }

    // The game loads its groups once; the host hands them over, and the very lists come back.
    public static class GroupsHandler
    {
        private static List<GroupItem> items;
        private static List<GroupConstructible> constructibles;

        public static void SetGroups(List<GroupItem> groupsItem, List<GroupConstructible> groupsConstructible)
        {
            items = groupsItem;
            constructibles = groupsConstructible;
        }

        public static List<GroupItem> GetGroupsItem() { return items; }
        public static List<GroupConstructible> GetGroupsConstructible() { return constructibles; }
    }

    // Parts of a building's prefab: which items its inventory takes.
    public class InventoryAuthorizedGroups : MonoBehaviour
    {
        public List<DataConfig.ItemCategory> authorizedItemCategories = new List<DataConfig.ItemCategory>();
        public List<DataConfig.ItemSubCategory> authorizedItemSubCategories = new List<DataConfig.ItemSubCategory>();
        public List<DataConfig.ItemCategory> unauthorizedItemCategories = new List<DataConfig.ItemCategory>();
        public List<DataConfig.ItemSubCategory> unauthorizedItemSubCategories = new List<DataConfig.ItemSubCategory>();
    }

    public class WorldUnitMultiplierViaInventory : MonoBehaviour
    {
        public DataConfig.WorldUnitType worldUnitType;
        public bool influencedByHunger;
    }

    public class MachineOptimizer : MonoBehaviour
    {
        public float range;
        public int maxWorldObjectPerFuse;
    }
}
