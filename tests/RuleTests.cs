/*
 * Unit tests that call the mod's pure helpers directly, with no host or frames: Search, SpawnPlan,
 * KeyCheck and Chord, the L text table, InfoText, Decor and Palette. Tests whose result depends on
 * the game language run their calls through Lang, which sets L.Language for one call and restores
 * it in finally, so a failed assertion cannot leave a language set for later tests. TextRules.Args
 * has to be kept in step with the callers: a new text id with placeholders needs its argument
 * count added there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CalviRio.PlanetCrafterSpawn.Tests
{
    // The rules under the jobs, tested without the game: search, spawn batches, key checks, texts,
    // item info, decorations and colours.
    public class SearchRules
    {
        [Theory]
        [InlineData("Flash à bulles", "flash a bulles")]
        [InlineData("  Capsule--ROUGE (T2). ", "capsule rouge t2")]
        [InlineData(null, "")]
        public void FoldDropsAccentsCaseAndPunctuation(string text, string folded)
        {
            // Accents go to base letters, case is lowered, punctuation and runs of spaces become
            // single spaces and the ends are trimmed; null gives "", so callers need no null
            // check.
            Assert.Equal(folded, Search.Fold(text));
        }

        [Theory]
        [InlineData("MeatTree2", "Meat Tree 2 MeatTree2", "Meat Tree 2")]
        [InlineData("ABCTree", "ABCTree ABCTree", "ABCTree")]
        [InlineData("Iron", "Iron Iron", "Iron")]
        [InlineData("", "", "")]
        public void IdSplitsIntoWords(string id, string split, string words)
        {
            // SplitId gives the id's words followed by the id itself, so a search can hit either;
            // Words gives the words alone. A capital after a lower-case letter, or a digit after a
            // letter, starts a word, while ABCTree is not split at all and a one-word id simply
            // repeats.
            Assert.Equal(split, Search.SplitId(id));
            Assert.Equal(words, Search.Words(id));
        }

        [Fact]
        public void ScoreRanksWholeThenPrefixThenWord()
        {
            // The arguments are id, shown name, English name and catalogue order.
            var whole = ItemEntry.Make("Iron", "Iron", "Iron", 0);
            var english = ItemEntry.Make("IronOre", "Fer", "Iron", 1);
            var prefix = ItemEntry.Make("IronPlate", "Iron Plate", "Iron Plate", 2);
            var word = ItemEntry.Make("Rusty", "Rusty Iron", "Rusty Iron", 3);
            string q = Search.Fold("IRON");
            // A query equal to the shown name scores highest, equal to the English name next
            // (IronOre, shown as Fer), a prefix of a name next, a word inside a name last.
            Assert.True(Search.Score(whole, q) > Search.Score(english, q));
            Assert.True(Search.Score(english, q) > Search.Score(prefix, q));
            Assert.True(Search.Score(prefix, q) > Search.Score(word, q));
            Assert.True(Search.Score(word, q) > 0);
            // Every typed word must be found somewhere.
            Assert.Equal(0, Search.Score(word, "iron plate"));
        }

        [Fact]
        public void UnnamedItemIsFoundOnlyByItsId()
        {
            // The name given is ignored: an unnamed item is named by the words of its id.
            var unnamed = ItemEntry.Make("GoldRod2", "Shiny", "Shiny", 0, null, true);
            Assert.Equal("Gold Rod 2", unnamed.Name);
            Assert.Equal(0, Search.Score(unnamed, "shiny"));
            Assert.True(Search.Score(unnamed, "rod") > 0);
            // The whole folded id outranks one word of it, and an empty query matches nothing.
            Assert.True(Search.Score(unnamed, "goldrod2") > Search.Score(unnamed, "rod"));
            Assert.Equal(0, Search.Score(unnamed, ""));
        }

        [Fact]
        public void FilterWithNoQueryIsAlphabeticalWithoutUnnamed()
        {
            // The blank query "  " counts as none. "apple" and "Apple" fold alike, so order 2
            // before 3 puts Apple2 first; Écorce sorts as "ecorce", between apple and zinc; the
            // unnamed AaaThing, first by id, is dropped.
            var all = new List<ItemEntry>
            {
                ItemEntry.Make("Zinc", "Zinc", "Zinc", 0),
                ItemEntry.Make("Bark", "Écorce", "Bark", 1),
                ItemEntry.Make("Apple2", "apple", "Apple", 2),
                ItemEntry.Make("Apple1", "Apple", "Apple", 3),
                ItemEntry.Make("AaaThing", "", "", 4, null, true),
            };
            // Accents do not push a name to the end, and the catalogue order settles a tie.
            Assert.Equal(new[] { "Apple2", "Apple1", "Bark", "Zinc" }, Search.Filter(all, "  ").Select(e => e.Id));
        }

        [Fact]
        public void FilterWithQueryIsBestFirstAndUnnamedLast()
        {
            // "Íron" folds to "iron". Iron1's name equals it, IronOre's English does, IronPlate
            // starts with it and Rusty holds it as a word, so that is their order; the unnamed
            // Iron matches its whole id yet is placed last.
            var all = new List<ItemEntry>
            {
                ItemEntry.Make("Iron", "", "", 0, null, true),
                ItemEntry.Make("Rusty", "Rusty Iron", "Rusty Iron", 1),
                ItemEntry.Make("IronPlate", "Iron Plate", "Iron Plate", 2),
                ItemEntry.Make("Water", "Water", "Water", 3),
                ItemEntry.Make("IronOre", "Fer", "Iron", 4),
                ItemEntry.Make("Iron1", "Iron", "Iron", 5),
            };
            // The unnamed item matches its whole id, yet still comes after every named one.
            Assert.Equal(new[] { "Iron1", "IronOre", "IronPlate", "Rusty", "Iron" },
                Search.Filter(all, "Íron").Select(e => e.Id));
        }
    }

    public class SpawnPlanRules
    {
        [Fact]
        public void BatchFillsFreeSlotsThenDoublesPastCapacity()
        {
            // 200 wanted, not a Fill.
            var plan = new SpawnPlan(200, false);
            // NextBatch(capacity, count): 30 slots with 25 used, so the first batch is the 5 free
            // ones.
            Assert.Equal(5, plan.NextBatch(30, 25));
            // One request at a time.
            Assert.Equal(0, plan.NextBatch(30, 25));
            // Answered(succeeded, refused) closes the open request; with none refused the run goes
            // on.
            plan.Answered(5, 0);
            // The backpack is now full, so the batch is 1 to try past capacity, then doubles while
            // each is taken in full, up to 50 (32 doubles to 64 but gives 50).
            Assert.Equal(1, plan.NextBatch(30, 30));
            plan.Answered(1, 0);
            int[] expected = { 2, 4, 8, 16, 32, 50, 50 };
            int count = 31;
            foreach (int n in expected)
            {
                Assert.Equal(n, plan.NextBatch(30, count));
                plan.Answered(n, 0);
                count += n;
            }
            // 6 + 2 + 4 + 8 + 16 + 32 + 50 + 50 = 168 added, 32 left.
            Assert.Equal(32, plan.NextBatch(30, count));
            plan.Answered(32, 0);
            Assert.True(plan.Done);
            Assert.Equal(0, plan.NextBatch(30, count));
            // ResultId and SetResultId return text ids, not texts.
            Assert.Equal("result.added", plan.ResultId());
            Assert.Equal("set.added", plan.SetResultId());
        }

        [Theory]
        [InlineData(false, 3, 2, 7, "result.partial", "set.partial")]
        [InlineData(false, 0, 5, 10, "result.fullNone", "set.fullNone")]
        [InlineData(true, 3, 2, 0, "result.filled", "set.partial")]
        [InlineData(true, 0, 5, 0, "result.fullNone", "set.fullNone")]
        public void RefusalEndsTheRun(bool fill, int succeeded, int refused, int didNotFit, string result, string set)
        {
            var plan = new SpawnPlan(10, fill);
            // 20 slots with 15 used: 5 free.
            Assert.Equal(5, plan.NextBatch(20, 15));
            // Any refusal marks the backpack full and ends the run. 10 wanted and 3 taken leaves 7
            // that did not fit; a Fill wants only what fits, so its DidNotFit is 0, and 3 added
            // gives result.filled while 0 gives fullNone.
            plan.Answered(succeeded, refused);
            Assert.True(plan.Full && plan.Done);
            Assert.Equal(0, plan.NextBatch(20, 15));
            Assert.Equal(didNotFit, plan.DidNotFit);
            Assert.Equal(result, plan.ResultId());
            Assert.Equal(set, plan.SetResultId());
        }

        [Fact]
        public void FillStopsAtItsCap()
        {
            // A Fill wants FillCap whatever amount is given (4 here).
            var plan = new SpawnPlan(4, true);
            Assert.Equal(SpawnPlan.FillCap, plan.Wanted);
            while (!plan.Done) plan.Answered(plan.NextBatch(2000, 0), 0);
            Assert.Equal(999, plan.Added);
            Assert.Equal("result.fillCap", plan.ResultId());
        }

        [Theory]
        [InlineData(0, "result.timeout", "result.timeout")]
        [InlineData(3, "result.partialTimeout", "set.partialTimeout")]
        public void TimeOutEndsTheRun(int arrived, string result, string set)
        {
            var plan = new SpawnPlan(10, false);
            plan.NextBatch(30, 0);
            // TimedOut(arrived) counts what did arrive as added and fails the run; with none
            // arrived, the set result is result.timeout too.
            plan.TimedOut(arrived);
            Assert.True(plan.Failed && plan.Done);
            Assert.Equal(arrived, plan.Added);
            Assert.Equal(0, plan.DidNotFit);
            Assert.Equal(result, plan.ResultId());
            Assert.Equal(set, plan.SetResultId());
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(999, 999)]
        [InlineData(1000, 999)]
        public void AmountIsClamped(int amount, int clamped)
        {
            // The range is 1 to 999 (0 → 1, 1000 → 999), and the constructor applies the same
            // clamp to Wanted.
            Assert.Equal(clamped, SpawnPlan.Clamp(amount));
            Assert.Equal(clamped, new SpawnPlan(amount, false).Wanted);
        }
    }

    internal static class Lang
    {
        public static T In<T>(string language, Func<T> run)
        {
            Func<string> was = L.Language;
            L.Language = () => language;
            try { return run(); }
            finally { L.Language = was; }
        }

        /// <summary>
        /// The English text of an id, whatever L.Language says.
        /// </summary>
        public static string En(string id, params object[] args) => L.In(L.English, id, args);
    }

    public class KeyRules
    {
        private static GameBinding Bind(string map, string action, string path) =>
            new GameBinding { Map = map, Action = action, Path = path };

        [Theory]
        [InlineData("<Keyboard>/f6", " <keyboard>/F 6 ", true)]
        [InlineData("<Gamepad>/dpad", "<Gamepad>/dpad/up", true)]
        [InlineData("<Gamepad>/dpad/up", "<Gamepad>/dpad", true)]
        [InlineData("<Keyboard>/a", "<Keyboard>/alt", false)]
        [InlineData("<XInputController>/buttonSouth", "<Gamepad>/buttonSouth", true)]
        [InlineData("<DualShockGamepad>/dpad", "<Gamepad>/dpad/left", true)]
        [InlineData("<Gamepad>/buttonSouth", "<Keyboard>/buttonSouth", false)]
        [InlineData("<Gamepad>/{Submit}", "<Gamepad>/{Submit}", false)]
        [InlineData("f6", "f6", false)]
        [InlineData(null, null, false)]
        public void Overlap(string a, string b, bool overlap)
        {
            // Paths compare with case and spaces ignored (" <keyboard>/F 6 " is "<Keyboard>/f6");
            // a whole control and its part overlap either way (dpad, dpad/up); XInputController
            // and DualShockGamepad count as Gamepad, Keyboard does not; a shared start ("a",
            // "alt") is no overlap; {Submit} usages, paths with no device and nulls give false.
            Assert.Equal(overlap, KeyCheck.Overlap(a, b));
        }

        [Fact]
        public void FindReportsOurPairBothWaysAndEachGameActionOnce()
        {
            var ours = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Open", "<Keyboard>/f6"),
                new KeyValuePair<string, string>("PadOpen", "<Gamepad>/leftShoulder"),
                new KeyValuePair<string, string>("Other", "<Keyboard>/F6"),
                new KeyValuePair<string, string>("Unset", ""),
            };
            var game = new List<GameBinding>
            {
                Bind("UI", "Menu", "<Keyboard>/f6"),
                Bind(KeyCheck.PlayMap, "Jump", "<Keyboard>/f6"),
                Bind(KeyCheck.PlayMap, "Jump", "<Keyboard>/F6"),
                Bind(KeyCheck.PlayMap, "Build", "<XInputController>/leftShoulder"),
                Bind(KeyCheck.PlayMap, "Unbound", ""),
            };
            // Clashes among our own keys come first, reported from each side with its own path;
            // then each of our keys against the play map, where Path is the game binding's
            // (Other's F6 reports Jump's first path, f6) and Jump's two bindings give one entry.
            // The UI map's Menu and the empty bindings on either side are not reported.
            var found = KeyCheck.Find(ours, game)
                .Select(c => c.Ours + ">" + c.With + ">" + c.Path + ">" + c.Game).ToList();
            Assert.Equal(new[]
            {
                "Open>Other><Keyboard>/f6>False",
                "Other>Open><Keyboard>/F6>False",
                "Open>Jump><Keyboard>/f6>True",
                "PadOpen>Build><XInputController>/leftShoulder>True",
                "Other>Jump><Keyboard>/f6>True",
            }, found);
        }

        [Fact]
        public void ChordSkipsHarmlessActionsOnlyWhenItHasSeveralKeys()
        {
            var game = new List<GameBinding>
            {
                Bind(KeyCheck.PlayMap, "SecretDevKey", "<Gamepad>/leftShoulder"),
                Bind(KeyCheck.PlayMap, "Sprint", "<Gamepad>/rightShoulder"),
                Bind(KeyCheck.PlayMap, "Sprint", "<Gamepad>/leftShoulder"),
                Bind("UI", "TabLeft", "<Gamepad>/leftShoulder"),
            };
            // With the chord, SecretDevKey is skipped and only Sprint reported; with LB alone
            // SecretDevKey counts too. The UI map's TabLeft shows in neither, a chord of empty
            // parts has no keys, and a null game list gives none.
            Assert.Equal(new[] { "Sprint" }, Chord.Clashes("<Gamepad>/leftShoulder + <Gamepad>/rightShoulder", game));
            Assert.Equal(new[] { "SecretDevKey", "Sprint" }, Chord.Clashes("<Gamepad>/leftShoulder", game));
            Assert.Empty(Chord.Clashes("+", game));
            Assert.Empty(Chord.Clashes("<Gamepad>/leftShoulder", null));
        }

        [Theory]
        [InlineData("<Keyboard>/f6", false, "F6")]
        [InlineData("<Keyboard>/numpad5", false, "Num 5")]
        [InlineData("<Keyboard>/digit1", false, "1")]
        [InlineData("<Keyboard>/space", false, "@key.space")]
        [InlineData("<Gamepad>/buttonSouth", false, "A")]
        [InlineData("<Gamepad>/buttonSouth", true, "@pad.cross")]
        [InlineData("<Gamepad>/dpad/up", false, "@key.dpadUp")]
        [InlineData("<Gamepad>/leftStick", false, "leftstick")]
        [InlineData(null, true, "@key.none")]
        public void KeyLabel(string path, bool playStation, string label)
        {
            // "@id" stands for the English text of that id.
            string want = label.StartsWith("@") ? Lang.En(label.Substring(1)) : label;
            // Keyboard keys get short labels (numpad5 → "Num 5", digit1 → "1"); space, the d-pad
            // and no key come from the text table; buttonSouth is "A", or the cross text on a
            // PlayStation pad; leftStick falls back to its lower-cased name.
            Assert.Equal(want, Lang.In(L.English, () => KeyCheck.Label(path, playStation)));
        }

        [Fact]
        public void ChordLabelJoinsItsKeys()
        {
            Lang.In(L.English, () =>
            {
                // Empty parts between "++" are dropped, and a chord of separators only is labelled
                // as no key.
                Assert.Equal("LB + RB", Chord.Label("<Gamepad>/leftShoulder++<Gamepad>/rightShoulder", false));
                Assert.Equal("L1 + R1", Chord.Label("<Gamepad>/leftShoulder+<Gamepad>/rightShoulder", true));
                Assert.Equal(Lang.En("key.none"), Chord.Label(" + ", false));
                return 0;
            });
        }
    }

    public class TextRules
    {
        // How many arguments the callers pass with each key, the fewest where callers differ; a key
        // not listed is passed none. Read from L.T/L.N calls in Panel, Plugin, ItemInfo, InfoText, and
        // the ids of SpawnPlan.ResultId (3 arguments) and SetResultId (2).
        private static readonly Dictionary<string, int> Args = new Dictionary<string, int>
        {
            ["result.added"] = 3, ["result.partial"] = 3, ["result.fullNone"] = 2, ["result.filled"] = 3,
            ["result.fillCap"] = 3, ["result.timeout"] = 2, ["result.partialTimeout"] = 3,
            ["set.added"] = 2, ["set.partial"] = 2, ["set.fullNone"] = 2, ["set.partialTimeout"] = 2,
            ["set.button"] = 1, ["set.adding"] = 1, ["spawn.adding"] = 1, ["spawn.notInWorld"] = 1,
            ["spawn.menuOpen"] = 1, ["count.1"] = 1, ["count.n"] = 1, ["empty.search"] = 1,
            ["detail.have"] = 1, ["detail.id"] = 1, ["detail.unnamed"] = 1, ["btn.add"] = 1,
            ["help.keys"] = 2, ["help.deco"] = 1, ["help.blue"] = 1, ["help.achievements"] = 2,
            ["help.version"] = 2, ["clash.key"] = 2, ["clash.pad"] = 2, ["tip.first"] = 1, ["tip.pad"] = 1,
            ["info.mult"] = 4, ["info.multNone"] = 1, ["info.fuse"] = 2, ["info.fuseTier"] = 3,
            ["info.fuseReach"] = 1, ["info.food"] = 1, ["info.water"] = 1, ["info.oxygen"] = 1,
            ["info.toxic"] = 1, ["info.chip"] = 3, ["info.chipDone"] = 1,
        };

        [Fact]
        public void EveryTextFormatsWithWhatItsCallersPass()
        {
            var bad = new List<string>();
            // Every id in every language is formatted with dummy strings a0, a1…; a
            // FormatException means the text asks for an argument index past those given. An extra
            // argument goes unused, which is why Args holds the fewest any caller passes.
            foreach (string language in L.Languages)
                foreach (string id in L.Ids)
                {
                    // An id not listed leaves n at 0.
                    Args.TryGetValue(id, out int n);
                    object[] args = Enumerable.Range(0, n).Select(i => (object)("a" + i)).ToArray();
                    try
                    {
                        // Passed nothing, a text is shown as stored, so a placeholder in it would show.
                        string text = L.In(language, id, args);
                        if (n == 0 && text.Contains("{")) bad.Add(language + " " + id + ": unfilled");
                    }
                    catch (FormatException)
                    {
                        bad.Add(language + " " + id + ": " + n + " arguments");
                    }
                }
            Assert.Empty(bad);
        }

        [Fact]
        public void LookupFallsBackToEnglishThenToTheId()
        {
            string title = Lang.En("title");
            // An unknown or null language falls back to English, and the language name is matched
            // without case.
            Assert.Equal(title, L.In("klingon", "title"));
            Assert.Equal(title, L.In(null, "title"));
            Assert.Equal(title, L.In("English", "title"));
            Assert.NotEqual(Lang.En("set.none"), L.In("french", "set.none"));
            // An unknown id comes back as itself, its arguments dropped.
            Assert.Equal("no.such", L.In("french", "no.such", 1, 2));
            Assert.Equal(title, Lang.In("klingon", () => L.T("title")));
            Assert.Equal(L.English, Lang.In(null, () => L.Current));
            Func<string> was = L.Language;
            try
            {
                // L.Current is English whether the language source throws or is null.
                L.Language = () => throw new InvalidOperationException();
                Assert.Equal(L.English, L.Current);
                L.Language = null;
                Assert.Equal(L.English, L.Current);
            }
            finally { L.Language = was; }
        }

        [Fact]
        public void CountedTextPicksItsFormAndPutsTheCountFirst()
        {
            Lang.In(L.English, () =>
            {
                // A count of 1 picks the .1 form and any other the .n form, with the count as the
                // first argument; an id with no such forms comes back as its own .n key.
                Assert.Equal("1 item", L.N("count", 1));
                Assert.Equal("0 items", L.N("count", 0));
                Assert.Equal("nothing.n", L.N("nothing", 2, "x"));
                return 0;
            });
        }

        [Theory]
        [InlineData("french", 2.5, "2,5")]
        [InlineData("english", 2.5, "2.5")]
        [InlineData("klingon", 2.5, "2.5")]
        [InlineData("english", 12345.678, "12345.68")]
        [InlineData("french", 5.0, "5")]
        public void NumberUsesTheLanguagesDecimalSeparator(string language, double value, string text)
        {
            // French uses a comma, an unknown language English; at most two decimals (12345.678 →
            // 12345.68), no thousands separator, and no ".0" on a whole number.
            Assert.Equal(text, Lang.In(language, () => L.Number(value)));
        }
    }

    public class InfoRules
    {
        [Theory]
        [InlineData("T4 Drill", "Drill")]
        [InlineData("Crusher T1", "Crusher")]
        [InlineData("Heater St. 2", "Heater")]
        [InlineData("Бур Т2", "Бур")]
        [InlineData("3级 钻机", "钻机")]
        [InlineData("T1", "T1")]
        [InlineData("Tree Spreader", "Tree Spreader")]
        [InlineData(null, "")]
        public void UntieredTakesTheTierOff(string name, string untiered)
        {
            // A tier word is dropped at either end: T4 or T1, "St. 2", Т2 in Cyrillic letters and
            // the leading 3级; a name that is only a tier is kept, and null gives "".
            Assert.Equal(untiered, InfoText.Untiered(name));
        }

        [Fact]
        public void FamiliesAreNamedByLowestTierInListOrder()
        {
            var places = new[]
            {
                new Place { Order = 5, Id = "Drill2", Name = "Big Drill T2" },
                new Place { Order = 2, Id = "Drill1", Name = "Drill T1" },
                null,
                new Place { Order = 1, Id = "Heater3", Name = "Heater T3" },
                new Place { Order = 4, Id = "HeaterB1", Name = "HEATER T1" },
                new Place { Order = 3, Id = "Pot", Name = "Pot" },
            };
            // Null places are skipped and the result follows Order, not the array: Heater (1),
            // Drill (2), Pot (3); Big Drill T2 and HEATER T1 add no name of their own.
            Assert.Equal(new[] { "Heater", "Drill", "Pot" }, InfoText.Families(places));
        }

        [Fact]
        public void PercentIsWholeOrADecimalOfTheLanguage()
        {
            Assert.Equal("50", InfoText.Percent(50f));
            // A value within rounding of a whole number prints whole (49.9996 → "50").
            Assert.Equal("50", InfoText.Percent(49.9996f));
            Assert.Equal("12.5", Lang.In(L.English, () => InfoText.Percent(12.5f)));
        }

        [Fact]
        public void MultiplierNamesTheBonusAndWhereItCounts()
        {
            Lang.In(L.English, () =>
            {
                string sep = Lang.En("sentence.sep");
                string mult = Lang.En("info.mult", "Growth", "50", "0.5", "Drill, Pot");
                var families = new[] { "Drill", "Pot" };
                // Zero or less gives the no-bonus text.
                Assert.Equal(Lang.En("info.multNone", "Growth"), InfoText.Multiplier("Growth", 0f, families, true, 1));
                Assert.Equal(Lang.En("info.multNone", "Growth"), InfoText.Multiplier("Growth", -5f, families, true, 1));
                // The mult text carries the percent, its fraction (50 → 0.5) and the families
                // joined with commas; the fourth and fifth arguments pick the added sentences:
                // true with 1 adds the add-up and pot sentences, false with 2 the elsewhere one,
                // false with 0 or 3 none.
                Assert.Equal(mult, InfoText.Multiplier("Growth", 50f, families, false, 0));
                Assert.Equal(mult, InfoText.Multiplier("Growth", 50f, families, false, 3));
                Assert.Equal(mult + sep + Lang.En("info.addUp") + sep + Lang.En("info.pot"),
                    InfoText.Multiplier("Growth", 50f, families, true, 1));
                Assert.Equal(mult + sep + Lang.En("info.elsewhere"), InfoText.Multiplier("Growth", 50f, families, false, 2));
                return 0;
            });
        }

        [Fact]
        public void FuseListsItsTiers()
        {
            Lang.In(L.English, () =>
            {
                string convert = Lang.En("info.fuse", "Speed", "25");
                // Null tiers give the conversion sentence alone; tiers add a reach sentence
                // listing each tier's machines, range and name, joined with " · ".
                Assert.Equal(convert, InfoText.Fuse("Speed", 25f, null));
                var tiers = new[] { new Tier { Range = 10f, Machines = 2, Name = "T1" }, new Tier { Range = 12.5f, Machines = 4, Name = "T2" } };
                string reach = Lang.En("info.fuseReach",
                    Lang.En("info.fuseTier", 2, "10", "T1") + " · " + Lang.En("info.fuseTier", 4, "12.5", "T2"));
                Assert.Equal(convert + Lang.En("sentence.sep") + reach, InfoText.Fuse("Speed", 25f, tiers));
                return 0;
            });
        }

        [Theory]
        [InlineData("Grows <b>fast</b>.<br>Needs  water.", "Seed", "Grows fast. Needs water.")]
        [InlineData("One<BR />two", "Seed", "One two")]
        [InlineData("<color=#fff>IRON.</color>", "Iron", "")]
        [InlineData(null, "Iron", "")]
        public void DescriptionIsPlainTextOrNothing(string text, string name, string plain)
        {
            // Tags are dropped, a br tag of any case becomes a space and runs of spaces fold to
            // one; a text that then only repeats the item's name, case and final dot aside, gives
            // "", as does null.
            Assert.Equal(plain, InfoText.Description(text, name));
        }
    }

    public class DecorRules
    {
        [Theory]
        [InlineData(true, true, 0, 0, 0, true)]
        [InlineData(false, true, 0, 0, 0, false)]
        [InlineData(true, false, 0, 0, 0, false)]
        [InlineData(true, true, 1, 0, 0, false)]
        [InlineData(true, true, 0, 4, 0, false)]
        [InlineData(true, true, 0, 0, 1, false)]
        public void Placeable(bool constructible, bool icon, int recipes, int size, int secondary, bool placeable)
        {
            // Placeable only when constructible, with an icon, no recipes, size 0 and no
            // secondary; any one of these off gives false.
            Assert.Equal(placeable, Decor.IsPlaceable(constructible, icon, recipes, size, secondary));
        }

        [Theory]
        [InlineData(true, true, "Furnitures", 0, 0, false, false, true)]
        [InlineData(true, true, "Machines", 0, 0, false, false, false)]
        [InlineData(false, true, "Furnitures", 0, 0, false, false, false)]
        [InlineData(true, false, "Furnitures", 0, 0, false, false, false)]
        [InlineData(true, true, "Furnitures", 9, 0, false, false, false)]
        [InlineData(true, true, "Furnitures", 0, 2, false, false, false)]
        [InlineData(true, true, "Furnitures", 0, 0, true, false, false)]
        [InlineData(true, true, "Furnitures", 0, 0, false, true, false)]
        public void DecorBuilding(bool constructible, bool icon, string category, int size, int secondary,
            bool generates, bool chipLinked, bool decor)
        {
            // A decor building keeps the same checks on its own terms, needs the Furnitures
            // category, and must neither generate nor be tied to a chip.
            Assert.Equal(decor, Decor.IsDecorBuilding(constructible, icon, category, size, secondary, generates, chipLinked));
        }

        [Fact]
        public void ChipsAndGenerators()
        {
            // IsChip needs the flag and a non-empty unlock id.
            Assert.True(Decor.IsChip(true, "Drill1"));
            Assert.False(Decor.IsChip(false, "Drill1"));
            Assert.False(Decor.IsChip(true, ""));
            Assert.False(Decor.IsChip(true, null));
            // Generates is true when some value is above zero; 0 and −1 are not, and null gives
            // false.
            Assert.False(Decor.Generates(null));
            Assert.False(Decor.Generates(new[] { 0f, -1f }));
            Assert.True(Decor.Generates(new[] { 0f, 0.1f }));
        }

        [Fact]
        public void ChipEntryIsNamedAfterWhatItUnlocks()
        {
            // A chip is named after what it unlocks, and FoldName is the folded shown name; with
            // no English name the shown one serves as English.
            var named = Decor.ChipEntry("BlueprintA", "Drill1", "Foreuse T1", "Drill T1", 3);
            Assert.Equal(new object[] { "Foreuse T1", "Drill T1", false, true, "Drill1", "foreuse t1" },
                new object[] { named.Name, named.English, named.Unnamed, named.Chip, named.UnlocksId, named.FoldName });
            var shownOnly = Decor.ChipEntry("BlueprintB", "Pot1", "Pot", null, 4);
            Assert.Equal(new object[] { "Pot", "Pot", false }, new object[] { shownOnly.Name, shownOnly.English, shownOnly.Unnamed });
            // Here the shown name is just the unlocked id, and the entry is unnamed, taking the
            // words of its own id; a null unlock id becomes "".
            var unnamed = Decor.ChipEntry("BlueprintC2", "Gizmo", "Gizmo", null, 5);
            Assert.Equal(new object[] { "Blueprint C 2", true, true, "Gizmo" },
                new object[] { unnamed.Name, unnamed.Unnamed, unnamed.Chip, unnamed.UnlocksId });
            Assert.Equal("", Decor.ChipEntry("BlueprintD", null, "", "", 6).UnlocksId);
        }

        [Fact]
        public void MissingKeepsFirstOfEachDecorationNotHad()
        {
            ItemEntry Deco(string id, bool decoration = true)
            {
                var e = ItemEntry.Make(id, id, id, 0);
                e.Decoration = decoration;
                return e;
            }
            var a = Deco("A");
            var shown = new List<ItemEntry> { a, Deco("B"), Deco("C", false), Deco("A"), null, Deco("D") };
            // Only entries marked Decoration whose id is not owned are kept, the first of each id
            // (the same A instance), with nulls skipped; a null owned set counts nothing as owned,
            // and a null list gives an empty one.
            var missing = Decor.Missing(shown, new HashSet<string> { "B" });
            Assert.Equal(new[] { "A", "D" }, missing.Select(e => e.Id));
            Assert.Same(a, missing[0]);
            Assert.Equal(new[] { "A", "B", "D" }, Decor.Missing(shown, null).Select(e => e.Id));
            Assert.Empty(Decor.Missing(null, null));
        }
    }

    public class PaletteRules
    {
        [Fact]
        public void EveryPairIsReadable()
        {
            // Table throws when a pair names no colour.
            var table = Palette.Table();
            // One row per pair.
            Assert.Equal(Palette.Pairs.Length, table.Count);
            // Ink (238, 241, 245) on Panel (14, 17, 23): luminances 0.8768 and 0.0056, so (0.9268) / (0.0556).
            Assert.Equal(16.68, table.Find(r => r.Key == "Text: Ink on Panel").Value, 2);
            // Rows come sorted from the weakest contrast up.
            for (int i = 1; i < table.Count; i++) Assert.True(table[i - 1].Value <= table[i].Value);
            // Every pair under Palette.Floor is listed by name and ratio, so one failure shows
            // them all.
            var weak = table.Where(r => r.Value < Palette.Floor).Select(r => r.Key + " " + r.Value.ToString("0.00"));
            Assert.Empty(weak);
        }
    }
}
