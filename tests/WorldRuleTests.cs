/*
 * Checks the example's world rules through the game's own static handlers. Each WorldTest loads a
 * world at construction, switches to English and captures Console output as Logged. On Dispose it
 * leaves the world if it is still up, resets language, cursor and console, then checks for engine
 * errors. SpawnerRules steps Spawner coroutines one EngineLoop frame at a time and reads the
 * SpawnPlan handed to its callback, CatalogRules and ItemInfoRules read Catalog.Items and
 * ItemInfo.For against that world, and InputHoldRules pairs InputHold.Begin, Check and End,
 * passing Check's reason to End. PadRules needs no world and adds its own keyboard and gamepad,
 * while PanelCallTests drives the whole plug-in through HostTest scripts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;
using CalviRio.PlanetCrafterSpawn.Example;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using Xunit;

namespace CalviRio.PlanetCrafterSpawn.Tests
{
    // The rules under the jobs, on the example's small world without the plug-in: spawn runs, the
    // catalogue, item info and the input hold. The world's static state is the game's, so each test
    // loads its own and leaves it.
    public abstract class WorldTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a world of its own loaded
        /// here. NoAnswerTimesOut leaves this one to load a world with true instead.
        /// </summary>
        protected readonly World W = World.Load(false);
        protected readonly ManualLogSource Log = new ManualLogSource("Test");
        /// <summary>
        /// Takes everything written to Console from the constructor on; Logged reads it back for
        /// the log assertions.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// The writer that was current before the test, kept so Dispose can put it back.
        /// </summary>
        private readonly TextWriter console = Console.Out;

        // Every test starts from English, whatever the one before left the game in.
        protected WorldTest()
        {
            Localization.SetLanguage("english");
            Console.SetOut(log);
        }

        protected string Logged => log.ToString();

        /// <summary>
        /// List.Find gives null when no group has the id, so a typo shows up as a null reference
        /// later, not here.
        /// </summary>
        protected GroupItem Item(string id) => W.Items.Find(g => g.GetId() == id);

        protected GroupConstructible Building(string id) => W.Buildings.Find(g => g.GetId() == id);

        /// <summary>
        /// Cursor state is reset as well, since InputHoldRules locks and unlocks the cursor.
        /// </summary>
        public void Dispose()
        {
            // Tests that leave the world themselves have no network manager left.
            if (Unity.Netcode.NetworkManager.Singleton != null) W.Leave();
            Localization.SetLanguage("english");
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Console.SetOut(console);
            HostTest.NoEngineErrors();
        }
    }

    public sealed class SpawnerRules : WorldTest
    {
        private SpawnPlan result;

        // As the plug-in's coroutine runs: one step a frame until it ends.
        private static int Drive(IEnumerator run)
        {
            int frames = 0;
            while (run.MoveNext() && frames < 2000) { EngineLoop.Frame(); frames++; }
            return frames;
        }

        private void Fill(Inventory inv, int n)
        {
            // Creates n Iron objects and puts them straight into the list the inventory returns,
            // without going through the inventories handler.
            for (int i = 0; i < n; i++) inv.GetInsideWorldObjects().Add(WorldObjectsHandler.Instance.CreateWorldObject(Item("Iron")));
        }

        [Fact]
        public void RefusedItemsStrayObjectIsDestroyed()
        {
            // Leaves two free slots. A plan for 5 then gives 2 added and 3 that did not fit (2 + 3
            // = 5), and the backpack is reported full. One stray object is destroyed and the
            // spawner is no longer busy.
            Fill(W.Backpack, World.BackpackSize - 2);
            var spawner = new Spawner(Log);
            Drive(spawner.Run(Item("Iron"), W.Backpack, new SpawnPlan(5, false), p => result = p));
            Assert.Equal(new object[] { 2, true, 3, 1, false }, new object[] { result.Added, result.Full, result.DidNotFit, spawner.StrayDestroyed, spawner.Busy });
            // Only what is in the backpack and the two things standing in the base are left.
            Assert.Equal(World.BackpackSize + 2, WorldObjectsHandler.Instance.GetAllWorldObjects().Count);
        }

        [Fact]
        public void ThrowStopsTheRunKeepingWhatArrived()
        {
            Fill(W.Backpack, World.BackpackSize - 2);
            // Counts the calls to the group source so the test can show the run stopped after the
            // throwing one.
            int calls = 0;
            // Handing over the second piece throws, once; the first has landed by then.
            Group At(int i) => ++calls == 2 ? throw new InvalidOperationException("gone") : Item("Iron");
            var spawner = new Spawner(Log);
            // This overload takes the group as a function of the piece index, plus the id and the
            // backpack. Afterwards exactly one piece has been added, the result is failed with the
            // partial-timeout id, and calls is 2, so no third piece was asked for.
            Drive(spawner.Run(At, "Iron", W.Backpack, new SpawnPlan(5, false), p => result = p));
            Assert.Equal(new object[] { 1, true, "result.partialTimeout", 2 }, new object[] { result.Added, result.Failed, result.ResultId(), calls });
            Assert.Contains("AddItemToInventory threw: InvalidOperationException: gone", Logged);
        }

        [Fact]
        public void NoAnswerTimesOut()
        {
            // The default world is left first, so only the client world loaded with true is up.
            // The finally block leaves that one too.
            W.Leave();
            var client = World.Load(true);
            try
            {
                var spawner = new Spawner(Log);
                var run = spawner.Run(client.Items[0], client.Backpack, new SpawnPlan(3, false), p => result = p);
                // The first step sends the request while the inventories handler still exists;
                // only then is the handler destroyed.
                Assert.True(run.MoveNext());
                // The handler goes before the host's answers come back, so they never do.
                UnityEngine.Object.Destroy(InventoriesHandler.Instance);
                int frames = Drive(run);
                // The run waits AnswerSeconds at 60 frames each. Two frames either way allow for
                // the steps at start and end.
                Assert.InRange(frames, Spawner.AnswerSeconds * 60 - 2, Spawner.AnswerSeconds * 60 + 2);
                Assert.Equal(new object[] { 0, true, "result.timeout" }, new object[] { result.Added, result.Failed, result.ResultId() });
                Assert.Contains("The game answered 0 of 3 in 10 s.", Logged);
            }
            finally { client.Leave(); }
        }
    }

    public sealed class CatalogRules : WorldTest
    {
        private static string[] Ids(IEnumerable<ItemEntry> list) => list.Select(e => e.Id).ToArray();

        [Fact]
        public void ItemsThenEffigiesThenFurnitureWithoutChipTargets()
        {
            // Skipped counts Ghost, and the chip's target Lamp stays out of the list. The counts
            // below follow from the entries: 3 decorations (Effigy1, Sofa, SkinOrange), 1 building
            // (Sofa), 1 chip (BlueprintLamp).
            var list = Catalog.Items(Log);
            // Ghost has no icon; Lamp is what the blueprint chip unlocks; the rest are machines with a recipe.
            Assert.Equal(new[] { "Iron", "Zeolite", "WaterBottle1", "Eggplant", "FuseEnergy1", "FernSeed", "BlueprintLamp",
                "SkinOrange", "RedPowder", "Effigy1", "Sofa" }, Ids(list));
            ItemEntry E(string id) => Catalog.Find(list, id);
            Assert.Equal(new[] { true, true, false }, new[] { E("Effigy1").Decoration, E("Effigy1").Placeable, E("Effigy1").Building });
            Assert.Equal(new[] { true, true, true }, new[] { E("Sofa").Decoration, E("Sofa").Placeable, E("Sofa").Building });
            Assert.Equal(new[] { true, false }, new[] { E("SkinOrange").Decoration, E("SkinOrange").Placeable });
            Assert.Equal(new object[] { true, "Lamp", "Lamp" }, new object[] { E("BlueprintLamp").Chip, E("BlueprintLamp").Name, E("BlueprintLamp").UnlocksId });
            // An entry marked Unnamed still gets a readable name; the id RedPowder shows as "Red
            // Powder".
            Assert.Equal(new object[] { true, "Red Powder" }, new object[] { E("RedPowder").Unnamed, E("RedPowder").Name });
            Assert.False(E("Iron").Unnamed);
            Assert.Equal(new[] { 1, 3, 1, 1 }, new[] { Catalog.Skipped, Catalog.Decorations, Catalog.Buildings, Catalog.Chips });
        }

        [Fact]
        public void CacheHoldsUntilTheListsOrLanguageChange()
        {
            var first = Catalog.Items(Log);
            // A second call with nothing changed gives back the very same list object.
            Assert.Same(first, Catalog.Items(Log));
            // Groups not loaded yet: the last list, and the empty one is not kept.
            GroupsHandler.SetGroups(new List<GroupItem>(), W.Buildings);
            Assert.Same(first, Catalog.Items(Log));
            GroupsHandler.SetGroups(W.Items, W.Buildings);
            Assert.Same(first, Catalog.Items(Log));

            // A language change forces a new list. The chip's Name follows the language, while
            // English keeps the English name for searching.
            Localization.SetLanguage("french");
            var french = Catalog.Items(Log);
            Assert.NotSame(first, french);
            ItemEntry chip = Catalog.Find(french, "BlueprintLamp");
            Assert.Equal(new[] { "Lampe", "Lamp" }, new[] { chip.Name, chip.English });

            // The same count in a new list is a new load; a chip without an icon still keeps its target out.
            var copy = new List<GroupItem>(W.Items);
            // Both lists hold the same group objects, so clearing the image here changes the chip
            // seen through copy as well.
            Item("BlueprintLamp").Image = null;
            GroupsHandler.SetGroups(copy, W.Buildings);
            var again = Catalog.Items(Log);
            Assert.NotSame(french, again);
            Assert.DoesNotContain(again, e => e.Id == "BlueprintLamp" || e.Id == "Lamp");
            // Replacing only the buildings list is enough for a reload.
            GroupsHandler.SetGroups(copy, new List<GroupConstructible>(W.Buildings));
            Assert.NotSame(again, Catalog.Items(Log));
        }

        [Fact]
        public void OwnedIsHeldAnywhereOrPlacedByThePlayer()
        {
            var list = Catalog.Items(Log);
            // The effigy in the base counts; the sofa that came with the map does not.
            Assert.Equal(new[] { "Effigy1" }, Catalog.Owned(list).OrderBy(s => s));
            var box = InventoriesHandler.Instance.CreateInventory(10);
            // An item in a freshly made inventory counts, though it is in no player container.
            InventoriesHandler.Instance.AddItemToInventory(Item("SkinOrange"), box, null);
            InventoriesHandler.Instance.AddItemToInventory(Item("Iron"), W.Backpack, null);
            // A Lamp world object that was never placed adds nothing, and neither does the Iron
            // put in the backpack above.
            WorldObjectsHandler.Instance.CreateWorldObject(Building("Lamp"));
            Assert.Equal(new[] { "Effigy1", "SkinOrange" }, Catalog.Owned(list).OrderBy(s => s));
            // Only once a Sofa object is marked placed does Sofa count as owned.
            WorldObjectsHandler.Instance.CreateWorldObject(Building("Sofa")).SetPlaced(true);
            Assert.Contains("Sofa", Catalog.Owned(list));
        }
    }

    public sealed class ItemInfoRules : WorldTest
    {
        /// <summary>
        /// Looks the entry up in the current catalogue each time, so a changed language or list is
        /// picked up on the next call.
        /// </summary>
        private Info For(string id) => ItemInfo.For(Catalog.Find(Catalog.Items(Log), id), Log);

        [Fact]
        public void PlainPlaceableAndGauge()
        {
            Assert.Equal(new[] { "none", "" }, new[] { For("RedPowder").Kind, For("RedPowder").Stat });
            Info effigy = For("Effigy1");
            Assert.Equal(new[] { "place", "Right Click to build", "Found in a crate." }, new[] { effigy.Kind, effigy.Stat, effigy.Description });
        }

        [Fact]
        public void ChipLineFollowsTheUnlock()
        {
            Info chip = For("BlueprintLamp");
            Assert.Equal(new object[] { "chip", "Lamp", false }, new object[] { chip.Kind, chip.Target, chip.Unlocked });
            string locked = chip.Stat;
            Assert.Contains("Lamp", locked);
            Building("Lamp").IsGloballyUnlocked = true;
            // The Info is built again after the unlock; the earlier one keeps its old Stat and
            // Unlocked.
            chip = For("BlueprintLamp");
            Assert.True(chip.Unlocked);
            Assert.NotEqual(locked, chip.Stat);
        }

        [Fact]
        public void FuseTiersSortedByRange()
        {
            // Reversing the buildings shows that the tiers come out sorted by range (20 before
            // 50), not in list order.
            var reversed = new List<GroupConstructible>(W.Buildings);
            reversed.Reverse();
            GroupsHandler.SetGroups(W.Items, reversed);
            Info fuse = For("FuseEnergy1");
            Assert.Equal(new object[] { "fuse", "Energy", 15f }, new object[] { fuse.Kind, fuse.Unit, fuse.Percent });
            Assert.Equal(new[] { "Optimizer T1 20 5", "Optimizer T2 50 12" }, fuse.Tiers.Select(t => t.Name + " " + t.Range + " " + t.Machines));
        }

        [Fact]
        public void MultiplierNamesItsPlacesAndWhetherTheyAddUp()
        {
            // Only a one-slot pot left: the seeds there do not add up.
            GroupsHandler.SetGroups(W.Items, W.Buildings.Where(b => b.GetId() != "GrowPot2").ToList());
            Info seed = For("FernSeed");
            Assert.Equal(new[] { "GrowPot1" }, seed.Places);
            Assert.False(seed.AddUp);
        }
    }

    public sealed class InputHoldRules : WorldTest
    {
        private InputAction[] Actions(InputActionAsset asset) => asset.actionMaps.SelectMany(m => m.actions).ToArray();

        private string[] On(InputActionAsset asset) => Actions(asset).Where(a => a.enabled).Select(a => a.name).ToArray();

        [Fact]
        public void HoldsTheGameAndGivesBackOnlyWhatItTook()
        {
            // Sprint starts off, so after End it must stay off: the hold gives back only what it
            // switched off itself.
            Actions(W.Actions).First(a => a.name == "Sprint").Disable();
            Cursor.lockState = CursorLockMode.Locked;
            var hold = new InputHold(Log);
            // Begin switches every action off, opens the UI type asserted below, and frees and
            // shows the cursor.
            Assert.True(hold.Begin(W.Player));
            Assert.Empty(On(W.Actions));
            Assert.Equal(new object[] { (DataConfig.UiType)12, CursorLockMode.None, true },
                new object[] { W.Windows.GetOpenedUi(), Cursor.lockState, Cursor.visible });
            // The game switching an action back on while held is undone at the next check.
            InputAction jump = Actions(W.Actions)[0];
            jump.Enable();
            // Null means nothing has ended the hold. The same call switches the re-enabled action
            // off again.
            Assert.Null(hold.Check());
            Assert.False(jump.enabled);

            hold.End("test");
            // Sprint is missing here because it was already off before Begin. The cursor is locked
            // again and no window is open.
            Assert.Equal(new[] { "Jump", "OpenInventory", "AccessibilityKey", "Submit" }, On(W.Actions));
            Assert.Equal(new object[] { DataConfig.UiType.None, CursorLockMode.Locked }, new object[] { W.Windows.GetOpenedUi(), Cursor.lockState });
        }

        [Fact]
        public void GameWindowKeepsItsFirstTwoMapsAndWorldChangeEndsTheHold()
        {
            // The window handler's own input: the game's two maps and one more.
            var extra = new InputAction("Extra", InputActionType.Button, "<Keyboard>/x");
            extra.Enable();
            var maps = W.Actions.actionMaps;
            // The gamepad window handler gets an asset made of the game's first two maps plus one
            // extra map, so the test can tell which maps the hold gives back.
            var padInput = new InputActionAsset(maps[0], maps[1], new InputActionMap("Extra", extra));
            Managers.GetManager<WindowsGamepadHandler>().InputMap = padInput;
            Cursor.lockState = CursorLockMode.Locked;
            var hold = new InputHold(Log);
            Assert.True(hold.Begin(W.Player));
            Assert.Empty(On(padInput));

            W.Windows.OpenUi(DataConfig.UiType.Inventory);
            // Check reports a reason string, here naming the opened window. The test passes the
            // same text to End.
            Assert.Equal("a game window opened (Inventory)", hold.Check());
            hold.End("a game window opened");
            // After a game window ends the hold, only the extra map comes back on. The inventory
            // stays open with the cursor free.
            Assert.Equal(new[] { "Extra" }, On(padInput));
            Assert.Equal(new object[] { DataConfig.UiType.Inventory, CursorLockMode.None }, new object[] { W.Windows.GetOpenedUi(), Cursor.lockState });

            W.Windows.CloseUi();
            // A new hold can begin once the window is closed. Leaving the world here also means
            // Dispose does not leave it again.
            Assert.True(hold.Begin(W.Player));
            W.Leave();
            Assert.Equal("the world changed", hold.Check());
            hold.End("the world changed");
        }
    }

    // The controller chord and the rebinding capture, on devices of their own.
    public sealed class PadRules : IDisposable
    {
        private readonly Keyboard kb = InputSystem.AddDevice<Keyboard>();
        private readonly Gamepad pad = InputSystem.AddDevice<Gamepad>();
        /// <summary>
        /// Read through the lambda on every Pressed call, so changing it mid-test acts as a
        /// rebinding.
        /// </summary>
        private string path = "<Gamepad>/leftShoulder+<Gamepad>/rightShoulder";

        public void Dispose()
        {
            InputSystem.RemoveDevice(kb);
            InputSystem.RemoveDevice(pad);
        }

        private static bool Frame(PadChord chord)
        {
            // One input update followed by one check stands for a frame.
            InputSystem.Update();
            return chord.Pressed();
        }

        [Fact]
        public void ChordFiresOncePerPressOfTheWholeChord()
        {
            var chord = new PadChord(() => path);
            pad.leftShoulder.Hold(true);
            // Half the chord does nothing; it fires on the frame the second shoulder joins, and
            // not again while both are held.
            Assert.False(Frame(chord));
            pad.rightShoulder.Hold(true);
            Assert.True(Frame(chord));
            Assert.False(Frame(chord));
            pad.rightShoulder.Hold(false);
            Assert.False(Frame(chord));
            pad.rightShoulder.Hold(true);
            // Releasing one button and pressing it again counts as a new press of the whole chord.
            Assert.True(Frame(chord));
        }

        [Fact]
        public void EmptyChordOrKeyboardPartNeverFires()
        {
            var chord = new PadChord(() => path);
            pad.leftShoulder.Hold(true);
            pad.rightShoulder.Hold(true);
            ((ButtonControl)kb.TryGetChildControl("f6")).Hold(true);
            // Both shoulders and F6 are already held, so each false below comes from the path
            // alone.
            path = "";
            Assert.False(Frame(chord));
            path = "<Gamepad>/leftShoulder+<Keyboard>/f6";
            Assert.False(Frame(chord));
            Assert.False(Frame(chord));
            // A rebinding applies at once.
            path = "<Gamepad>/leftShoulder+<Gamepad>/rightShoulder";
            // Back on the pad path with both buttons still held, the chord fires on the very first
            // frame.
            Assert.True(Frame(chord));
        }

        [Fact]
        public void CaptureTakesTheNextPress()
        {
            string Press(ButtonControl b, out bool cancelled)
            {
                // One tap and one update, after which Captured reports the path of the press or
                // null.
                InputSystem.Tap(b);
                InputSystem.Update();
                return PadInput.Captured(out cancelled);
            }
            Assert.Equal("<Keyboard>/q", Press((ButtonControl)kb.TryGetChildControl("q"), out bool cancelled));
            Assert.False(cancelled);
            // Enter confirms rather than binds.
            Assert.Null(Press(kb.enterKey, out cancelled));
            Assert.False(cancelled);
            // Escape gives null as well, but sets cancelled, which tells it apart from Enter.
            Assert.Null(Press(kb.escapeKey, out cancelled));
            Assert.True(cancelled);
            Assert.Equal("<Gamepad>/buttonNorth", Press(pad.buttonNorth, out cancelled));
            InputSystem.Update();
            // An update with no new press captures nothing.
            Assert.Null(PadInput.Captured(out cancelled));
        }
    }

    // Panel calls with no caller in the plug-in yet (job 17), on the panel F6 opens.
    public sealed class PanelCallTests : HostTest
    {
        /// <summary>
        /// Reads the plug-in's private panel field from the running host, so the test sees the live
        /// Panel instance.
        /// </summary>
        private Panel Panel => (Panel)typeof(Plugin).GetField("panel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Host.Plugin);

        [Fact]
        public void SelectIdGoesBackToTheWholeList()
        {
            Run("load", "frames 30", "key f6", "click Decoration", "type sof");
            Assert.Equal(new object[] { Panel.TabDeco, "sof" }, new object[] { Panel.Tab, Panel.Query });
            // Selecting by id clears the query and switches back to the All tab, so the item is in
            // the visible list.
            Assert.True(Panel.SelectId("Iron"));
            Assert.Equal(new object[] { "Iron", Panel.TabAll, "" }, new object[] { Panel.Selected.Id, Panel.Tab, Panel.Query });
            // Not in the catalogue: no icon.
            Assert.False(Panel.SelectId("Ghost"));
            Run("key f6");
            // After the second F6, the same call on an id that worked before gives false.
            Assert.False(Panel.SelectId("Iron"));
        }

        [Fact]
        public void MeasureFitReportsWhatDoesNotFit()
        {
            Run("load", "frames 30", "key f6");
            // Only while MeasureFit is on does the panel fill Overflow and Truncated.
            Panel.MeasureFit = true;
            try
            {
                Run("frames 1");
                Assert.Empty(Panel.Overflow);
                Assert.Empty(Panel.Truncated);
                // At 420 by 420 with help shown, text no longer fits. Every reported entry starts
                // with "english ", and the help scroll line is cut.
                Screen.width = 420;
                Screen.height = 420;
                Panel.ShowHelp(true);
                Run("frames 1");
                Assert.NotNull(Drawn("KEYS"));
                // The search hint is measured by Fits alone.
                Assert.Contains("english placeholder: Search by name, in your language or English", Panel.Overflow);
                Assert.All(Panel.Overflow, o => Assert.StartsWith("english ", o));
                Assert.Contains(Panel.Truncated, t => t.StartsWith("english help scrolls"));
                Panel.ShowHelp(false);
                Run("frames 1");
                Assert.Null(Drawn("KEYS"));
            }
            finally
            {
                // Put back in finally so a failed assertion does not leave the small screen for
                // the tests that follow.
                Screen.width = 1920;
                Screen.height = 1080;
            }
        }
    }
}
