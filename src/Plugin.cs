/*
 * Connects a configurable key and controller chord to the item-spawn panel. Awake binds the
 * settings and builds the hotkey, chord, spawner and panel. Update polls input every frame: while
 * the panel is open it passes the press on, otherwise it runs a periodic bindings check and, on a
 * press, runs OpenPanel's checks before showing the panel. The panel calls back through
 * IPanelHost; Spawn and SpawnSet start Spawner coroutines whose callback records recent ids and
 * reports the result in the panel or as a timed notice. Notice sets the message fields that OnGUI
 * reads to draw that notice.
 */
using System;
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using Unity.Netcode;

namespace CalviRio.PlanetCrafterSpawn
{
    // The spawn panel: F6, or LB + RB on a controller (both configurable), opens a panel that searches every item
    // in the game, in the game's language, and adds the chosen one to the backpack.
    [BepInPlugin(Guid, "CalviRio Item Spawner", "0.4.0")]
    public sealed class Plugin : BaseUnityPlugin, IPanelHost
    {
        public const string Guid = "calvirio.planetcrafter.spawn";
        /// <summary>
        /// Logged at load and returned by GameBuild; nothing here reads the build from the running
        /// game.
        /// </summary>
        public const string TestedBuild = "26411416 (v2.104)";

        /// <summary>
        /// Remember keeps at most this many ids, dropping the oldest.
        /// </summary>
        private const int RecentMax = 24;

        private ConfigEntry<string> key;
        private ConfigEntry<string> padKey;
        private ConfigEntry<string> recent;
        private ConfigEntry<int> textSize;
        private ConfigEntry<int> lastAmount;
        private ConfigEntry<bool> firstRunShown;

        private HotKey openKey;
        private PadChord chord;
        private Panel panel;
        private Spawner spawner;

        private string message;
        private bool messageBad;
        private float messageUntil;
        private PlayerMainController checkedFor;

        private void Awake()
        {
            key = Config.Bind(
                "Controls", "Key", "<Keyboard>/f6",
                "Opens and closes the spawn panel. An Input System path: <Keyboard>/f6, <Keyboard>/insert, <Keyboard>/f5 … " +
                "F6 is free in the game (build 26411416), in CalviRio Teleport (F3, F7, F10) and in Spawn Object (End).");
            // The lambda below reads padKey.Value each time it is called, so the chord sees the
            // current setting rather than a copy taken in Awake.
            padKey = Config.Bind(
                "Controls", "PadKey", "<Gamepad>/leftShoulder + <Gamepad>/rightShoulder",
                "Opens and closes the panel on a controller: buttons joined by + are pressed together (LB + RB by default). Empty = none.");
            // BepInEx's AcceptableValueRange keeps the stored percentage within 70 to 200.
            textSize = Config.Bind("Appearance", "TextSize", 100, new ConfigDescription(
                "Text and panel size, percent.", new AcceptableValueRange<int>(70, 200)));
            // Read and written only through LastAmount, which clamps in both directions.
            lastAmount = Config.Bind("State", "Amount", 1, "The amount last typed in the panel. Leave it alone.");
            // Stored as ids joined by commas; Recent parses the string and Remember rewrites it.
            recent = Config.Bind("State", "Recent", "", "The items you spawned last, newest first (the Recent tab). Leave it alone.");
            // Set to true only in WorldCheck's last branch, so the first-run tip waits until there
            // is no clash to report.
            firstRunShown = Config.Bind("State", "FirstRunShown", false, "The one-time 'press F6' notice has been shown.");

            // Assigns the method itself, not its result, so L can ask for the current language
            // whenever it needs it.
            L.Language = Catalog.CurrentLanguage;
            openKey = new HotKey("Spawn", key, Logger);
            chord = new PadChord(() => padKey.Value);
            spawner = new Spawner(Logger);
            panel = new Panel(this, Logger);
            Logger.LogInfo("CalviRio Item Spawner 0.4.0 loaded (tested on game build " + TestedBuild +
                "). Key " + KeyLabel + ", controller " + PadLabel(false) + ".");
        }

        private void OnDestroy()
        {
            panel?.Hide("the mod unloaded");
            openKey?.Dispose();
        }

        private void Update()
        {
            // Tick runs every frame, before Pressed is read, whether or not the panel is open.
            openKey.Tick();
            bool keyDown = openKey.Pressed(out string pressed);
            bool padDown = chord.Pressed();
            bool wantOpen = keyDown || padDown;

            // While the panel is open it receives the toggle press itself, and the world check and
            // opening checks are skipped.
            if (panel.Open)
            {
                panel.Update(wantOpen);
                return;
            }

            // The check runs on every 30th frame while the panel is closed; WorldCheck itself
            // returns early unless the player object has changed.
            if (Time.frameCount % 30 == 0) WorldCheck();

            if (!wantOpen) return;
            if (!Application.isFocused)
            {
                Logger.LogInfo("Key seen while the game is not focused: ignored.");
                return;
            }
            Logger.LogInfo("Open pressed (" + (padDown ? "controller " + PadLabel(false) : pressed) + ").");
            OpenPanel(padDown);
        }

        /// <summary>
        /// The checks run in order, and the first one that fails shows its notice and stops.
        /// </summary>
        private void OpenPanel(bool viaPad)
        {
            if (spawner.Busy)
            {
                Notice(L.T("spawn.busy"), 3f, false);
                return;
            }
            if (!TryContext(out PlayerMainController player, out string blocked))
            {
                // TryContext sets blocked only when a game window is open; every other failure
                // gets the generic not-in-world text.
                Notice(blocked ?? L.T("spawn.notInWorld", KeyLabel), 5f, true);
                return;
            }
            string reason = Spawner.Blocked();
            if (reason != null)
            {
                Notice(L.T(reason, KeyLabel), 5f, true);
                return;
            }
            Inventory backpack = null;
            // An exception here is treated like a missing backpack.
            try { backpack = player.GetPlayerBackpack()?.GetInventory(); }
            catch (Exception) { }
            if (backpack == null)
            {
                Notice(L.T("spawn.notInWorld", KeyLabel), 5f, true);
                return;
            }
            if (Catalog.Items(Logger).Count == 0)
            {
                Notice(L.T("spawn.noItems"), 5f, true);
                return;
            }
            // OnGUI draws no notice while the panel is open, so an unexpired notice would reappear
            // when the panel closed if it were not cleared here.
            message = null;
            if (!panel.Show(player, backpack, viaPad))
                Notice(L.T("spawn.cantOpen"), 5f, true);
        }

        // The world is a place only once the player is on a planet's surface.
        private bool TryContext(out PlayerMainController player, out string blocked)
        {
            player = null;
            // blocked stays null on every false return except the open-UI one. player can already
            // be set when a later check fails.
            blocked = null;
            try
            {
                PlayersManager players = Managers.GetManager<PlayersManager>();
                PlanetLoader planetLoader = Managers.GetManager<PlanetLoader>();
                WindowsHandler windows = Managers.GetManager<WindowsHandler>();
                // A missing WindowsHandler only skips the open-UI check; the other two managers
                // are required.
                if (players == null || planetLoader == null) return false;
                player = players.GetActivePlayerController();
                // The controller must be owned by this client and spawned on the network
                // (Netcode's IsOwner and IsSpawned).
                if (player == null || !player.IsOwner || !player.IsSpawned) return false;
                if (planetLoader.GetCurrentPlanetData() == null) return false;
                if (windows != null && windows.GetHasUiOpen())
                {
                    blocked = L.T("spawn.menuOpen", KeyLabel);
                    return false;
                }
                PlayerCanAct canAct = player.GetPlayerCanAct();
                // Even with no window open, the player must be able to move before the context
                // counts as ready.
                return canAct != null && canAct.GetCanMoveAfterStart();
            }
            catch (UnityEngine.MissingReferenceException) { return false; }
            catch (NullReferenceException) { return false; }
        }

        // Once per player: check the two chosen controls against the game's own bindings, and the language the
        // mod's own words are written in.
        private void WorldCheck()
        {
            if (!TryContext(out PlayerMainController player, out _)) return;
            // Returns until a different controller object appears, so the bindings scan and the
            // notices below run once per player object.
            if (player == checkedFor) return;
            checkedFor = player;
            List<GameBinding> bindings = GameBindings();
            List<Clash> onKey = KeyCheck.Find(new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Key", key.Value),
            }, bindings);
            // The key and the chord are checked separately; the key goes through KeyCheck.Find as
            // a single named entry.
            List<string> onPad = Chord.Clashes(padKey.Value, bindings);
            Logger.LogInfo("Keys checked against " + bindings.Count + " game bindings: " +
                KeyLabel + (onKey.Count == 0 ? " free" : " also " + onKey[0].With) + "; " +
                PadLabel(false) + (onPad.Count == 0 ? " free together" : " also " + string.Join(", ", onPad.ToArray())) + ".");
            string language = Catalog.CurrentLanguage();
            Logger.LogInfo("Game language " + language + ": the mod's own words " +
                (L.Translated(language) ? "in it" : "in English (no table for it)") + ".");
            // At most one notice is shown. A key clash comes before a pad clash, and both come
            // before the first-run tip.
            if (onKey.Count > 0)
            {
                Notice(L.T("clash.key", KeyLabel, GameAction(onKey[0].With)), 12f, true);
            }
            else if (onPad.Count > 0)
            {
                Notice(L.T("clash.pad", PadLabel(false), GameAction(onPad[0])), 12f, true);
            }
            else if (!firstRunShown.Value)
            {
                firstRunShown.Value = true;
                // The controller hint is added only when PadKey has parts; an empty PadKey adds
                // nothing.
                string tip = Chord.Parts(padKey.Value).Count > 0 ? " " + L.T("tip.pad", PadLabel(false)) : "";
                Notice(L.T("tip.first", KeyLabel) + tip, 12f, false);
            }
        }

        // The game's own name for the action the key is bound to.
        private static string GameAction(string action)
        {
            string name = null;
            // Builds the game's menu text key from the action name. If the lookup fails or returns
            // empty, the action name split into words is used instead.
            try { name = Localization.GetLocalizedString("Menu_Options_Keys_" + action); }
            catch (Exception) { }
            return string.IsNullOrEmpty(name) ? KeyCheck.Words(action) : name;
        }

        // All the game's key and controller bindings, by their effective path.
        private static List<GameBinding> GameBindings()
        {
            // Any exception keeps whatever was collected up to that point, which can be an empty
            // list.
            List<GameBinding> list = new List<GameBinding>();
            try
            {
                // The player's input map and the controller handler's, each taken once.
                List<InputActionAsset> assets = new List<InputActionAsset>();
                PlayerMainController player = Managers.GetManager<PlayersManager>()?.GetActivePlayerController();
                PlayerInputDispatcher inputs = player != null ? player.GetComponent<PlayerInputDispatcher>() : null;
                if (inputs != null && inputs.inputMap != null) assets.Add(inputs.inputMap);
                WindowsGamepadHandler pad = InputHold.SafeManager<WindowsGamepadHandler>();
                // The Contains check stops the same asset from being scanned twice when both
                // sources point to it.
                if (pad != null && pad.InputMap != null && !assets.Contains(pad.InputMap)) assets.Add(pad.InputMap);
                foreach (InputActionAsset asset in assets)
                    foreach (InputActionMap map in asset.actionMaps)
                        foreach (InputAction action in map.actions)
                            foreach (InputBinding binding in action.bindings)
                                if (!binding.isComposite)
                                    list.Add(new GameBinding { Map = map.name, Action = action.name, Path = binding.effectivePath ?? "" });
            }
            catch (Exception) { }
            return list;
        }

        public bool Busy { get { return spawner.Busy; } }
        public string KeyLabel { get { return KeyCheck.Label(key.Value, false); } }
        public string PadLabel(bool playStation) { return Chord.Label(padKey.Value, playStation); }
        public bool ChordHeld() { return chord.Held(); }
        public float TextSize { get { return textSize.Value; } }
        public int LastAmount
        {
            // Clamping on read and on write keeps a stored value outside SpawnPlan's range from
            // reaching the panel.
            get { return SpawnPlan.Clamp(lastAmount.Value); }
            set { lastAmount.Value = SpawnPlan.Clamp(value); }
        }
        public string GameBuild { get { return TestedBuild; } }

        // The items spawned, newest first.
        public IList<string> Recent
        {
            get
            {
                List<string> ids = new List<string>();
                // Trims each id and drops empty entries and repeats, keeping first occurrences.
                // For example, " A,,B,A" gives [A, B]. A new list is built on every read.
                foreach (string id in (recent.Value ?? "").Split(','))
                    if (id.Trim().Length > 0 && !ids.Contains(id.Trim()))
                        ids.Add(id.Trim());
                return ids;
            }
        }

        public string LastId
        {
            get
            {
                IList<string> ids = Recent;
                // null when nothing has been spawned yet.
                return ids.Count > 0 ? ids[0] : null;
            }
        }

        private void Remember(string id)
        {
            // The cast relies on Recent building a List<string>. With "A,B,C", Remember("B")
            // stores "B,A,C"; a 25th id drops the oldest.
            List<string> ids = (List<string>)Recent;
            ids.Remove(id);
            ids.Insert(0, id);
            if (ids.Count > RecentMax) ids.RemoveRange(RecentMax, ids.Count - RecentMax);
            recent.Value = string.Join(",", ids.ToArray());
        }

        void IPanelHost.Spawn(ItemEntry item, Inventory backpack, int amount, bool fill)
        {
            // ItemEntry holds Group as object, so it is cast back here. A null item, a missing
            // backpack or a running spawn returns without a message.
            Group group = item?.Group as Group;
            if (group == null || backpack == null || spawner.Busy) return;
            string blocked = Spawner.Blocked();
            if (blocked != null)
            {
                panel.Say(L.T(blocked, KeyLabel), true);
                return;
            }
            SpawnPlan plan = new SpawnPlan(amount, fill);
            // The callback runs when the coroutine ends. The id is remembered only if at least one
            // item was added, and the result goes to the panel if it is still open, otherwise to a
            // notice.
            StartCoroutine(spawner.Run(group, backpack, plan, done =>
            {
                if (done.Added > 0) Remember(item.Id);
                if (panel.Open)
                {
                    panel.Result(done, item);
                }
                else
                {
                    Notice(L.T(done.ResultId(), done.Added, item.Name, done.DidNotFit), 5f, done.Full || done.Failed);
                }
            }));
        }

        void IPanelHost.SpawnSet(List<ItemEntry> items, Inventory backpack)
        {
            if (items == null || items.Count == 0 || backpack == null || spawner.Busy) return;
            string blocked = Spawner.Blocked();
            if (blocked != null)
            {
                panel.Say(L.T(blocked, KeyLabel), true);
                return;
            }
            List<Group> groups = new List<Group>();
            foreach (ItemEntry item in items)
                if (item?.Group is Group group) groups.Add(group);
            if (groups.Count == 0) return;
            // One item for each group, with no fill. Spawner asks groupAt for index plan.Added +
            // i, so piece k is groups[k]. Sets are not added to Recent.
            SpawnPlan plan = new SpawnPlan(groups.Count, false);
            StartCoroutine(spawner.Run(k => groups[k], "one of each (" + groups.Count + " decorations)", backpack, plan, done =>
            {
                if (panel.Open)
                {
                    panel.SetResult(done);
                }
                else
                {
                    Notice(L.T(done.SetResultId(), done.Added, done.DidNotFit), 5f, done.Full || done.Failed);
                }
            }));
        }

        private void Notice(string text, float seconds, bool bad)
        {
            message = text;
            messageBad = bad;
            // realtimeSinceStartup ignores Time.timeScale, so a notice still expires while the
            // game is paused.
            messageUntil = Time.realtimeSinceStartup + seconds;
        }

        // The scale the notice style was built for; the style is rebuilt when it changes.
        private float noticeFor = -1f;

        private void OnGUI()
        {
            panel.OnGUI();
            // The panel always draws first. The notice is drawn only when the panel is closed and
            // an unexpired message exists.
            if (panel.Open || string.IsNullOrEmpty(message) || Time.realtimeSinceStartup > messageUntil) return;
            Theme th = panel.Theme;
            th.Build(textSize.Value);
            if (!Mathf.Approximately(noticeFor, th.S))
            {
                noticeFor = th.S;
                noticeStyle = new GUIStyle(th.Text) { wordWrap = true };
            }
            // Width is 560 scaled pixels, or less on narrow screens. With Px(n) = n on a 1920-wide
            // screen: min(1888, 560) = 560, so text width is 498.
            float width = Mathf.Min(Screen.width - th.Px(32), th.Px(560));
            float textW = width - th.Px(62);
            // Height is at least Px(48); otherwise it is the wrapped text height plus Px(24) of
            // padding.
            float height = Mathf.Max(th.Px(48), noticeStyle.CalcHeight(new GUIContent(message), textW) + th.Px(24));
            // Centered horizontally with its top at 20% of the screen height; rounding keeps the
            // edges on whole pixels.
            Rect box = new Rect(Mathf.Round((Screen.width - width) / 2f), Mathf.Round(Screen.height * 0.20f), width, height);
            th.Plate(box, Theme.Panel, th.Px(8));
            // Bad notices get the Bad colour and a thicker outline.
            th.Outline(box, messageBad ? Theme.Bad : Theme.Line, Mathf.Max(1, th.Px(messageBad ? 2 : 1)), th.Px(8));
            Texture2D mark = th.Mark;
            // The mark texture is drawn only on Repaint events and is vertically centred in the
            // box.
            if (mark != null && Event.current.type == EventType.Repaint)
                GUI.DrawTexture(new Rect(box.x + th.Px(14), box.y + (height - th.Px(28)) / 2f, th.Px(28), th.Px(28)), mark, ScaleMode.ScaleToFit);
            GUI.Label(new Rect(box.x + th.Px(52), box.y + th.Px(12), textW, height - th.Px(24)), message, noticeStyle);
        }

        /// <summary>
        /// Created in OnGUI and rebuilt whenever the theme's scale changes.
        /// </summary>
        private GUIStyle noticeStyle;
    }
}
