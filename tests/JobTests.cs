/*
 * Drives the mod end to end through the HostTest base: each Fact hands Run a script of commands,
 * then reads four outputs, the log text, the cfg file at CfgFile, the controls GUI.Drawn holds for
 * the last frame, and the backpack's item ids. The helpers here only read that last frame or turn
 * it back into input: Shows needs a control's whole text, Picked reads the selected item's name,
 * and ClickAt and ClickIcon turn a drawn rectangle into a click at its centre. Drawn, from the
 * base, also finds a control by part of its text, as Job15 does with "Load a world first". Each
 * script runs in order, so a command sees the state the earlier ones left.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

namespace CalviRio.PlanetCrafterSpawn.Tests
{
    /// <summary>One test per job of the jobs list (17 has its own), each played on the example host as a
    /// player would: keys, pad, typing and mouse in, log, cfg file, screen and backpack out.</summary>
    public sealed class JobTests : HostTest
    {
        /// <summary>
        /// The panel's English subtitle; Drawn finding it is how these tests tell that the panel is
        /// open, and null that it is closed.
        /// </summary>
        private const string Subtitle = "Any item, straight into your backpack";

        // A control of the last frame whose text is exactly this.
        private static bool Shows(string text)
        {
            // No partial match, unlike Drawn: Shows("KEYS") is false for a help line that only
            // contains KEYS.
            return GUI.Drawn.Exists(c => c.Text == text);
        }

        // The name at the head of the detail area: the label drawn just before the backpack count.
        private static string Picked()
        {
            // The count line is looked for in English and French, the two languages these tests
            // use; i > 0 also turns away -1 (no item picked) and a count line drawn first, which
            // has no label before it, so both give null.
            int i = GUI.Drawn.FindIndex(c => c.Text.StartsWith("In your backpack") || c.Text.StartsWith("Dans votre sac"));
            return i > 0 ? GUI.Drawn[i - 1].Text : null;
        }

        private int Count(string text)
        {
            // Regex.Escape makes the text literal, so the dots and parentheses of lines like "Open
            // pressed (action)." match as themselves; the count covers the whole log so far, not
            // the last command.
            return Regex.Matches(Log, Regex.Escape(text)).Count;
        }

        // Empties the search box and types into it.
        private void Retype(string text)
        {
            // Twelve backspaces clear any query of up to twelve characters; the longest typed
            // before a Retype here is "fuseenergy1", eleven.
            Run(Enumerable.Repeat("key backspace", 12).ToArray());
            Run("type " + text);
        }

        private void ClickAt(Rect r)
        {
            // InvariantCulture keeps a dot as the decimal separator in the command, so a centre of
            // 960.5 is sent as "960.5" whatever culture the test process runs in.
            Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r.center.x, r.center.y));
        }

        // The help (0) or close (1) icon button at the panel's top right.
        private void ClickIcon(int which)
        {
            // The icons are taken as the buttons with empty text, in draw order, so 0 and 1 follow
            // the order the panel draws them; ElementAt throws when fewer are drawn.
            ClickAt(GUI.Drawn.Where(c => c.Kind == "button" && c.Text == "").ElementAt(which).Rect);
        }

        private IEnumerable<InputAction> GameActions()
        {
            // Every action in every map of the world's input actions; Job13 checks they are all
            // off while the panel is open and all on after.
            return Host.World.Actions.actionMaps.SelectMany(m => m.actions);
        }

        [Fact]
        public void Job01_LoadBindsTheSixSettingsAndSaysSo()
        {
            Assert.Contains("CalviRio Item Spawner 0.4.0 loaded (tested on game build 26411416 (v2.104)). Key F6, controller LB + RB.", Log);
            // TextSize keeps to its range.
            Run("set Appearance TextSize 500");
            // 500 was asked and the file holds 200, so 200 is the top of the range; the other
            // lines are the values of a fresh cfg: amount 1, no recent items, first-run tip not
            // yet shown. Each line is checked alone with Contains, so section order and extra keys
            // are not tested.
            string cfg = File.ReadAllText(CfgFile);
            foreach (string line in new[]
            {
                "[Controls]", "Key = <Keyboard>/f6", "PadKey = <Gamepad>/leftShoulder + <Gamepad>/rightShoulder",
                "[Appearance]", "TextSize = 200", "[State]", "Amount = 1", "Recent = ", "FirstRunShown = false",
            })
                Assert.Contains(line, cfg);
        }

        [Fact]
        public void Job02_TheKeyOpensAndClosesAndRebindsAtOnce()
        {
            // The world is loaded and given 30 frames before F6; the log shows the panel listing
            // 11 items.
            Run("load", "frames 30", "key f6");
            Assert.Contains("Open pressed (action).", Log);
            Assert.Contains("Panel opened (11 items).", Log);
            Assert.NotNull(Drawn(Subtitle));
            Run("key f6");
            Assert.Contains("Panel closed (the open key).", Log);
            Assert.Null(Drawn(Subtitle));

            // The new Key is set mid-session and works at once: the old F6 press no longer opens.
            Run("set Controls Key <Keyboard>/f7", "key f6");
            Assert.Null(Drawn(Subtitle));
            Run("key f7");
            Assert.NotNull(Drawn(Subtitle));
            Run("key f7");
            Assert.Null(Drawn(Subtitle));

            // A press while another window has the focus does nothing.
            Application.isFocused = false;
            // The press still reaches the mod, which logs it, but the panel stays shut.
            Run("key f7");
            Assert.Contains("Key seen while the game is not focused: ignored.", Log);
            Assert.Null(Drawn(Subtitle));
        }

        [Fact]
        public void Job03_TheChordOpensOncePerPress()
        {
            // One chord press must log exactly one open, not one per shoulder.
            Run("load", "frames 30", "pad leftShoulder+rightShoulder");
            Assert.Equal(1, Count("Open pressed (controller LB + RB)."));
            Assert.NotNull(Drawn(Subtitle));
            // The second chord press closes; Count("Open pressed") stays 1 because a close by the
            // chord is logged as "Panel closed (the open key)." only.
            Run("pad leftShoulder+rightShoulder");
            Assert.Equal(1, Count("Open pressed"));
            Assert.Contains("Panel closed (the open key).", Log);
            Assert.Null(Drawn(Subtitle));
        }

        [Fact]
        public void Job04_RefusalsSayWhyWithANotice()
        {
            // No "load" yet, so there is no world and the first F6 is refused.
            Run("key f6");
            Assert.NotNull(Drawn("Load a world first, then press F6."));
            Run("load", "window inventory", "key f6");
            Assert.NotNull(Drawn("Close the open window first, then press F6."));
            // Groups the game has not given their icons yet: nothing to list. The frames let the key check run
            // first, so its first-run tip does not replace a refusal.
            Run("window none", "frames 30");
            GroupsHandler.SetGroups(new List<GroupItem> { new GroupItem("Unloaded") }, null);
            Run("key f6");
            Assert.NotNull(Drawn("The game's item list isn't ready yet. Try again in a moment."));
            // Three refused presses, three logged: a press is counted even when the panel never
            // opens.
            Assert.Equal(3, Count("Open pressed"));
            Assert.DoesNotContain("Panel opened", Log);

            // A Fill the co-op host has not answered yet, then the game's window handler gone: no hold.
            Run("load client", "frames 30", "key f6", "pad buttonNorth", "key f6", "key f6");
            Assert.NotNull(Drawn("Still adding: one moment."));
            // With the game's window handler destroyed, the refusal becomes the general "can't
            // open right now" text, not the pending-Fill one.
            UnityEngine.Object.Destroy(Host.World.Windows);
            Run("frames 30", "key f6");
            Assert.NotNull(Drawn("The spawn panel can't open right now. Try again in a moment."));
        }

        [Fact]
        public void Job05_KeysAreCheckedOncePerPlayerWithTipOrClash()
        {
            // The check line is counted once after 60 frames, so it does not repeat per frame.
            Run("load", "frames 60");
            Assert.Equal(1, Count("Keys checked against 6 game bindings: F6 free; LB + RB free together."));
            Assert.Contains("Game language english: the mod's own words in it.", Log);
            Assert.NotNull(Drawn("CalviRio Item Spawner: press F6 to put any item straight into your backpack. On a controller: LB + RB."));
            // The tip is recorded as shown in the cfg.
            Assert.Contains("FirstRunShown = true", File.ReadAllText(CfgFile));

            // Rebinding to Space and reloading runs the check again, which now names Jump and
            // shows the clash notice in place of the tip.
            Run("set Controls Key <Keyboard>/space", "load", "frames 30");
            Assert.Contains("Keys checked against 6 game bindings: Space also Jump; LB + RB free together.", Log);
            Assert.NotNull(Drawn("Space is also the game's \"Jump\" key. Set another Key in calvirio.planetcrafter.spawn.cfg."));

            // LB alone clashes with the game's Accessibility action, while LB + RB together was
            // free above.
            Run("set Controls Key <Keyboard>/f6", "set Controls PadKey <Gamepad>/leftShoulder", "load", "frames 30");
            Assert.NotNull(Drawn("LB also does the game's \"Accessibility\"."));
        }

        [Fact]
        public void Job06_SearchFindsByEitherNameOrIdFolded()
        {
            Run("lang french", "load", "frames 30", "key f6");
            // The item the game never names is left out of the full list.
            Assert.True(Shows("10 objets"));
            // The log counts 11 items, but the full list shows 10 without Red Powder.
            Assert.False(Shows("Red Powder"));
            // "fer" finds Fer by its French name, and also the fern seed, whose French name holds
            // no "fer", so that match comes from its English name or id.
            Run("type fer");
            Assert.Equal("Fer", Picked());
            Assert.True(Shows("Graine de fougère"));
            // Upper case with no accent still finds "fougère", since query and names are folded
            // alike.
            Retype("FOUGERE");
            Assert.True(Shows("1 objet"));
            Assert.Equal("Graine de fougère", Picked());
            // An English query picks the item, shown under its French name.
            Retype("water");
            Assert.Equal("Bouteille d'eau", Picked());
            // "fuseenergy1" is the game id, not a name.
            Retype("fuseenergy1");
            Assert.Equal("Fusible d'énergie", Picked());
            // Hidden from the full list, the unnamed item is still found by its id.
            Retype("redpowder");
            Assert.Equal("Red Powder", Picked());
            Retype("xyz");
            Assert.NotNull(Drawn("Rien ne correspond à « xyz »."));
        }

        [Fact]
        public void Job07_TabsSortTheCatalogueAndRecentIsKept()
        {
            Run("load", "frames 30", "key f6", "click Decoration");
            Assert.True(Shows("3 items") && Shows("Orange Suit Skin") && Shows("Sofa") && Shows("Stone Effigy"));
            Run("click Blueprints");
            Assert.True(Shows("1 item"));
            Assert.Equal("Lamp", Picked());
            // The single blueprint chip is listed under the name of what it unlocks, with the
            // chip's own id shown.
            Assert.NotNull(Drawn("Game id: BlueprintLamp"));
            Run("click Recent");
            // Nothing spawned yet in a fresh cfg, so Recent shows its empty text.
            Assert.NotNull(Drawn("Items you spawn show up here."));

            // Two spawns of one each, the eggplant first, then back to Recent.
            Run("click All", "click Eggplant", "click ×1", "click Energy Fuse", "click ×1", "click Recent");
            Assert.True(Shows("2 items"));
            int fuse = GUI.Drawn.FindIndex(c => c.Text == "Energy Fuse"), eggplant = GUI.Drawn.FindIndex(c => c.Text == "Eggplant");
            // The latest spawn comes first, both on screen and in the cfg's Recent list.
            Assert.True(fuse >= 0 && fuse < eggplant);
            Assert.Contains("Recent = FuseEnergy1,Eggplant", File.ReadAllText(CfgFile));
        }

        [Fact]
        public void Job08_SpawnsTheAmountInBatchesUntilTheBackpackIsFull()
        {
            // Tab moves to the amount field, backspace clears its 1, 5 is typed and Enter spawns;
            // the amount is saved to the cfg.
            Run("load", "frames 30", "key f6", "type iron", "key tab", "key backspace", "type 5", "key enter");
            Assert.NotNull(Drawn("Added 5 Iron to your backpack."));
            Assert.Contains("Amount = 5", File.ReadAllText(CfgFile));
            // ×10 adds ten to the 5 already there: 15.
            Run("click ×10");
            Assert.Equal(15, Backpack().Count);
            // Fill tops the backpack up to its 30 slots, 15 more Iron.
            Run("click Fill");
            Assert.NotNull(Drawn("Backpack filled: added 15 Iron."));
            Assert.Equal(Enumerable.Repeat("Iron", 30), Backpack());
            // The game made one Iron more than fitted; the refused one was destroyed, not left in
            // the world.
            Assert.Contains("1 refused item(s) the game had made were destroyed", Log);
            Assert.NotNull(Drawn("In your backpack: 30"));

            // ×10 spawned ten without changing the stored amount: after reopening, the button
            // still reads Add 5.
            Run("key f6", "key f6");
            Assert.True(Shows("Add 5"));
        }

        [Fact]
        public void Job09_OneOfEachAddsTheMissingDecorations()
        {
            // The placed effigy is owned; the sofa that came with the map is not.
            Run("load", "frames 30", "key f6", "click Decoration");
            // Of the three decorations the placed effigy is owned, so two are missing.
            Assert.True(Shows("One of each: 2"));
            Run("click One of each");
            Assert.NotNull(Drawn("Added one of each: 2 into your backpack."));
            Assert.Equal(new[] { "SkinOrange", "Sofa" }, Backpack().OrderBy(id => id));
            // A frame later the count is redrawn as 0, both being in the backpack now.
            Run("frames 1");
            Assert.True(Shows("One of each: 0"));
        }

        [Fact]
        public void Job10_TheDetailAreaDescribesTheItem()
        {
            // Enter adds one Water Bottle, so the detail line reads 1.
            Run("load", "frames 30", "key f6", "type water", "key enter");
            Assert.Equal("Water Bottle", Picked());
            Assert.True(Shows("In your backpack: 1  ·  Game id: WaterBottle1"));
            Assert.True(Shows("Clean water."));
            Assert.True(Shows("Hydration +30"));
            Retype("fuse");
            // The fuse line joins the conversion sentence with each tier's nearest machines, built
            // by InfoText.Fuse.
            Assert.True(Shows("Power +15% per fuse; fuses add up. Nearest machines: 5 within 20 m (Optimizer T1) · 12 within 50 m (Optimizer T2)."));
            Retype("fern");
            // The multiplier is shown beside the percent, 150% as ×1.5.
            Assert.True(Shows("Oxygen: 150% (×1.5). Counts in: Grow Pot. Several in one building add up."));
            Retype("lamp");
            Assert.True(Shows("Light for the base."));
            Assert.True(Shows("Blueprint microchip: decode it at a \"Screen - Blueprints\" to unlock Lamp for good."));
            Retype("redpowder");
            // For an unnamed item the note about its missing name takes the place of the game id.
            Assert.True(Shows("In your backpack: 0  ·  The game gives RedPowder no name: not a usual inventory item"));
        }

        [Fact]
        public void Job11_HelpPageReadsAndScrolls()
        {
            Run("load", "frames 30", "key f6");
            // Icon 0 opens the help page.
            ClickIcon(0);
            Assert.True(Shows("KEYS") && Shows("SEARCH") && Shows("CO-OP"));
            Assert.NotNull(Drawn("F6 opens and closes this panel (LB + RB on a controller)."));
            Assert.NotNull(Drawn("Decode one at a \"Screen - Blueprints\""));
            DrawnControl version = Drawn("CalviRio Item Spawner 0.4.0 · tested on game build 26411416 (v2.104)");
            Assert.NotNull(version);

            // A click on the SEARCH heading, then three wheel steps down.
            ClickAt(Drawn("SEARCH").Rect);
            Run("scroll 3");
            Assert.False(Shows("KEYS"));
            // The version footer, found by the start of its text, now lies higher than before the
            // scroll.
            Assert.True(Drawn("CalviRio Item Spawner 0.4.0").Rect.y < version.Rect.y);
            // The up arrow scrolls back until KEYS shows again.
            Run("key upArrow");
            Assert.True(Shows("KEYS"));
        }

        [Fact]
        public void Job12_KeyboardPadAndMouseMoveThroughThePanel()
        {
            // At double size one row of the grid shows, so the wheel has rows to scroll. The prompts follow
            // the press that opened the panel.
            Run("load", "frames 30", "set Appearance TextSize 200", "pad leftShoulder+rightShoulder");
            // Opened by the chord, so the prompts are pad ones.
            Assert.True(Shows("LB/RB") && !Shows("Esc"));
            // B closes; reopened by F6, the prompts switch to keys.
            Run("pad buttonEast", "key f6");
            Assert.True(Shows("Esc") && !Shows("LB/RB"));
            // One step right from the first item, Eggplant, picks the next in name order.
            Run("key rightArrow");
            Assert.Equal("Energy Fuse", Picked());
            // At double size one row shows, so a page down jumps to Stone Effigy.
            Run("key pageDown");
            Assert.Equal("Stone Effigy", Picked());
            // Tab moves to the amount field; Enter there spawns one effigy and the field keeps its
            // focus.
            Run("key tab", "key enter");
            Assert.True(GUI.Drawn.Find(c => c.Kind == "field" && c.Text == "1").Focused);
            Assert.Equal(new[] { "Effigy1" }, Backpack());
            // Tab back to the search, type "zz", then Esc clears the query rather than closing:
            // the full 10 items return.
            Run("key tab", "type zz", "key escape", "frames 1");
            Assert.True(Shows("10 items") && Shows("Esc") && Shows("Enter"));
            // A second Esc, with nothing typed, closes the panel.
            Run("key escape");
            Assert.Contains("Panel closed (Esc / B).", Log);

            // Reopened on the last thing spawned.
            Run("key f6", "pad rightShoulder");
            Assert.True(Shows("3 items") && Shows("LB/RB"));
            // D-pad left then A spawns the Sofa.
            Run("pad dpad/left", "pad buttonSouth");
            Assert.Equal(new[] { "Effigy1", "Sofa" }, Backpack());
            // LB, then the stick held left for 60 frames, moves the pick back to Eggplant.
            Run("pad leftShoulder", "stick -1 0", "frames 60", "stick 0 0");
            Assert.Equal("Eggplant", Picked());
            // A PlayStation pad gets its own labels.
            Run("gamepad DualSenseGamepadHID", "pad dpad/right");
            Assert.True(Shows("L1/R1"));

            Run("click Iron");
            Assert.Equal("Iron", Picked());
            // One wheel step brings Zeolite's row into view.
            Run("scroll 1");
            Assert.True(Shows("Zeolite"));
            // A double click spawns the item.
            Run("dclick Zeolite");
            Assert.Equal("Zeolite", Backpack().Last());
            ClickIcon(1);
            Assert.Contains("Panel closed (the close button).", Log);
            // Esc and B are logged alike; three such closes in this test.
            Run("key f6", "pad buttonEast");
            Assert.Equal(3, Count("Panel closed (Esc / B)."));
        }

        [Fact]
        public void Job13_TheGameIsHeldWhileThePanelIsOpen()
        {
            // On foot the game keeps the cursor locked.
            Run("load", "frames 30", "key f6");
            // Five game actions are turned off while the panel is open.
            Assert.Contains("Input held: 5 game actions off.", Log);
            Assert.All(GameActions(), a => Assert.False(a.enabled));
            // The panel frees and shows the cursor and marks a UI as open in the game's window
            // handler.
            Assert.Equal(CursorLockMode.None, Cursor.lockState);
            Assert.True(Cursor.visible);
            Assert.True(Host.World.Windows.GetHasUiOpen());

            Run("key f6");
            Assert.Contains("Input released (the open key); 5 game actions back on.", Log);
            Assert.All(GameActions(), a => Assert.True(a.enabled));
            // The release gives back the locked cursor the game had on foot.
            Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
            Assert.False(Host.World.Windows.GetHasUiOpen());

            // A game window opened over the panel closes the panel and stays open itself.
            Run("key f6", "window inventory");
            Assert.Contains("Panel closed (a game window opened (Inventory)).", Log);
            Assert.Equal(DataConfig.UiType.Inventory, Host.World.Windows.GetOpenedUi());
            // The closed game window gave the game its input back, so the hold takes it again.
            Run("window none", "key f6", "leave");
            // Three holds: the first open, the open before the inventory, and the one after it.
            Assert.Equal(3, Count("Input held: 5 game actions off."));
            // "leave" ends the world, which closes the panel.
            Assert.Contains("Panel closed (the world changed).", Log);
            Assert.Null(Drawn(Subtitle));
        }

        [Fact]
        public void Job14_ThePanelSpeaksTheGameLanguage()
        {
            Run("load", "frames 30", "key f6");
            Assert.True(Shows("Iron"));
            // The language changes while the panel is closed; the list is rebuilt in French on the
            // next open.
            Run("key f6", "lang french", "key f6");
            Assert.Contains("Item list: 11 items (language french", Log);
            Assert.True(Shows("Fer") && Shows("Tout") && Shows("Plans") && Shows("Récents") && Shows("10 objets"));
            Assert.True(Shows("N'importe quel objet, directement dans votre sac à dos"));
            Run("type fougere");
            // French puts a space before the colon and the percent sign, and a comma in the
            // multiplier.
            Assert.NotNull(Drawn("Oxygène : 150 % (×1,5)."));
            Assert.True(Shows("Ajouter 1") && Shows("Remplir"));
        }

        [Fact]
        public void Job15_NoticesShowForAFewSecondsAtTheChosenSize()
        {
            Run("key f6");
            DrawnControl notice = Drawn("Load a world first, then press F6.");
            Assert.NotNull(notice);
            // Still shown after 290 frames, gone after 310: a notice lasts between the two.
            Run("frames 290");
            Assert.NotNull(Drawn("Load a world first"));
            Run("frames 20");
            Assert.Null(Drawn("Load a world first"));

            Run("set Appearance TextSize 200", "key f6");
            // TextSize 200 doubles the notice's width exactly.
            Assert.Equal(notice.Rect.width * 2, Drawn("Load a world first").Rect.width);

            // A result that comes in once the panel is closed.
            Run("load client", "frames 30", "key f6", "type iron", "key enter", "key f6", "frames 10");
            Assert.Null(Drawn(Subtitle));
            Assert.NotNull(Drawn("Added 1 Iron to your backpack."));
        }

        [Fact]
        public void Job16_ACoopClientAsksTheHost()
        {
            Run("load client", "frames 30", "key f6");
            Assert.NotNull(Drawn("Any item, straight into your backpack (the host's game makes it)"));
            Assert.Contains("Panel opened (11 items, co-op client).", Log);
            Run("type iron", "key enter");
            Assert.Contains("Spawn Iron x1 as a co-op client.", Log);
            // Nothing is in the backpack until the host answers.
            Assert.Empty(Backpack());
            Assert.NotNull(Drawn("Adding Iron…"));
            // Ten frames bring the host's answer.
            Run("frames 10");
            Assert.Equal(new[] { "Iron" }, Backpack());
            Assert.NotNull(Drawn("Added 1 Iron to your backpack."));
        }
    }
}
