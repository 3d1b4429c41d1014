using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BepInEx.Logging;
using SpaceCraft;
using UnityEngine;

namespace CalviRio.PlanetCrafterSpawn
{
    /// <summary>What the panel asks of the plug-in that hosts it: its settings, the controller chord and the
    /// spawns themselves.</summary>
    internal interface IPanelHost
    {
        bool Busy { get; }
        string KeyLabel { get; }
        string PadLabel(bool playStation);
        bool ChordHeld();
        float TextSize { get; }
        int LastAmount { get; set; }
        string LastId { get; }
        string GameBuild { get; }
        IList<string> Recent { get; }
        void Spawn(ItemEntry item, Inventory backpack, int amount, bool fill);
        void SpawnSet(List<ItemEntry> items, Inventory backpack);
    }

    /// <summary>The spawn panel: a search box, a grid of things, an amount and a button. One of these
    /// for the whole flow, so opening it while it is open changes nothing.</summary>
    internal sealed class Panel
    {
        public bool Open { get; private set; }
        public Rect Drawn { get; private set; }
        public bool MeasureFit { get; set; }
        public Info SelectedInfo { get; private set; }

        private PlayerMainController player;
        private Inventory backpack;
        private List<ItemEntry> all = new List<ItemEntry>();
        private List<ItemEntry> shown = new List<ItemEntry>();
        private string query = "";
        private string shownFor;
        /// <summary>
        /// -1 and a null shownFor differ from any real tab and search, so the first Refresh always
        /// builds the list.
        /// </summary>
        private int shownTab = -1;

        // Categories: the whole catalogue, things that decorate the base, blueprint-only, and picks.
        public const int TabAll = 0, TabDeco = 1, TabBlue = 2, TabRecent = 3, Tabs = 4;
        private int tab;
        private HashSet<string> owned = new HashSet<string>(StringComparer.Ordinal);
        private List<ItemEntry> missing = new List<ItemEntry>();
        /// <summary>
        /// This starts stale, so the decoration tab counts the backpack the first time it is shown.
        /// </summary>
        private bool ownedStale = true;
        private int sel;
        private int top;
        private int cols = 1;
        private int visRows = 1;
        private string status;
        private bool statusBad;
        private bool focusSearch;
        private bool switchFocus;
        private bool ignoreTabs;
        private bool help;
        private bool client;

        // Lines that do not fit where they are drawn, gathered while MeasureFit is on.
        public readonly HashSet<string> Overflow = new HashSet<string>(StringComparer.Ordinal);
        /// <summary>Where a text was cut to fit, gathered the same way, so the log says so rather
        /// than quietly clipping it.</summary>
        public readonly HashSet<string> Truncated = new HashSet<string>(StringComparer.Ordinal);
        // Each cell name as fitted, and whether it needed the tight style; cleared whenever the
        // cell width changes.
        private readonly Dictionary<string, KeyValuePair<string, bool>> fitted =
            new Dictionary<string, KeyValuePair<string, bool>>();
        /// <summary>
        /// -1 matches no real width or scale, so the first use fills the cache and builds the
        /// styles.
        /// </summary>
        private float fittedFor = -1f;
        // What a wrapped block of text measures, per style and size: asked for every frame, and
        // building the string each time is needless work.
        private readonly Dictionary<string, float> tall = new Dictionary<string, float>();

        private float helpScroll;
        private float helpOver;

        // The amount's digits: a centred field of its own, beside the button that takes them.
        private const string SearchName = "pritavia-spawn-search";
        private const string AmountName = "pritavia-spawn-amount";
        private string amountText = "1";
        private GUIStyle amountStyle;
        private GUIStyle helpStyle;
        private GUIStyle emptyStyle;

        private float stylesFor = -1f;

        private const int InfoLines = 4;

        private readonly IPanelHost host;
        private readonly ManualLogSource log;
        private readonly PadInput input = new PadInput();
        private readonly InputHold hold;

        public readonly Theme Theme = new Theme();

        public Panel(IPanelHost host, ManualLogSource log)
        {
            this.host = host;
            this.log = log;
            hold = new InputHold(log);
        }

        public bool PlayStation => input.PlayStation;

        private static readonly string[] TabIds = { "tab.all", "tab.deco", "tab.blue", "tab.recent" };
        /// <summary>The blueprints tab takes the game's own word for blueprints, in the language the
        /// game is showing, and looks it up again whenever that language changes.</summary>
        private static string blueLabel;
        private static string blueFor;

        private static string TabLabel(int i)
        {
            if (i == TabBlue)
            {
                string now = L.Current;
                // The label is looked up again only when the game's language changes, not every
                // frame.
                if (blueLabel == null || blueFor != now)
                {
                    blueLabel = GameLabel("BLUEPRINTS", L.T("tab.blue"));
                    blueFor = now;
                }
                return blueLabel;
            }
            return L.T(TabIds[i]);
        }

        /// <summary>The game's own label for a key, in the language it is showing, or the English
        /// fallback when the game has no such label or cannot be asked.</summary>
        private static string GameLabel(string key, string english)
        {
            string label = null;
            // Any exception from the game's lookup falls back to English, just like an empty
            // answer does.
            try { label = Localization.GetLocalizedString(key); } catch (Exception) { }
            return string.IsNullOrEmpty(label) ? english : label;
        }

        /// <summary>The one thing shown at the moment, or null with nothing to spawn.</summary>
        public ItemEntry Selected => sel >= 0 && sel < shown.Count ? shown[sel] : null;
        public string Query => query;

        /// <summary>The tab chosen; see the TabXxx constants.</summary>
        public int Tab => tab;

        public int ShownCount => shown.Count;
        public string Status => status;
        public bool StatusBad => statusBad;
        public int MissingCount => missing.Count;
        public IList<ItemEntry> Shown => shown;

        /// <summary>Opens the panel for this player and backpack, over the screen. Returns false and
        /// opens nothing when there is nothing to spawn at all or the player's input cannot be held.</summary>
        public bool Show(PlayerMainController who, Inventory inventory, bool viaPad)
        {
            // Already open means nothing is reset: the search, tab and selection stay as they are.
            if (Open) { return true; }

            all = Catalog.Items(log);
            // This returns before the hold starts, so a failed open leaves nothing to release.
            if (all.Count == 0) { status = null; return false; }
            // Only `all` has changed if the hold cannot begin; the panel stays closed.
            if (!hold.Begin(who)) { return false; }

            player = who;
            backpack = inventory;
            client = Spawner.IsClient;
            Open = true;
            query = "";
            shownFor = null;
            tab = TabAll;
            help = false;
            status = null;
            amountText = SpawnPlan.Clamp(host.LastAmount)
                .ToString(CultureInfo.InvariantCulture);
            // The search box takes the keyboard so typing a name starts here.
            focusSearch = true;
            // The chord that opened this is still held on a pad, so its tab action does nothing
            // until it lets go: it is what opened the panel, not one more tab along.
            ignoreTabs = viaPad;
            // The press that opened the panel is the input touched last, so this frame is read once
            // for the hints to follow it; its command is dropped.
            input.Read(true);
            ownedStale = true;
            Refresh();
            // A reopened panel selects the last thing spawned, if it is still listed, and
            // otherwise the first entry.
            int at = host.LastId == null ? -1 : shown.FindIndex(e => e.Id == host.LastId);
            sel = at >= 0 ? at : 0;
            Visible();
            log.LogInfo("Panel opened (" + all.Count + " items" + (client ? ", co-op client" : "") + ").");
            return true;
        }

        public void Hide(string why)
        {
            if (!Open) { return; }
            // Open is cleared before the hold ends, so a second Hide from inside End returns at
            // once.
            Open = false;
            hold.End(why);
            // Releases the keyboard so the closed search box does not keep swallowing keys.
            GUIUtility.keyboardControl = 0;
            log.LogInfo("Panel closed (" + why + ").");
        }

        public void Result(SpawnPlan plan, ItemEntry item)
        {
            string id = plan.ResultId();
            status = L.T(id, plan.Added, item.Name, plan.DidNotFit);
            // Only an added or filled result counts as good; every other outcome shows in the bad
            // style.
            statusBad = id != "result.added" && id != "result.filled";
            // What the backpack holds has changed either way, so maybe something else now fits.
            ownedStale = true;
        }

        public void SetResult(SpawnPlan plan)
        {
            string id = plan.SetResultId();
            status = L.T(id, plan.Added, plan.DidNotFit);
            statusBad = id != "set.added";
            ownedStale = true;
        }

        public void Say(string text, bool bad)
        {
            status = text;
            statusBad = bad;
        }

        /// <summary>Makes the named thing the one showing, back on the full list with no search.
        /// Returns false when the panel is closed or the thing is not in the catalogue.</summary>
        public bool SelectId(string id)
        {
            if (!Open || id == null) { return false; }
            query = "";
            tab = TabAll;
            help = false;
            Refresh();
            int at = shown.FindIndex(e => e.Id == id);
            if (at < 0) { return false; }
            sel = at;
            Visible();
            return true;
        }

        public void ShowHelp(bool on)
        {
            help = on;
            helpScroll = 0f;
        }

        /// <summary>One frame of input and of drawing, called from the host's OnGUI.</summary>
        public void Update(bool toggle)
        {
            // The open key closes the panel before anything else is read, even while the search
            // box has the keyboard.
            if (toggle) { Hide("the open key"); return; }

            string lost = hold.Check();
            if (lost != null) { Hide(lost); return; }
            // A destroyed Unity object is not null to C# but tests false through Unity's bool
            // operator, so both checks are needed.
            if (player == null || !player)
            {
                Hide("the player is gone");
                return;
            }
            if (ignoreTabs && !host.ChordHeld()) { ignoreTabs = false; }

            // Picks up a changed search or a stale count of what the backpack holds.
            Refresh();

            // Any focused control counts as typing, the amount box as well as the search box.
            bool typing = GUIUtility.keyboardControl != 0;
            Cmd cmd = input.Read(typing, true);
            if (ignoreTabs && (cmd == Cmd.TabLeft || cmd == Cmd.TabRight)) { cmd = Cmd.None; }
            // While the Help page is taller than its area, movement commands scroll it and return
            // here, so they neither close Help nor move the hidden selection. A line step is 40 px
            // and a page step 200 px, before scaling.
            if (help && helpOver > 0f
                && (cmd == Cmd.Up || cmd == Cmd.Down || cmd == Cmd.PageUp || cmd == Cmd.PageDown))
            {
                float step = Theme.Px(cmd == Cmd.Up || cmd == Cmd.Down ? 40 : 200);
                helpScroll = Mathf.Clamp(helpScroll
                    + (cmd == Cmd.Up || cmd == Cmd.PageUp ? -step : step), 0f, helpOver);
                return;
            }
            // Back closes the Help page first, and anything else steps out of Help before
            // it acts.
            if (help && cmd != Cmd.None && cmd != Cmd.Back) { help = false; }
            switch (cmd)
            {
                case Cmd.Left:     Move(-1); break;
                case Cmd.Right:    Move(1); break;
                case Cmd.Up:       Move(-cols); break;
                case Cmd.Down:     Move(cols); break;
                // A page moves one row fewer than the visible rows, so the row at the edge stays
                // in view. With 4 columns and 5 visible rows that is 16 entries; with a single
                // visible row it still moves one row.
                case Cmd.PageUp:   Move(-cols * Math.Max(1, visRows - 1)); break;
                case Cmd.PageDown: Move(cols * Math.Max(1, visRows - 1)); break;
                case Cmd.Home:     sel = 0; Visible(); break;
                case Cmd.End:      sel = Math.Max(0, shown.Count - 1); Visible(); break;
                // Tabs is added before the modulo because C#'s % keeps the sign of a negative left
                // side. This way TabAll steps left to TabRecent instead of to -1.
                case Cmd.TabLeft:  SetTab((tab + Tabs - 1) % Tabs); break;
                case Cmd.TabRight: SetTab((tab + 1) % Tabs); break;
                case Cmd.Next:
                case Cmd.Prev:
                    // Swaps the keyboard focus between the search box and the amount.
                    switchFocus = true;
                    break;
                case Cmd.Activate: Add(null, false); break;
                case Cmd.Ten:      Add(10, false); break;
                case Cmd.Fill:
                    // Everything this window has room for, in one go, is what the sets tab is for;
                    // elsewhere it tops up to a full stack, as the backpack panel does.
                    if (tab == TabDeco) { AddSet(); }
                    else { Add(null, true); }
                    break;
                case Cmd.Back:
                    if (help) { help = false; }
                    else if (query.Length > 0 && !input.UsingPad) { query = ""; focusSearch = true; }
                    else Hide("Esc / B");
                    break;
            }
        }

        /// <summary>By one step in the grid, clamped; swallowed when there is nothing to show.</summary>
        private void Move(int by)
        {
            if (shown.Count == 0) { return; }
            // The selection clamps at both ends of the list instead of wrapping around.
            sel = Mathf.Clamp(sel + by, 0, shown.Count - 1);
            Visible();
        }

        /// <summary>The category shown, keeping the selected thing where the new tab has it.</summary>
        private void SetTab(int t)
        {
            // The id is read before the tab changes, because Selected indexes the old list.
            string keep = Selected?.Id;
            tab = t;
            Refresh();
            int at = keep == null ? -1 : shown.FindIndex(e => e.Id == keep);
            sel = at >= 0 ? at : 0;
            Visible();
        }

        /// <summary>Keeps the selected row inside the grid as the selection moves.</summary>
        private void Visible()
        {
            // This keeps the division below from being by zero.
            if (cols < 1) { cols = 1; }
            // The top row moves only as far as it must: up to the selected row, or down until that
            // row is the last visible one. With 3 visible rows and the selection on row 5, top
            // becomes 3.
            int row = sel / cols;
            if (row < top) { top = row; }
            if (row >= top + visRows) { top = row - visRows + 1; }
            if (top < 0) { top = 0; }
        }

        /// <summary>Rebuilds the list on show when the search box or the tab changes it. On the sets
        /// tab it first recounts what the backpack holds, when that is stale and nothing is
        /// being spawned.</summary>
        private void Refresh()
        {
            bool recount = false;
            // No recount while a spawn is running. ownedStale stays true, so the first frame after
            // the spawn recounts.
            if (tab == TabDeco && ownedStale && !host.Busy)
            {
                owned = Catalog.Owned(all);
                ownedStale = false;
                recount = true;
            }
            // The list is rebuilt only when the search, the tab or the owned count changed; every
            // other frame leaves it and the selection alone.
            if (query == shownFor && tab == shownTab && !recount) { return; }
            bool typed = query != shownFor;
            shownFor = query;
            shownTab = tab;
            // What the tab chose, before the search treats it like any other list: a pick by name
            // that is no longer in the catalogue is no longer in the tab either.
            if (tab == TabRecent)
            {
                List<ItemEntry> picks = new List<ItemEntry>();
                foreach (string id in host.Recent)
                {
                    ItemEntry e = Catalog.Find(all, id);
                    if (e != null) { picks.Add(e); }
                }
                // With no search the picks keep their own order.
                shown = query.Trim().Length == 0 ? picks : Search.Filter(picks, query);
            }
            else if (tab == TabDeco) { shown = Search.Filter(Decor.Only(all), query); }
            else if (tab == TabBlue) { shown = Search.Filter(Decor.Chips(all), query); }
            else { shown = Search.Filter(all, query); }
            missing = tab == TabDeco
                ? Decor.Missing(shown, owned) : new List<ItemEntry>();
            // Only a changed search sends the selection back to the start. A tab change places it
            // afterwards in SetTab.
            if (typed) { sel = 0; top = 0; }
            // On an empty list sel becomes 0, which Selected turns into null because 0 is not
            // below a count of 0.
            if (sel >= shown.Count) { sel = Math.Max(0, shown.Count - 1); }
        }

        /// <summary>Adds whatever of the listed set the backpack does not already hold, once.</summary>
        private void AddSet()
        {
            // Help open means the list is not on screen. A Fill key reaches this point with help
            // already cleared by Update.
            if (tab != TabDeco || help) { return; }
            if (host.Busy) { Say(L.T("spawn.busy"), true); return; }
            // The click is a fresh look, so no spare doubles a piece a frame late and reports a
            // set it leaves short.
            owned = Catalog.Owned(all);
            ownedStale = false;
            missing = Decor.Missing(shown, owned);
            if (missing.Count == 0) { Say(L.T("set.none"), false); return; }
            Say(L.T("set.adding", missing.Count), false);
            // The host gets its own copy, so the panel replacing its missing list on a later
            // refresh leaves the list being spawned as it was.
            host.SpawnSet(new List<ItemEntry>(missing), backpack);
        }

        /// <summary>Adds the selected thing, a typed amount, or enough to top a stack up. Only says
        /// so while something is already coming out, so a held key cannot queue more behind the pause.</summary>
        private void Add(int? amount, bool fill)
        {
            ItemEntry e = Selected;
            if (e == null || help) { return; }
            if (host.Busy) { Say(L.T("spawn.busy"), true); return; }

            int n = amount ?? ParseAmount();
            // Only an amount from the box is remembered for the next opening. The one, ten and
            // fill buttons leave it as it was.
            if (amount == null && !fill) { host.LastAmount = n; }
            Say(L.T("spawn.adding", e.Name), false);
            host.Spawn(e, backpack, n, fill);
        }

        /// <summary>Reads the amount box: digits only, clamped to what one spawn allows.</summary>
        private int ParseAmount()
        {
            // NumberStyles.None accepts digits only, with no sign, spaces or separators. A failed
            // parse, an empty box included, leaves n at 0 for Clamp to decide.
            int.TryParse(amountText, NumberStyles.None, CultureInfo.InvariantCulture, out int n);
            n = SpawnPlan.Clamp(n);
            // The box is rewritten with the clamped value, so it shows what was actually spawned.
            amountText = n.ToString(CultureInfo.InvariantCulture);
            return n;
        }

        /// <summary>Draws the whole panel, at a GUI depth that keeps it on top.</summary>
        public void OnGUI()
        {
            if (!Open) { return; }

            Theme t = Theme;
            t.Build(host.TextSize);

            // Styles are rebuilt only when the scale changes. Approximately is used because the
            // scale is a float.
            if (!Mathf.Approximately(stylesFor, t.S))
            {
                stylesFor = t.S;
                amountStyle = new GUIStyle(t.Field) { padding = new RectOffset(t.Px(6), t.Px(6), 0, 0),
                    alignment = TextAnchor.MiddleCenter };
                amountStyle.normal.background = amountStyle.hover.background =
                    amountStyle.focused.background = amountStyle.active.background =
                        t.Solid(Theme.Raised);
                helpStyle = new GUIStyle(t.Small) { wordWrap = true };
                emptyStyle = new GUIStyle(t.Small) { wordWrap = true, alignment = TextAnchor.MiddleCenter };
            }
            // In IMGUI a lower depth draws on top, so this puts the panel above other OnGUI
            // drawing.
            GUI.depth = -1000;

            Event e = Event.current;
            float pad = t.Px(16);
            // The panel keeps at least a 16 px margin at each side and 24 px above and below, and
            // never grows past 660 by 780, all scaled.
            float w = Mathf.Min(Screen.width - t.Px(32), t.Px(660));
            float h = Mathf.Min(Screen.height - t.Px(48), t.Px(780));
            // Rounding puts the panel on whole pixels so its edges and text stay sharp.
            Rect r = new Rect(Mathf.Round((Screen.width - w) / 2f), Mathf.Round((Screen.height - h) / 2f), w, h);
            Drawn = r;
            t.Plate(r, Theme.Panel, t.Px(10));
            t.Outline(r, Theme.Line, Mathf.Max(1, t.Px(1)), t.Px(10));
            bool over = r.Contains(e.mousePosition);

            float x0 = r.x + pad, y = r.y + pad, cw = r.width - pad * 2;

            // Heading, and the two things that do not need a keyboard to reach.
            Texture2D mark = t.Mark;
            float mSize = t.Px(30);
            // DrawTexture only draws during Repaint; calling it in other events would do nothing.
            if (mark != null && e.type == EventType.Repaint)
            {
                GUI.DrawTexture(new Rect(x0, y + t.Px(2), mSize, mSize), mark, ScaleMode.ScaleToFit);
            }
            Rect head = new Rect(x0 + mSize + t.Px(10), y, cw - mSize - t.Px(90), t.Px(24));
            Rect subR = new Rect(x0 + mSize + t.Px(10), y + t.Px(24), cw - mSize - t.Px(90), t.Px(18));
            string sub = L.T(client ? "sub.client" : "sub.solo");
            GUI.Label(head, L.T("title"), t.Title);
            GUI.Label(subR, sub, t.Sub);
            Fits("title", t.Title, L.T("title"), head);
            Fits("sub", t.Sub, sub, subR);
            // The co-op subtitle is measured even in solo play, so a report covers both captions.
            Fits("sub.client", t.Sub, L.T("sub.client"), subR);
            float ico = t.Px(30);
            Rect closeRect = new Rect(r.xMax - pad - ico, y, ico, ico);
            Rect helpRect = new Rect(closeRect.x - ico - t.Px(6), y, ico, ico);
            if (IconButton(helpRect, Icon.Help, help)) { help = !help; }
            // This returns right after closing, so nothing more of the panel is drawn or handled
            // in this event.
            if (IconButton(closeRect, Icon.Close, false)) { Hide("the close button"); return; }
            y += t.Px(48);

            Rect searchRect = new Rect(x0, y, cw, t.Field.fixedHeight);
            GUI.SetNextControlName(SearchName);
            // The search box holds at most 60 characters.
            string typed = GUI.TextField(searchRect, query, 60, t.Field);
            if (typed != query) { query = typed; help = false; }
            t.DrawIcon(new Rect(searchRect.x + t.Px(9), searchRect.y + (searchRect.height - t.Px(16)) / 2f,
                t.Px(16), t.Px(16)), Icon.Search, Theme.Muted);
            if (query.Length == 0 && e.type == EventType.Repaint)
            {
                GUI.Label(searchRect, L.T("search.placeholder"), t.Placeholder);
            }
            Fits("placeholder", t.Placeholder, L.T("search.placeholder"),
                new Rect(searchRect.x, searchRect.y, searchRect.width
                    - t.Placeholder.padding.left - t.Placeholder.padding.right, searchRect.height));
            if (GUI.GetNameOfFocusedControl() == SearchName)
            {
                t.Outline(searchRect, Theme.Blue, Mathf.Max(1, t.Px(2)), t.Px(4));
            }
            y += searchRect.height + t.Px(10);

            // Tabs across the top of the list, the backpack blueprints window's own row: every item,
            // the things that decorate the base, and the blueprint-only chips. Tab moves between
            // them (TabLeft/TabRight in Read), and the right edge carries what the current one has.
            float tx = x0;
            for (int i = 0; i < Tabs; i++)
            {
                string lab = TabLabel(i);
                GUIStyle ts = i == tab ? t.TabOn : t.Tab;
                float tw = ts.CalcSize(new GUIContent(lab)).x + t.Px(4);
                Rect tr = new Rect(tx, y, tw, t.TabH);
                // Clicking the tab already shown does nothing, so the selection does not jump.
                if (GUI.Button(tr, lab, ts) && i != tab) { SetTab(i); }
                tx += tw + t.Px(4);
            }
            string counted = L.N("count", shown.Count);
            float cwd = t.Small.CalcSize(new GUIContent(counted)).x;
            GUI.Label(new Rect(r.xMax - pad - cwd, y + (t.TabH - t.Small.lineHeight) / 2f, cwd + 2, t.TabH),
                counted, t.Small);
            // The tabs are checked against the count at 999, so they end before that number does,
            // whatever the sizes are right now.
            if (MeasureFit && e.type == EventType.Repaint
                && tx + t.Px(8) > r.xMax - pad - t.Small.CalcSize(new GUIContent(L.N("count", 999))).x)
            {
                Overflow.Add(L.Current + " tabs + count: " + TabLabel(TabAll) + " | " + TabLabel(TabDeco)
                    + " | " + TabLabel(TabBlue) + " | " + TabLabel(TabRecent) + " | " + L.N("count", 999));
            }
            y += t.TabH + t.Px(8);

            // The sets row: only the things the backpack has no run of yet, kept whole, and only on
            // the decoration tab where those pieces are listed. The note to its left gives the
            // button room that wraps rather than running past the panel edge.
            if (tab == TabDeco && !help)
            {
                string setLabel = L.T("set.button", missing.Count);
                // The button is sized for a count of 999, so it does not change width as pieces
                // are added.
                float setW = Mathf.Max(t.Px(120), t.Primary.CalcSize(
                    new GUIContent(L.T("set.button", 999))).x + t.Px(8));
                float noteW = cw - setW - t.Px(12);
                string setNote = L.T("set.note");
                float noteH = Mathf.Max(t.ButtonH, LinesTall(helpStyle, 2));
                Rect note = new Rect(x0, y + (noteH - LinesTall(helpStyle, 2)) / 2f,
                    noteW, LinesTall(helpStyle, 2));
                GUI.Label(note, setNote, helpStyle);
                Fits("set.note", helpStyle, setNote, note, true);
                bool was = GUI.enabled;
                // The button is disabled while spawning or when nothing is missing, and the
                // previous enabled state is restored right after.
                GUI.enabled = !host.Busy && missing.Count > 0;
                if (GUI.Button(new Rect(r.xMax - pad - setW, y + (noteH - t.ButtonH) / 2f,
                    setW, t.ButtonH), setLabel, t.Primary)) { AddSet(); }
                GUI.enabled = was;
                y += noteH + t.Px(8);
            }

            // The bottom of the panel takes the status above its prompts and holds the detail panel
            // clear of both; the grid fills what is left between them.
            float prompts = t.Px(22);
            // The bottom is laid out upward: prompts, then status, then detail; the grid takes
            // whatever height is left above.
            float statusH = LinesTall(t.Status, 2) + t.Px(2);
            float detail = DetailHeight();
            float panelBottom = r.yMax - pad - prompts;
            float statusTop = panelBottom - statusH - t.Px(4);
            float detailTop = statusTop - detail - t.Px(6);

            Rect grid = new Rect(x0, y, cw, detailTop - t.Px(8) - y);
            if (help)
            {
                // Help covers both the grid and the detail area.
                DrawHelp(new Rect(x0, y, cw, detailTop + detail - y), e);
            }
            else
            {
                DrawGrid(grid, e);
                DrawDetail(new Rect(x0, detailTop, cw, detail), e);
            }
            Rect statusRect = new Rect(x0, statusTop, cw, statusH);
            // While spawning, the status uses the muted help style, whatever its result colour
            // would be.
            GUIStyle st = host.Busy ? helpStyle : (statusBad ? t.StatusBad : t.Status);
            if (!string.IsNullOrEmpty(status)) { GUI.Label(statusRect, status, st); }
            Fits("status", st, status, statusRect, true);
            DrawPrompts(new Rect(x0, panelBottom, cw, prompts));

            // Focus is set at the end of a repaint pass, after the named fields have been drawn in
            // this frame.
            if (focusSearch && e.type == EventType.Repaint)
            {
                GUI.FocusControl(SearchName);
                focusSearch = false;
            }
            // Next/Prev swap the keyboard focus between the search box and the amount.
            if (switchFocus && e.type == EventType.Repaint)
            {
                GUI.FocusControl(GUI.GetNameOfFocusedControl() == AmountName ? SearchName : AmountName);
                switchFocus = false;
            }
            // Nothing behind the panel counts as a click or a scroll while the pointer is on it.
            if (over && (e.type == EventType.MouseDown || e.type == EventType.MouseUp
                || e.type == EventType.ScrollWheel)) { e.Use(); }
        }

        private bool IconButton(Rect r, Icon icon, bool on)
        {
            Theme t = Theme;
            bool over = r.Contains(Event.current.mousePosition);
            t.Plate(r, on ? Theme.Surface : over ? Theme.Hover : Theme.Raised, t.Px(6));
            t.DrawIcon(new Rect(r.x + (r.width - t.Px(16)) / 2f, r.y + (r.height - t.Px(16)) / 2f,
                t.Px(16), t.Px(16)), icon, Theme.Ink);
            // An invisible button over the drawn plate takes the click; the plate and icon are
            // only looks.
            return GUI.Button(r, GUIContent.none, GUIStyle.none);
        }

        private void DrawGrid(Rect g, Event e)
        {
            Theme t = Theme;
            int was = cols;
            int wasRows = visRows;
            // The column count comes from the minimum cell width, and cells then stretch to fill
            // the row. A 500 px grid with 120 px cells gives 4 columns of 125 px.
            cols = Mathf.Max(1, Mathf.FloorToInt(g.width / t.CellW));
            visRows = Mathf.Max(1, Mathf.FloorToInt(g.height / t.CellH));
            // After a resize changes the grid shape, the top row is adjusted so the selection
            // stays visible.
            if (cols != was || visRows != wasRows) { Visible(); }
            float cellW = g.width / cols;
            // This is ceiling division: 10 entries in 4 columns make 3 rows.
            int rowsTotal = (shown.Count + cols - 1) / cols;
            // The top row is clamped so the last screen is full. With 3 rows and 2 visible, top is
            // at most 1; with fewer rows than fit, it is 0.
            top = Mathf.Clamp(top, 0, Mathf.Max(0, rowsTotal - visRows));

            if (shown.Count == 0)
            {
                // An empty picks tab asks to be used rather than telling the player nothing matched;
                // every other window is still a search with nothing in it.
                string msg = tab == TabRecent && query.Trim().Length == 0
                    ? L.T("empty.recent") : L.T("empty.search", query.Trim());
                Rect none = new Rect(g.x + t.Px(24), g.y, g.width - t.Px(48), g.height);
                GUI.Label(none, msg, emptyStyle);
                Fits("empty", emptyStyle, msg, none, true);
                return;
            }
            if (e.type == EventType.ScrollWheel && g.Contains(e.mousePosition))
            {
                // Each wheel notch scrolls exactly one row, whatever the size of the delta.
                top = Mathf.Clamp(top + (e.delta.y > 0f ? 1 : -1), 0, Mathf.Max(0, rowsTotal - visRows));
                e.Use();
            }

            float gap = t.Px(6);
            for (int row = top; row < Math.Min(rowsTotal, top + visRows); row++)
            {
                for (int c = 0; c < cols; c++)
                {
                    int i = row * cols + c;
                    if (i >= shown.Count) { break; }
                    Rect cell = new Rect(g.x + c * cellW, g.y + (row - top) * t.CellH,
                        cellW - gap, t.CellH - gap);
                    bool hover = cell.Contains(e.mousePosition);
                    bool current = i == sel;
                    t.Plate(cell, current ? Theme.Selected : hover ? Theme.Hover : Theme.Surface, t.Px(6));
                    if (current) { t.Outline(cell, Theme.Blue, Mathf.Max(1, t.Px(2)), t.Px(6)); }

                    ItemEntry en = shown[i];
                    float iSize = t.IconSize;
                    Theme.DrawSprite(new Rect(cell.x + (cell.width - iSize) / 2f, cell.y + t.Px(6), iSize, iSize),
                        Catalog.Icon(en));
                    Rect name = new Rect(cell.x + t.Px(4), cell.y + t.Px(8) + iSize, cell.width - t.Px(8), cell.height - iSize - t.Px(10));
                    string cut = Fit(en.Name, name.width, name.height, out GUIStyle cutStyle);
                    GUI.Label(name, cut, cutStyle);

                    // A single click selects the cell and a double click also adds. Using the
                    // event keeps later cells and the panel's click guard from acting on it.
                    if (e.type == EventType.MouseDown && e.button == 0 && hover)
                    {
                        sel = i;
                        if (e.clickCount >= 2) { Add(null, false); }
                        e.Use();
                    }
                }
            }
            if (rowsTotal > visRows && e.type == EventType.Repaint)
            {
                Rect bar = new Rect(g.xMax - t.Px(3), g.y, t.Px(3), visRows * t.CellH - gap);
                t.Fill(bar, Theme.Line);
                // The thumb is the visible fraction of all rows, never shorter than 12 px.
                float th = bar.height * visRows / rowsTotal;
                t.Fill(new Rect(bar.x, bar.y + bar.height * top / rowsTotal, bar.width,
                    Mathf.Max(t.Px(12), th)), Theme.Muted);
            }
        }

        /// <summary>An item name may wrap, so the longest single word is the narrowest a card may
        /// be without that word being cut; words in scripts that can break anywhere do not count.</summary>
        private static float WidestWord(string name, GUIStyle st)
        {
            float width = 0f;
            // Only spaces separate words here, the same split that Hyphenate uses.
            foreach (string w in name.Split(' '))
            {
                if (w.Length > 0 && !BreaksAnywhere(w))
                {
                    width = Mathf.Max(width, st.CalcSize(new GUIContent(w)).x);
                }
            }
            return width;
        }

        /// <summary>Scripts with no spaces between their words wrap between any two characters,
        /// so their words never need a hyphen and never set how wide a card must be.</summary>
        private static bool BreaksAnywhere(string word)
        {
            foreach (char c in word)
            {
                if ((c >= '\u2E80' && c <= '\u9FFF') || (c >= '\uAC00' && c <= '\uD7AF')
                    || (c >= '\uF900' && c <= '\uFAFF') || (c >= '\uFF00' && c <= '\uFFEF')) { return true; }
            }
            return false;
        }

        /// <summary>The name with each word too wide for the width broken into pieces that fit, each
        /// piece but the last ending in a hyphen and a line break.</summary>
        private static string Hyphenate(string name, GUIStyle st, float width)
        {
            string[] words = name.Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                string rest = words[i];
                string whole = "";
                if (BreaksAnywhere(rest)) { continue; }
                // Words of six characters or fewer are never split. Each split keeps at least
                // three characters on each side, since the cut starts at Length - 3 and stops
                // shrinking at 3. A ten-letter word tries a seven-letter head plus a hyphen first
                // and shortens it until it fits or reaches three letters; the tail then has at
                // most six letters and is left alone.
                while (rest.Length > 6 && st.CalcSize(new GUIContent(rest)).x > width + 1)
                {
                    int cut = rest.Length - 3;
                    while (cut > 3 && st.CalcSize(new GUIContent(rest.Substring(0, cut) + "-")).x
                        > width + 1) { cut--; }
                    whole += rest.Substring(0, cut) + "-\n";
                    rest = rest.Substring(cut);
                }
                words[i] = whole + rest;
            }
            return string.Join(" ", words);
        }

        /// <summary>A name fitted to the cell: whole if it fits, else broken at its own words, else
        /// hyphenated, else cut with an ellipsis. What it came to is kept per name and width, so the
        /// same cell softens its text every frame rather than only on the one that ran out, and the
        /// style it was drawn with comes back through <paramref name="style"/>.</summary>
        private string Fit(string name, float width, float height, out GUIStyle style)
        {
            // The cache is keyed by name and is only good for one width, so any change in the cell
            // width empties it before anything is looked up.
            if (!Mathf.Approximately(fittedFor, width)) { fitted.Clear(); fittedFor = width; }
            if (fitted.TryGetValue(name, out KeyValuePair<string, bool> saved))
            {
                style = saved.Value ? Theme.CellTight : Theme.Cell;
                return saved.Key;
            }
            // The widest single word decides the size: wrapping puts whole words on their own
            // lines, so only a word the width cannot hold on its own is given up on.
            bool wrap = WidestWord(name, Theme.Cell) > width + 1;
            GUIStyle st = style = wrap ? Theme.CellTight : Theme.Cell;
            // A word too wide for the card gains hyphens before anything is cut away at all.
            string use = wrap ? Hyphenate(name, st, width) : name;
            if (wrap && MeasureFit)
            {
                // Whatever still does not fit what it was given, on its own words, is a name with
                // a whole word the card cannot hold.
                foreach (string w in use.Replace("\n", " ").Split(' '))
                {
                    if (w.Length > 0 && !BreaksAnywhere(w)
                        && st.CalcSize(new GUIContent(w)).x > width + 1)
                    { Overflow.Add(L.Current + " cell word: " + name); }
                }
            }
            string cut = use;
            if (st.CalcHeight(new GUIContent(use), width) > height + 1)
            {
                // Whatever will not fit the card's height is cut with an ellipsis, at a word if
                // one will do, rather than left to run past the card.
                string[] w = use.Split(' ');
                cut = "…";
                // The loop stops at i = 1, so at least one word stays before the ellipsis; when
                // even one word is too tall, the character cut below takes over.
                for (int i = w.Length - 1; i >= 1; i--)
                {
                    string shorter = string.Join(" ", w, 0, i) + "…";
                    if (st.CalcHeight(new GUIContent(shorter), width) <= height + 1) { cut = shorter; break; }
                }
                if (cut == "…")
                {
                    // A cut by characters is the last resort, and a bare ellipsis is what is left
                    // when not even one character fits.
                    for (int i = use.Length - 1; i >= 1; i--)
                    {
                        if (st.CalcHeight(new GUIContent(use.Substring(0, i) + "…"), width) <= height + 1)
                        { cut = use.Substring(0, i) + "…"; break; }
                    }
                }
            }
            // Every result is stored, including names that fit whole, so each later frame returns
            // it without measuring again.
            fitted[name] = new KeyValuePair<string, bool>(cut, wrap);
            return cut;
        }

        private void DrawHelp(Rect g, Event e)
        {
            Theme t = Theme;
            string[][] blocks =
            {
                new[] { "help.keysHead", L.T("help.keys", host.KeyLabel, host.PadLabel(PlayStation)) },
                new[] { "help.searchHead", L.T("help.search") },
                // The row the player is asked to read names its own window, so the pointer here
                // names it the way the game does, in the language it is in.
                new[] { "help.decoHead", L.T("help.deco",
                    GameLabel("Ui_clickbuildable", "Right Click to build")) },
                new[] { "help.blueHead", L.T("help.blue",
                    GameLabel(GameConfig.localizationGroupNameId + "ScreenUnlockables", "Screen - Blueprints")) },
                new[] { "help.infoHead", L.T("help.info") },
                new[] { "help.backpackHead", L.T("help.backpack") },
                new[] { "help.achievementsHead", L.T("help.achievements",
                    GameLabel("GameSettings_freeCraft", "Free build"),
                    GameLabel("GameSettings_unlockedEverything", "All unlocked")) },
                new[] { "help.coopHead", L.T("help.coop") },
            };
            // The help's last line carries the panel's version and the game's build.
            string version = L.T("help.version", "0.4.0", host.GameBuild);

            float wrapW = g.width - t.Px(8);
            float total = 0f;
            foreach (string[] b in blocks)
            {
                // This total must repeat the drawing loop below: an 18 px heading, the wrapped
                // body and a 10 px gap per block. Otherwise the scroll range is wrong.
                total += t.Px(18) + helpStyle.CalcHeight(new GUIContent(b[1]), wrapW) + t.Px(10);
            }
            total += helpStyle.CalcHeight(new GUIContent(version), wrapW);
            helpOver = Mathf.Max(0f, total - g.height);
            // The pages are scrolled by the wheel too, not only by Up/Down/Page.
            if (helpOver > 0f && e.type == EventType.ScrollWheel && g.Contains(e.mousePosition))
            {
                // The wheel scrolls by its delta times 12 px, and the result is clamped right
                // after.
                helpScroll += e.delta.y * t.Px(12);
                e.Use();
            }
            helpScroll = Mathf.Clamp(helpScroll, 0f, helpOver);

            // While measuring, a help page that has to scroll is noted, so a language whose help
            // runs long shows up in the report.
            if (MeasureFit && e.type == EventType.Repaint && helpOver > 0f)
            {
                Truncated.Add(L.Current + " help scrolls: " + Mathf.RoundToInt(total) + " px in "
                    + Mathf.RoundToInt(g.height));
            }
            // The group clips to the help area and moves the origin there, so drawing starts at
            // minus the scroll.
            GUI.BeginGroup(g);
            float yy = -helpScroll;
            foreach (string[] b in blocks)
            {
                string head = L.T(b[0]).ToUpperInvariant();
                GUI.Label(new Rect(0, yy, wrapW, t.Px(18)), head, t.Head);
                // Only the width matters for a heading, so it is measured at the origin.
                Fits("help head", t.Head, head, new Rect(0f, 0f, wrapW, t.Px(18)));
                yy += t.Px(18);
                float bh = helpStyle.CalcHeight(new GUIContent(b[1]), wrapW);
                GUI.Label(new Rect(0, yy, wrapW, bh), b[1], helpStyle);
                yy += bh + t.Px(10);
            }
            GUI.Label(new Rect(0, yy, wrapW, helpStyle.CalcHeight(new GUIContent(version), wrapW)),
                version, helpStyle);
            GUI.EndGroup();

            if (helpOver > 0f && e.type == EventType.Repaint)
            {
                Rect bar = new Rect(g.xMax - t.Px(3), g.y, t.Px(3), g.height);
                t.Fill(bar, Theme.Line);
                // The thumb is the visible share of the total height.
                float th = g.height * g.height / total;
                t.Fill(new Rect(bar.x, bar.y + helpScroll * bar.height / total,
                    bar.width, Mathf.Max(t.Px(12), th)), Theme.Muted);
            }
        }

        /// <summary>The detail panel's height at the current scale, sized for its longest part: the
        /// wrapped info lines, plus a row above for the edited amount and its buttons.</summary>
        private float DetailHeight()
        {
            Theme t = Theme;
            // This is 12 px top padding, the 44 px icon row, 6 px, the info lines, 8 px, the
            // button row, and 12 px bottom padding.
            return t.Px(12) + t.Px(44) + t.Px(6) + InfoHeight() + t.Px(8) + t.ButtonH + t.Px(12);
        }

        /// <summary>The info lines' height, the same for every entry so the panel does not change
        /// size between them; a fixed count, so one entry's longer words do not push the buttons.</summary>
        private float InfoHeight()
        {
            return LinesTall(helpStyle, InfoLines);
        }

        /// <summary>The height of n lines in this style, measured on Latin, Chinese and Korean glyphs
        /// since a line is as tall as its tallest glyph. Cached per font size and line count.</summary>
        private float LinesTall(GUIStyle st, int n)
        {
            // The key is the font size and the line count, so two styles with the same size share
            // one entry.
            string key = st.fontSize + "/" + n;
            if (tall.TryGetValue(key, out float cached)) { return cached; }
            // This local `all` is a measuring string, not the catalogue field.
            StringBuilder all = new StringBuilder("Ag漢한");
            for (int i = 1; i < n; i++) { all.Append("\nAg漢한"); }
            // Rounding up, the larger of the style's line height times n and the measured height
            // of mixed glyphs is used, so no script is clipped.
            cached = Mathf.Max(Mathf.Ceil(st.lineHeight) * n,
                Mathf.Ceil(st.CalcHeight(new GUIContent(all.ToString()), 10000f)));
            return tall[key] = cached;
        }

        /// <summary>The detail panel: the selected entry's icon, name and how many the backpack holds
        /// on the first rows, its description and stat line under them, then the editable amount with
        /// its add button and the one, ten and fill buttons.</summary>
        private void DrawDetail(Rect d, Event e)
        {
            Theme t = Theme;
            t.Plate(d, Theme.Surface, t.Px(8));
            float dpad = t.Px(12);
            ItemEntry item = Selected;
            if (item == null)
            {
                SelectedInfo = null;
                GUI.Label(new Rect(d.x + dpad, d.y + dpad, d.width - dpad * 2, t.Px(20)),
                    L.T("detail.none"), t.Small);
                return;
            }

            float iSize = t.Px(44);
            Theme.DrawSprite(new Rect(d.x + dpad, d.y + dpad, iSize, iSize), Catalog.Icon(item));
            float tx = d.x + dpad + iSize + t.Px(12);
            float tw = d.xMax - dpad - tx;
            GUI.Label(new Rect(tx, d.y + dpad - t.Px(1), tw, t.Px(22)),
                OneLine(item.Name, t.TextStrong, tw, "name"), t.TextStrong);
            // The count in the backpack is read every frame, so it follows spawns as they land.
            string have = L.T("detail.have", Catalog.CountIn(backpack, item));
            // The id is shown when the entry has no name of its own or when the name differs from
            // the id.
            string idNote = item.Unnamed ? "  ·  " + L.T("detail.unnamed", item.Id)
                : item.Id != item.Name ? "  ·  " + L.T("detail.id", item.Id) : "";
            GUI.Label(new Rect(tx, d.y + dpad + t.Px(22), tw, t.Px(18)),
                OneLine(have + idNote, t.Small, tw, "detail"), t.Small);

            Info info = ItemInfo.For(item, log);
            SelectedInfo = info;
            Rect infoRect = new Rect(d.x + dpad, d.y + dpad + iSize + t.Px(6), d.width - dpad * 2, InfoHeight());
            // Only what a keyboard player gets as text: the pad's own prompt letters sit on the
            // build screen from the same pointer, and saying them twice fills the line.
            string stat = info.Kind == "place" && input.UsingPad ? "" : info.Stat;
            float statH = string.IsNullOrEmpty(stat) ? 0f : t.Info.CalcHeight(new GUIContent(stat), infoRect.width);
            if (MeasureFit && e.type == EventType.Repaint && statH > infoRect.height + 1)
            {
                Overflow.Add(L.Current + " info " + item.Id + ": " + stat);
            }
            // The description takes what the stat line leaves over of the info area.
            float used = statH + (statH > 0f ? t.Px(2) : 0);
            float space = infoRect.height - used;
            float cur = infoRect.y;
            // A description is shown only if at least one full line of room is left after the stat
            // line.
            if (!string.IsNullOrEmpty(info.Description) && space >= helpStyle.lineHeight)
            {
                string desc = Lines(info.Description, helpStyle, infoRect.width, space, item.Id);
                float descH = helpStyle.CalcHeight(new GUIContent(desc), infoRect.width);
                GUI.Label(new Rect(infoRect.x, cur, infoRect.width, descH), desc, helpStyle);
                cur += descH + t.Px(2);
            }
            else if (!string.IsNullOrEmpty(info.Description) && MeasureFit
                && e.type == EventType.Repaint)
            { Truncated.Add(L.Current + " description " + item.Id + " (no room)"); }
            if (statH > 0f)
            {
                GUI.Label(new Rect(infoRect.x, cur, infoRect.width, statH), stat, t.Info);
            }

            // The amount row sits at the panel's foot, each button as wide as its caption needs.
            float y = d.yMax - dpad - t.ButtonH;
            bool was = GUI.enabled;
            GUI.enabled = !host.Busy;

            // An edited amount: digits only, so a paste of anything else comes out as numbers too.
            float ax = d.x + dpad;
            float amountW = t.Px(64);
            GUI.SetNextControlName(AmountName);
            // The amount box takes at most 3 characters.
            string next = GUI.TextField(new Rect(ax, y, amountW, t.ButtonH), amountText, 3, amountStyle);
            // Any edit is reduced to its digits, so a pasted "1,5x" becomes "15".
            if (next != amountText) { amountText = Digits(next); }
            if (GUI.GetNameOfFocusedControl() == AmountName)
            {
                t.Outline(new Rect(ax, y, amountW, t.ButtonH), Theme.Blue, Mathf.Max(1, t.Px(2)), t.Px(4));
            }
            ax += amountW + t.Px(8);

            // An empty box shows 1 on the button.
            string addLabel = L.T("btn.add", amountText.Length > 0 ? amountText : "1");
            float addW = Mathf.Max(t.Px(96), t.Primary.CalcSize(new GUIContent(addLabel)).x + t.Px(8));
            // The check uses the widest amount, MaxAmount, so a report is made before a longer amount
            // pushes the last button past the edge.
            float needed = ax
                + Mathf.Max(t.Px(96), t.Primary.CalcSize(new GUIContent(L.T("btn.add", SpawnPlan.MaxAmount))).x
                    + t.Px(8)) + t.Px(8);
            if (GUI.Button(new Rect(ax, y, addW, t.ButtonH), addLabel, t.Primary))
            {
                Add(null, false);
            }
            ax += addW + t.Px(8);

            foreach (string which in new[] { "btn.one", "btn.ten", "btn.fill" })
            {
                string cap = L.T(which);
                float bw = Mathf.Max(t.Px(56), t.Button.CalcSize(new GUIContent(cap)).x + t.Px(8));
                if (GUI.Button(new Rect(ax, y, bw, t.ButtonH), cap, t.Button))
                {
                    if (which == "btn.one") { Add(1, false); }
                    else if (which == "btn.ten") { Add(10, false); }
                    else { Add(null, true); }
                }
                ax += bw + t.Px(6);
                needed += bw + t.Px(6);
            }
            // The gap after the last button is not counted against the width.
            if (MeasureFit && e.type == EventType.Repaint && needed - t.Px(6) > d.xMax - dpad)
            {
                Overflow.Add(L.Current + " buttons: " + L.T("btn.add", SpawnPlan.MaxAmount) + " | "
                    + L.T("btn.one") + " | " + L.T("btn.ten") + " | " + L.T("btn.fill"));
            }
            GUI.enabled = was;
        }

        /// <summary>A line cut to the width with an ellipsis, for the name and the detail line
        /// under it.</summary>
        private string OneLine(string text, GUIStyle st, float width, string where)
        {
            // Null or empty text is returned as it is, and so is anything that fits.
            if (string.IsNullOrEmpty(text) || st.CalcSize(new GUIContent(text)).x <= width + 1) { return text; }
            if (MeasureFit && Event.current.type == EventType.Repaint)
            { Truncated.Add(L.Current + " " + where + ": " + text); }
            for (int len = text.Length - 1; len >= 1; len--)
            {
                // Trailing spaces are removed so the ellipsis never follows a blank.
                string cut = text.Substring(0, len).TrimEnd() + "…";
                if (st.CalcSize(new GUIContent(cut)).x <= width + 1) { return cut; }
            }
            return "…";
        }

        /// <summary>A description cut to fit the height it has been given, at a word if one will do,
        /// else at a character, with an ellipsis.</summary>
        private string Lines(string text, GUIStyle st, float width, float height, string what)
        {
            if (st.CalcHeight(new GUIContent(text), width) <= height + 1) { return text; }
            if (MeasureFit && Event.current.type == EventType.Repaint)
            { Truncated.Add(L.Current + " description " + what + ": " + text); }
            string[] words = text.Split(' ');
            for (int i = words.Length - 1; i >= 1; i--)
            {
                string shorter = string.Join(" ", words, 0, i) + "…";
                if (st.CalcHeight(new GUIContent(shorter), width) <= height + 1) { return shorter; }
            }
            for (int i = text.Length - 1; i >= 1; i--)
            {
                string shorter = text.Substring(0, i) + "…";
                if (st.CalcHeight(new GUIContent(shorter), width) <= height + 1) { return shorter; }
            }
            return "…";
        }

        /// <summary>Records a line that will not fit where it is drawn, while measuring.</summary>
        private void Fits(string where, GUIStyle st, string text, Rect r, bool wrap = false)
        {
            if (!MeasureFit || Event.current.type != EventType.Repaint || string.IsNullOrEmpty(text))
            { return; }
            bool fits = wrap
                ? st.CalcHeight(new GUIContent(text), r.width) <= r.height + 1
                : st.CalcSize(new GUIContent(text)).x <= r.width + 1;
            if (!fits) { Overflow.Add(L.Current + " " + where + ": " + text); }
        }

        private static string Digits(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s ?? "") { if (c >= '0' && c <= '9') { sb.Append(c); } }
            return sb.ToString();
        }

        /// <summary>The key labels along the panel's foot, for the pad or the keyboard; on the
        /// decoration tab the fill button's label says it adds the set.</summary>
        private List<KeyValuePair<string, string>> PromptItems(bool pad, bool ps, bool searching, int onTab)
        {
            bool deco = onTab == TabDeco;
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            if (pad)
            {
                items.Add(new KeyValuePair<string, string>(ps ? L.T("pad.cross") : "A", L.T("prompt.add")));
                items.Add(new KeyValuePair<string, string>(ps ? L.T("pad.square") : "X", L.T("prompt.ten")));
                items.Add(new KeyValuePair<string, string>(ps ? L.T("pad.triangle") : "Y", L.T(deco ? "prompt.set" : "prompt.fill")));
                items.Add(new KeyValuePair<string, string>(ps ? "L1/R1" : "LB/RB", L.T("prompt.tabs")));
                items.Add(new KeyValuePair<string, string>(ps ? L.T("pad.circle") : "B", L.T("prompt.close")));
            }
            else
            {
                items.Add(new KeyValuePair<string, string>("Enter", L.T("prompt.add")));
                items.Add(new KeyValuePair<string, string>("↑↓←→", L.T("prompt.move")));
                // While searching on a keyboard, Esc clears the search, so the open key is listed
                // as the way to close; this matches how Back works in Update.
                if (searching) { items.Add(new KeyValuePair<string, string>("Esc", L.T("prompt.clear"))); items.Add(new KeyValuePair<string, string>(host.KeyLabel, L.T("prompt.close"))); }
                else { items.Add(new KeyValuePair<string, string>("Esc", L.T("prompt.close"))); }
            }
            return items;
        }

        private float PromptsWidth(List<KeyValuePair<string, string>> items)
        {
            Theme t = Theme;
            float w = 0f;
            foreach (KeyValuePair<string, string> it in items)
            {
                w += t.Key.CalcSize(new GUIContent(it.Key)).x + t.Px(6)
                    + t.Prompt.CalcSize(new GUIContent(it.Value)).x + t.Px(14);
            }
            // The gap after the last prompt does not count.
            return w - t.Px(14);
        }

        private void DrawPrompts(Rect f)
        {
            Theme t = Theme;
            List<KeyValuePair<string, string>> items = PromptItems(input.UsingPad, input.PlayStation, query.Length > 0, tab);

            if (MeasureFit && Event.current.type == EventType.Repaint)
            {
                for (int i = 0; i < Tabs; i++)
                {
                    // For each tab, four prompt sets are measured: keyboard, keyboard while
                    // searching, Xbox and PlayStation. A language is reported even if it only
                    // overflows in a set that is not on screen.
                    foreach (bool[] p in new[] { new[] { false, false, false }, new[] { false, false, true },
                        new[] { true, false, false }, new[] { true, true, false } })
                    {
                        List<KeyValuePair<string, string>> set = PromptItems(p[0], p[1], p[2], i);
                        if (PromptsWidth(set) > f.width + 1)
                        { Overflow.Add(L.Current + " prompts (" + (p[0] ? (p[1] ? "PlayStation" : "Xbox") : (p[2] ? "keyboard, searching" : "keyboard")) + ", " + TabLabel(i) + "): "
                            + string.Join(" ", set.ConvertAll(kv => kv.Key + " " + kv.Value).ToArray())); }
                    }
                }
            }

            float x = f.x;
            foreach (KeyValuePair<string, string> it in items)
            {
                float bw = t.Key.CalcSize(new GUIContent(it.Key)).x;
                float bh = t.Px(18);
                Rect b = new Rect(x, f.y + (f.height - bh) / 2f, bw, bh);
                // Prompts are drawn left to right and stop at the first key or label that would
                // cross the edge; the rest are dropped, not wrapped.
                if (x + bw > f.xMax) { return; }
                t.Plate(b, Theme.Raised, t.Px(4));
                GUI.Label(b, it.Key, t.Key);
                x += bw + t.Px(6);
                float lw = t.Prompt.CalcSize(new GUIContent(it.Value)).x;
                if (x + lw > f.xMax) { return; }
                GUI.Label(new Rect(x, f.y + (f.height - t.Prompt.lineHeight) / 2f, lw + 2, f.height),
                    it.Value, t.Prompt);
                x += lw + t.Px(14);
            }
        }
    }
}
