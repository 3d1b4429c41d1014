/*
 * Load builds a running scene for the plug-in to work in, and Leave tears it down. Build runs in a
 * fixed order. First, texts go to Localization and the groups from MakeGroups go to GroupsHandler,
 * before any object exists. Then one Managers object gets the network manager, started as client
 * or host, and the game's handlers, four of which are registered with SpaceCraft.Managers. One
 * input asset from GameActions is shared by the gamepad handler and the player's dispatcher, and
 * the player gets its backpack before it becomes the active controller. Finally two buildings are
 * created already placed, the planet loads and the cursor is locked.
 */
using System.Collections.Generic;
using SpaceCraft;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.InputSystem;

namespace CalviRio.PlanetCrafterSpawn.Example
{
    /// <summary>A small world on the stand-ins, as the game would have it once a save is loaded: its managers, a
    /// player with a 30-slot backpack, the game's input actions, its texts in English and French, and 18 groups
    /// (10 items, 8 buildings) that reach every branch of the plug-in's catalogue and item info.</summary>
    public sealed class World
    {
        /// <summary>
        /// Slot count handed to CreateInventory for the player's backpack in Build.
        /// </summary>
        public const int BackpackSize = 30;

        /// <summary>
        /// These are set once, in Build; Leave destroys the objects behind Managers and Player but
        /// leaves these references as they are.
        /// </summary>
        public GameObject Managers { get; private set; }
        public PlayerMainController Player { get; private set; }
        public Inventory Backpack { get; private set; }
        public WindowsHandler Windows { get; private set; }
        public InputActionAsset Actions { get; private set; }
        /// <summary>
        /// Items and Buildings are the very lists handed to GroupsHandler, so a change to either is
        /// seen by anything that reads the groups from there.
        /// </summary>
        public List<GroupItem> Items { get; private set; }
        public List<GroupConstructible> Buildings { get; private set; }

        /// <summary>
        /// The client flag only picks StartClient over StartHost; every other step of Build is the
        /// same either way.
        /// </summary>
        public static World Load(bool client)
        {
            World w = new World();
            w.Build(client);
            return w;
        }

        private void Build(bool client)
        {
            // Texts and groups come first, before any manager or player exists.
            Localization.Load(Texts());
            // MakeGroups fills Items and Buildings before SetGroups, which keeps the lists
            // themselves rather than copies.
            MakeGroups();
            GroupsHandler.SetGroups(Items, Buildings);

            Managers = new GameObject("Managers");
            NetworkManager net = Managers.AddComponent<NetworkManager>();
            // The network manager is started as soon as it is added, before the other handlers
            // join the same object.
            if (client) net.StartClient(); else net.StartHost();
            // This handler is not registered below; later steps reach it through
            // WorldObjectsHandler.Instance.
            Managers.AddComponent<WorldObjectsHandler>();
            // Kept only in a local, used once to create the backpack.
            InventoriesHandler inventories = Managers.AddComponent<InventoriesHandler>();
            PlayersManager players = Managers.AddComponent<PlayersManager>();
            PlanetLoader planet = Managers.AddComponent<PlanetLoader>();
            Windows = Managers.AddComponent<WindowsHandler>();
            WindowsGamepadHandler pad = Managers.AddComponent<WindowsGamepadHandler>();
            // SpaceCraft.Managers is named in full because, inside this class, Managers is the
            // GameObject property.
            SpaceCraft.Managers.Register(players);
            SpaceCraft.Managers.Register(planet);
            SpaceCraft.Managers.Register(Windows);
            SpaceCraft.Managers.Register(pad);

            Actions = GameActions();
            // The same asset goes to the gamepad handler and, below, to the player's dispatcher,
            // so both see one set of enabled actions and bindings.
            pad.InputMap = Actions;
            GameObject body = new GameObject("Player");
            Player = body.AddComponent<PlayerMainController>();
            body.AddComponent<PlayerInputDispatcher>().inputMap = Actions;
            // The owner and spawned flags are set directly, since the player object is never
            // spawned through the NetworkManager here.
            Player.IsOwner = true;
            Player.IsSpawned = true;
            // The backpack is an ordinary inventory with BackpackSize (30) slots, created by the
            // InventoriesHandler on Managers and then wrapped for the player.
            Backpack = inventories.CreateInventory(BackpackSize);
            Player.Backpack = new PlayerBackpack(Backpack);
            Player.CanAct = new PlayerCanAct(true);
            // The player is made the active controller only after its backpack and CanAct are
            // assigned.
            players.SetActivePlayerController(Player);

            // One effigy already stands in the base, and one came with the map itself.
            WorldObject placed = WorldObjectsHandler.Instance.CreateWorldObject(Buildings.Find(b => b.GetId() == "Effigy1"));
            // Find gives null for an id not in Buildings, so these ids must match the ones used in
            // MakeGroups.
            placed.SetPlaced(true);
            WorldObject scenery = WorldObjectsHandler.Instance.CreateWorldObject(Buildings.Find(b => b.GetId() == "Sofa"));
            scenery.SetPlaced(true);
            // MarkFromScene takes the id the handler has just given the sofa; the effigy stays
            // unmarked, so only the sofa counts as part of the map.
            WorldObjectsIdHandler.MarkFromScene(scenery.GetId());

            // The planet is loaded last, with a new PlanetData, once the groups, the player and
            // the world objects are in place.
            planet.LoadPlanet(new PlanetData());
            // On foot the game keeps the cursor locked for looking about.
            CursorStateManager.SetLockCursorStatus(true);
        }

        public void Leave()
        {
            // Shutdown runs before the Managers object carrying the NetworkManager is destroyed;
            // the ?. skips it when no NetworkManager singleton is set.
            NetworkManager.Singleton?.Shutdown();
            // Destroying Managers takes every handler on it along; the player lives on its own
            // object, so it is destroyed separately.
            Object.Destroy(Player.gameObject);
            Object.Destroy(Managers);
        }

        // The game's own actions, all switched on as the game has them while the player walks about.
        private static InputActionAsset GameActions()
        {
            // Jump alone has both a keyboard and a gamepad binding; AccessibilityKey is gamepad
            // only, and the other actions are keyboard only.
            InputAction jump = new InputAction("Jump", InputActionType.Button, "<Keyboard>/space");
            jump.AddBinding("<Gamepad>/buttonSouth");
            InputAction[] play =
            {
                jump,
                new InputAction("OpenInventory", InputActionType.Button, "<Keyboard>/tab"),
                new InputAction("Sprint", InputActionType.Button, "<Keyboard>/leftShift"),
                new InputAction("AccessibilityKey", InputActionType.Button, "<Gamepad>/leftShoulder"),
            };
            InputAction[] ui = { new InputAction("Submit", InputActionType.Button, "<Keyboard>/enter") };
            // There are two maps: PlayerMovable holds the four play actions and UI holds Submit.
            // The Menu_Options_Keys_ texts follow these action names.
            InputActionAsset asset = new InputActionAsset(new InputActionMap("PlayerMovable", play), new InputActionMap("UI", ui));
            // Every action in both maps is enabled, the UI map's as well.
            foreach (InputActionMap map in asset.actionMaps)
                foreach (InputAction a in map.actions)
                    a.Enable();
            return asset;
        }

        private static Sprite Icon()
        {
            // Each call makes its own 8x8 texture and sprite, pivoted at the centre, so no two
            // groups share an image.
            return Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
        }

        private void MakeGroups()
        {
            // Iron and Lamp are made first: Lamp's recipe needs Iron, and BlueprintLamp points at
            // Lamp through UnlocksGroup.
            GroupItem iron = new GroupItem("Iron") { Image = Icon(), ItemCategory = DataConfig.ItemCategory.Natural };
            GroupConstructible lamp = new GroupConstructible("Lamp")
            {
                Image = Icon(), GroupCategory = DataConfig.GroupCategory.Furnitures, Recipe = new Recipe(iron),
            };
            // Iron must stay first, because Machine, GrowPot, Sofa and Container1 take Items[0] as
            // their recipe. The UnitMultipliers entries use no new, so they are added to the
            // dictionary each group already holds. Ghost has no image and RedPowder has no text in
            // Texts; SkinOrange and Ghost have a name but no description.
            Items = new List<GroupItem>
            {
                iron,
                new GroupItem("Zeolite") { Image = Icon(), ItemCategory = DataConfig.ItemCategory.Natural },
                new GroupItem("WaterBottle1") { Image = Icon(), UsableType = DataConfig.UsableType.Drinkable, GroupValue = 30 },
                new GroupItem("Eggplant") { Image = Icon(), UsableType = DataConfig.UsableType.Eatable, GroupValue = 12 },
                new GroupItem("FuseEnergy1")
                {
                    Image = Icon(), ItemCategory = DataConfig.ItemCategory.Fuse, ItemSubCategory = DataConfig.ItemSubCategory.FuseEnergy,
                    UnitMultipliers = { [DataConfig.WorldUnitType.Energy] = 15f },
                },
                new GroupItem("FernSeed")
                {
                    Image = Icon(), ItemCategory = DataConfig.ItemCategory.Natural,
                    UnitMultipliers = { [DataConfig.WorldUnitType.Oxygen] = 150f },
                },
                new GroupItem("BlueprintLamp") { Image = Icon(), UnlocksGroup = lamp },
                new GroupItem("SkinOrange") { Image = Icon(), EquipableType = DataConfig.EquipableType.Skin },
                new GroupItem("RedPowder") { Image = Icon() },
                new GroupItem("Ghost"),
            };
            // Buildings is built after Items because Machine and GrowPot read Items[0]. Optimizer2
            // reaches farther than Optimizer1 (50 against 20) and serves more machines per fuse
            // (12 against 5). GrowPot2 holds 4 items against GrowPot1's 1, and Effigy1 has neither
            // recipe nor inventory.
            Buildings = new List<GroupConstructible>
            {
                Machine("Optimizer1", 20f, 5),
                Machine("Optimizer2", 50f, 12),
                GrowPot("GrowPot1", 1),
                GrowPot("GrowPot2", 4),
                lamp,
                new GroupConstructible("Effigy1") { Image = Icon() },
                new GroupConstructible("Sofa")
                {
                    Image = Icon(), GroupCategory = DataConfig.GroupCategory.Furnitures, Recipe = new Recipe(Items[0]),
                },
                new GroupConstructible("Container1") { Image = Icon(), InventorySize = 20, Recipe = new Recipe(Items[0]) },
            };
        }

        private GroupConstructible Machine(string id, float range, int machines)
        {
            // The model is a bare GameObject that is never placed; it only carries the optimizer
            // settings, reached through AssociatedGameObject. The building itself gets a 4-slot
            // inventory.
            GameObject model = new GameObject(id);
            MachineOptimizer m = model.AddComponent<MachineOptimizer>();
            m.range = range;
            m.maxWorldObjectPerFuse = machines;
            return new GroupConstructible(id) { Image = Icon(), InventorySize = 4, Recipe = new Recipe(Items[0]), AssociatedGameObject = model };
        }

        // A grower whose oxygen rises with the seeds it holds, and which takes natural items only.
        private GroupConstructible GrowPot(string id, int slots)
        {
            // As in Machine, the model only carries components. Only the category filter is set,
            // so the other three lists of InventoryAuthorizedGroups stay empty, and
            // influencedByHunger keeps its default of false.
            GameObject model = new GameObject(id);
            WorldUnitMultiplierViaInventory unit = model.AddComponent<WorldUnitMultiplierViaInventory>();
            unit.worldUnitType = DataConfig.WorldUnitType.Oxygen;
            InventoryAuthorizedGroups filter = model.AddComponent<InventoryAuthorizedGroups>();
            filter.authorizedItemCategories = new List<DataConfig.ItemCategory> { DataConfig.ItemCategory.Natural };
            return new GroupConstructible(id)
            {
                Image = Icon(), InventorySize = slots, Recipe = new Recipe(Items[0]), AssociatedGameObject = model,
            };
        }

        private static Dictionary<string, Dictionary<string, string>> Texts()
        {
            // Group texts are keyed by one of these two GameConfig prefixes plus the group id,
            // e.g. n + "Iron"; all other keys are plain. ScreenUnlockables and BlueprintT1 have
            // names but no group in MakeGroups.
            string n = GameConfig.localizationGroupNameId, d = GameConfig.localizationGroupDescriptionId;
            Dictionary<string, string> en = new Dictionary<string, string>
            {
                [n + "Iron"] = "Iron", [d + "Iron"] = "A common metal, mined from the ground.",
                [n + "Zeolite"] = "Zeolite", [d + "Zeolite"] = "A porous mineral.",
                [n + "WaterBottle1"] = "Water Bottle", [d + "WaterBottle1"] = "Clean water.",
                [n + "Eggplant"] = "Eggplant", [d + "Eggplant"] = "A vegetable.",
                [n + "FuseEnergy1"] = "Energy Fuse", [d + "FuseEnergy1"] = "Raises the power of a generator.",
                [n + "FernSeed"] = "Fern Seed", [d + "FernSeed"] = "Plant it in a grow pot.",
                [n + "Lamp"] = "Lamp", [d + "Lamp"] = "Light for the base.",
                [n + "SkinOrange"] = "Orange Suit Skin",
                [n + "Ghost"] = "Ghost",
                [n + "Optimizer1"] = "Optimizer T1", [n + "Optimizer2"] = "Optimizer T2",
                [n + "GrowPot1"] = "Grow Pot T1", [n + "GrowPot2"] = "Grow Pot T2",
                [n + "Effigy1"] = "Stone Effigy", [d + "Effigy1"] = "Found in a crate.",
                [n + "Sofa"] = "Sofa", [n + "Container1"] = "Container",
                [n + "ScreenUnlockables"] = "Screen - Blueprints", [n + "BlueprintT1"] = "Blueprint microchip",
                ["BLUEPRINTS"] = "Blueprints", ["Ui_clickbuildable"] = "Right Click to build",
                ["GameSettings_freeCraft"] = "Free build", ["GameSettings_unlockedEverything"] = "All unlocked",
                ["Menu_Options_Keys_Jump"] = "Jump", ["Menu_Options_Keys_OpenInventory"] = "Inventory",
                ["Menu_Options_Keys_Sprint"] = "Run", ["Menu_Options_Keys_AccessibilityKey"] = "Accessibility",
                ["Menu_Options_Keys_Submit"] = "Confirm",
                ["UNIT_MULTIPLIER_Oxygen"] = "Oxygen", ["UNIT_MULTIPLIER_Energy"] = "Power",
            };
            // French has exactly the same keys as English, so a lookup that succeeds in one
            // language succeeds in the other.
            Dictionary<string, string> fr = new Dictionary<string, string>
            {
                [n + "Iron"] = "Fer", [d + "Iron"] = "Un métal courant, extrait du sol.",
                [n + "Zeolite"] = "Zéolite", [d + "Zeolite"] = "Un minéral poreux.",
                [n + "WaterBottle1"] = "Bouteille d'eau", [d + "WaterBottle1"] = "De l'eau propre.",
                [n + "Eggplant"] = "Aubergine", [d + "Eggplant"] = "Un légume.",
                [n + "FuseEnergy1"] = "Fusible d'énergie", [d + "FuseEnergy1"] = "Augmente la puissance d'un générateur.",
                [n + "FernSeed"] = "Graine de fougère", [d + "FernSeed"] = "À planter dans un pot.",
                [n + "Lamp"] = "Lampe", [d + "Lamp"] = "De la lumière pour la base.",
                [n + "SkinOrange"] = "Combinaison orange",
                [n + "Ghost"] = "Fantôme",
                [n + "Optimizer1"] = "Optimiseur T1", [n + "Optimizer2"] = "Optimiseur T2",
                [n + "GrowPot1"] = "Pot de culture T1", [n + "GrowPot2"] = "Pot de culture T2",
                [n + "Effigy1"] = "Effigie de pierre", [d + "Effigy1"] = "Trouvée dans une caisse.",
                [n + "Sofa"] = "Canapé", [n + "Container1"] = "Conteneur",
                [n + "ScreenUnlockables"] = "Écran - Plans", [n + "BlueprintT1"] = "Puce de plan",
                ["BLUEPRINTS"] = "Plans", ["Ui_clickbuildable"] = "Clic droit pour construire",
                ["GameSettings_freeCraft"] = "Construction libre", ["GameSettings_unlockedEverything"] = "Tout débloqué",
                ["Menu_Options_Keys_Jump"] = "Sauter", ["Menu_Options_Keys_OpenInventory"] = "Inventaire",
                ["Menu_Options_Keys_Sprint"] = "Courir", ["Menu_Options_Keys_AccessibilityKey"] = "Accessibilité",
                ["Menu_Options_Keys_Submit"] = "Valider",
                ["UNIT_MULTIPLIER_Oxygen"] = "Oxygène", ["UNIT_MULTIPLIER_Energy"] = "Énergie",
            };
            // Keyed by language name, "english" and "french", as passed to Localization.Load.
            return new Dictionary<string, Dictionary<string, string>> { ["english"] = en, ["french"] = fr };
        }
    }
}
