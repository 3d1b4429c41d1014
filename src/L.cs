/*
 * Holds the user-facing text as one string table per language, keyed by id, and turns an id plus
 * arguments into finished text. A replaceable Language delegate names the current language.
 * Current reads that delegate and falls back to English when it is null, returns null or throws.
 * T, N and Number all go through Current. In looks the id up in the chosen table, then in the
 * English table, and returns the bare id when neither has it; it formats placeholders with the
 * invariant culture only when arguments are given. N picks a singular or plural entry by suffixing
 * the id, and Number rounds to two decimals and swaps in the language's decimal mark.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CalviRio.PlanetCrafterSpawn
{
    /// <summary>
    /// Static, with no instances: the only shared state is the Language delegate and the Tables
    /// dictionary. Tables is built once during type initialization and only read afterwards, so
    /// every member here is a read over fixed data plus one call to whatever delegate is currently
    /// assigned.
    /// </summary>
    internal static class L
    {
        /// <summary>
        /// Key of the fallback table and the value Current returns whenever no usable language name
        /// is available. The other table keys follow the same lowercase form ("french", "schinese",
        /// "turk"). Because Tables compares keys ordinally, a language name must match exactly:
        /// "English" or "French" would find no table, and In would then fall back to this one.
        /// </summary>
        public const string English = "english";

        /// <summary>
        /// Returns whatever name the delegate gives, without checking it against Tables. A name
        /// with no table, such as a differently cased one, is still passed on, and In then falls
        /// back to English for every id. The delegate is called again on each access, with no
        /// caching, so a language change takes effect on the very next T, N or Number call.
        /// </summary>
        public static string Current
        {
            // The getter is the only place the delegate is invoked. T, N and Number all depend on
            // it, directly or through T, so its fallbacks decide what language they produce.
            get
            {
                // Language is a public field and can be replaced by code elsewhere. Catching here
                // stops a failing replacement from turning every text lookup into an exception;
                // the cost is that the UI quietly shows English.
                try
                {
                    // The ?. handles a delegate that has been set to null, and the ?? handles one
                    // that returns null; both cases yield English. For example, Language = () =>
                    // null makes Current return "english", and Language = null does the same
                    // without throwing.
                    return Language?.Invoke() ?? English;
                }
                catch (Exception)
                {
                    // Every exception type maps to English. The exception is dropped and nothing
                    // records it, so a broken delegate shows up only as untranslated text.
                    return English;
                }
            }
        }

        /// <summary>
        /// Reads Current once per call and hands the arguments to In unchanged. For example, with
        /// Current "french", T("spawn.adding", "X") returns "Ajout de X…". When no arguments are
        /// written, the params array is empty rather than null, so In returns the stored template
        /// with its braces intact.
        /// </summary>
        public static string T(string id, params object[] args)
        {
            // Passing Current rather than caching it means a T call made just after the language
            // changes already uses the new table.
            return In(Current, id, args);
        }

        /// <summary>
        /// Resolves an id for an explicitly named language, bypassing the delegate. The lookup
        /// order is the named table, then the English table, then the id itself. An id found in
        /// neither table is returned as is and never formatted. A found text is formatted only when
        /// at least one argument is passed.
        /// </summary>
        public static string In(string language, string id, params object[] args)
        {
            // Must start as null because the later fallback test relies on it. When language is
            // null or has no table, TryGetValue is never called and nothing else would set text.
            string text = null;
            // Tests language for null first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key. A name that has no table skips straight to the
            // English lookup.
            if (language != null && Tables.TryGetValue(language, out Dictionary<string, string> table))
            {
                // On a miss, TryGetValue sets text to null, which is the default for string; the
                // next check depends on that. An entry that exists but holds an empty string
                // counts as found and is used as it stands; for example, "sentence.sep" is empty
                // in the Chinese and Japanese tables.
                table.TryGetValue(id, out text);
            }
            // The && short-circuits, so the English table is read only when the chosen table gave
            // nothing; for "english" itself this repeats the same miss. Tables[English] uses the
            // indexer, which would throw if the entry were absent, but the initializer below
            // always creates it.
            if (text == null && !Tables[English].TryGetValue(id, out text))
            {
                // A missing id comes back as itself, so In("french", "no.such", 5) returns
                // "no.such". The arguments are ignored on this path, so an unknown id can never
                // trigger a formatting error; it only shows its raw key on screen.
                return id;
            }
            // Formats only when arguments exist; a null or empty array returns the template
            // verbatim. The invariant culture makes numbers render the same in every language, so
            // 1.5 formats as "1.5"; that is why Number exists for localized decimals. Placeholders
            // are positional and a template may reorder them: Japanese "result.added" places {1}
            // before {0}, while callers still pass the count and then the name. A template that
            // names an index beyond the arguments makes string.Format throw FormatException.
            return args != null && args.Length > 0 ? string.Format(CultureInfo.InvariantCulture, text, args) : text;
        }

        /// The ".1" form at 1, the ".n" form otherwise, with the count passed as "{0}".
        public static string N(string id, int count, params object[] args)
        {
            // The array has one slot for the count plus one per extra argument. A null or empty
            // args gives a length of 1, and N("x", 3, "a", "b") gives a length of 3.
            object[] all = new object[(args?.Length ?? 0) + 1];
            // The count always occupies slot 0, so every ".1"/".n" template reads it as {0} and
            // any extra arguments begin at {1}. The int is boxed here and formatted later with the
            // invariant culture.
            all[0] = count;
            // Guards Array.Copy, which throws on a null source. An explicit null args therefore
            // behaves like passing no extra arguments.
            if (args != null)
            {
                // Shifts the caller's arguments up by one position. For example, args ["a", "b"]
                // with count 2 become [2, "a", "b"].
                Array.Copy(args, 0, all, 1, args.Length);
            }
            // Only a count of exactly 1 picks ".1"; 0, negative numbers and anything above 1 take
            // ".n". In English, N("count", 1) resolves "count.1" to "1 item" and N("count", 0)
            // resolves "count.n" to "0 items". Tables with a single plural form, such as the
            // Chinese, Korean, Polish and Russian ones, store the same text under both keys.
            // Because T always receives at least the count, the template is always formatted.
            return T(id + (count == 1 ? ".1" : ".n"), all);
        }

        /// <summary>
        /// Reports whether an id has text in English, either as a plain entry or as the singular
        /// half of a pair used by N. A key that exists only in another language's table counts as
        /// unknown.
        /// </summary>
        public static bool Has(string id)
        {
            // Null returns false before the dictionary is touched, since ContainsKey throws on a
            // null key. Only the ".1" suffix is probed, so Has("count") is true through "count.1",
            // while an id that had only a ".n" entry would read as absent.
            return id != null && (Tables[English].ContainsKey(id) || Tables[English].ContainsKey(id + ".1"));
        }

        /// <summary>
        /// Exposes the English key collection directly, as a live view rather than a copy. It
        /// reflects the English table only, and Dictionary gives no guaranteed enumeration order.
        /// </summary>
        public static IEnumerable<string> Ids { get { return Tables[English].Keys; } }
        /// <summary>
        /// Includes "english" along with every translated name. These are the exact ordinal strings
        /// that the Language delegate has to return for a table to be used.
        /// </summary>
        public static IEnumerable<string> Languages { get { return Tables.Keys; } }
        /// <summary>
        /// True for "english" as well. Null is rejected before ContainsKey, which would otherwise
        /// throw. It is a case-sensitive test, so "French" returns false.
        /// </summary>
        public static bool Translated(string language) { return language != null && Tables.ContainsKey(language); }

        /// <summary>
        /// Produces a short number string for display in the current language: at most two
        /// decimals, no trailing zeros, no thousands grouping, and the decimal mark taken from the
        /// "num.decimal" entry.
        /// </summary>
        public static string Number(double value)
        {
            // Math.Round with no mode rounds a midpoint to even. For example, 0.125 becomes 0.12
            // and 0.375 becomes 0.38, while 12.3456 becomes 12.35. The format "0.##" then drops
            // trailing zeros, so 3.0 prints "3" and 0.5 prints "0.5". With the invariant culture
            // the only "." in the result is the decimal point, because grouping is off.
            string text = Math.Round(value, 2).ToString("0.##", CultureInfo.InvariantCulture);
            // Swaps the invariant point for the current language's mark, so 12.35 shows as "12,35"
            // in French or German and as "12.35" in English or Japanese. The swap is done by a T
            // lookup on every call, so it follows language changes immediately.
            return text.Replace(".", T("num.decimal"));
        }

        /// <summary>
        /// The single source of the current language name. By default it always returns English,
        /// and it can be reassigned at any time. It is read only through Current, which shields
        /// callers from a null delegate, a null result or an exception.
        /// </summary>
        public static Func<string> Language = () => English;

        /// <summary>
        /// One inner dictionary per language, each holding id to template text. Both levels use
        /// ordinal comparison, so ids and language names are case-sensitive and compared exactly.
        /// Templates use string.Format placeholders that In fills positionally, and N depends on
        /// the ".1"/".n" suffix pair. The English table doubles as the fallback for In and the key
        /// source for Ids and Has. Any id added here needs an English entry, or untranslated
        /// languages will show the raw id.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> Tables =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal)
        {
            [English] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Any item, straight into your backpack",
                ["sub.client"] = "Any item, straight into your backpack (the host's game makes it)",
                ["search.placeholder"] = "Search by name, in your language or English",
                ["tab.all"] = "All", ["tab.recent"] = "Recent", ["tab.deco"] = "Decoration", ["tab.blue"] = "Blueprints",
                ["set.note"] = "Adds one of each shown that isn't on you, in a container or built yet.",
                ["set.button"] = "One of each: {0}",
                ["set.adding"] = "Adding one of each: {0}…", ["set.added"] = "Added one of each: {0} into your backpack.",
                ["set.partial"] = "Backpack full: added {0}, {1} didn't fit. Nothing was dropped. "
                    + "Make room and press again for the rest.",
                ["set.fullNone"] = "Your backpack is full: nothing added. Nothing was dropped.",
                ["set.none"] = "You already have one of each shown.",
                ["set.partialTimeout"] = "Added {0}, then the game stopped answering.",
                ["prompt.set"] = "One of each",
                ["help.decoHead"] = "Decoration",
                ["help.deco"] = "Effigies, posters and spacesuits from the game's crates, and furniture that only changes "
                    + "how a base looks (beds, sofas, tables, lamps…). Effigies, posters and furniture are buildings in "
                    + "the game: in your inventory, \"{0}\", as with one you found. Each one is one building, put down "
                    + "with no recipe and no unlock needed; take it down and you get its parts back (and, for furniture "
                    + "the game unlocks from wrecks, its blueprint chip). One of each adds every one shown that isn't on "
                    + "you, in a container or built yet; a search narrows it (\"poster\").",
                ["help.blueHead"] = "Blueprints",
                ["help.blue"] = "Blueprint chips, each under the name of the building or item it unlocks: search by that "
                    + "name, or \"blueprint\". Decode one at a \"{0}\" and that blueprint is unlocked for good in this "
                    + "world, as with a chip you found.",
                ["count.1"] = "{0} item", ["count.n"] = "{0} items",
                ["empty.search"] = "Nothing matches \"{0}\". Try part of the name, or its English name.",
                ["empty.recent"] = "Items you spawn show up here.",
                ["detail.have"] = "In your backpack: {0}",
                ["detail.id"] = "Game id: {0}",
                ["detail.none"] = "Pick an item.",
                ["detail.unnamed"] = "The game gives {0} no name: not a usual inventory item",
                ["btn.add"] = "Add {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Fill",
                ["result.added"] = "Added {0} {1} to your backpack.",
                ["result.partial"] = "Backpack full: added {0} {1}, {2} didn't fit. Nothing was dropped.",
                ["result.fullNone"] = "Your backpack is full: no {1} added. Nothing was dropped.",
                ["result.filled"] = "Backpack filled: added {0} {1}.",
                ["result.fillCap"] = "Added {0} {1}. Fill stops at 999.",
                ["result.timeout"] = "The game didn't answer, so nothing was added. Try again.",
                ["result.partialTimeout"] = "Added {0} {1}, then the game stopped answering.",
                ["spawn.adding"] = "Adding {0}…",
                ["spawn.notInWorld"] = "Load a world first, then press {0}.",
                ["spawn.menuOpen"] = "Close the open window first, then press {0}.",
                ["spawn.busy"] = "Still adding: one moment.",
                ["spawn.noItems"] = "The game's item list isn't ready yet. Try again in a moment.",
                ["spawn.cantOpen"] = "The spawn panel can't open right now. Try again in a moment.",
                ["prompt.add"] = "Add", ["prompt.ten"] = "×10", ["prompt.fill"] = "Fill",
                ["prompt.move"] = "Move", ["prompt.tabs"] = "Tabs", ["prompt.close"] = "Close", ["prompt.clear"] = "Clear search",
                ["tip.first"] = "CalviRio Item Spawner: press {0} to put any item straight into your backpack.",
                ["tip.pad"] = "On a controller: {0}.",
                ["clash.key"] = "{0} is also the game's \"{1}\" key. Set another Key in calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} also does the game's \"{1}\". Set another PadKey in calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Keys",
                ["help.keys"] = "{0} opens and closes this panel ({1} on a controller). Type to search, arrows or the "
                    + "D-pad move, Enter or A adds the amount, X adds 10, Y fills (on Decoration: one of each), "
                    + "LB/RB switch tabs, Esc or B closes.",
                ["help.searchHead"] = "Search",
                ["help.search"] = "Search uses the game's own item names in the language you play in, and the English "
                    + "names, and the game's ids. Part of a name is enough; accents and capitals don't matter.",
                ["help.infoHead"] = "Item info",
                ["help.info"] = "Under the item: the game's own description and, for seeds, larvae, eggs, fuses and food, "
                    + "what it does, with the numbers read from your game. Item names and descriptions are the game's; "
                    + "the buttons and this Help are CalviRio's translation.",
                ["help.backpackHead"] = "Into your backpack",
                ["help.backpack"] = "Items go into your backpack the way crafting puts them there. When it's full, what "
                    + "fits goes in and the rest is not made: nothing ever lands on the ground.",
                ["help.achievementsHead"] = "Achievements",
                ["help.achievements"] = "Achievements stay on: this mod never turns on \"{0}\" or \"{1}\", the two world "
                    + "settings that switch them off. Spawning an item the world has never had counts as finding it.",
                ["help.coopHead"] = "Co-op",
                ["help.coop"] = "In someone else's world the host's game makes each item, so it saves there; the host "
                    + "doesn't need this mod.",
                ["help.version"] = "CalviRio Item Spawner {0} · tested on game build {1} · free, from calvirio.com. "
                    + "Not made or endorsed by Miju Games.",
                ["key.none"] = "not set", ["key.space"] = "Space",
                ["key.dpadUp"] = "D-pad up", ["key.dpadDown"] = "D-pad down", ["key.dpadLeft"] = "D-pad left", ["key.dpadRight"] = "D-pad right",
                ["pad.cross"] = "Cross", ["pad.circle"] = "Circle", ["pad.square"] = "Square", ["pad.triangle"] = "Triangle",
                ["info.mult"] = "{0}: {1}% (×{2}). Counts in: {3}.",
                ["info.multNone"] = "{0}: none (×1), wherever it goes.",
                ["info.addUp"] = "Several in one building add up.",
                ["info.pot"] = "In a pot it adds nothing.",
                ["info.elsewhere"] = "Anywhere else it adds nothing.",
                ["info.fuse"] = "{0} +{1}% per fuse; fuses add up.",
                ["info.fuseProduction"] = "Production speed",
                ["info.fuseTrade"] = "Trade rocket speed",
                ["info.fuseGrowth"] = "Growth speed",
                ["info.fuseReach"] = "Nearest machines: {0}.",
                ["info.fuseTier"] = "{0} within {1} m ({2})",
                ["info.food"] = "Food +{0}",
                ["info.water"] = "Hydration +{0}",
                ["info.oxygen"] = "Oxygen +{0}",
                ["info.toxic"] = "Toxicity −{0}",
                ["info.chip"] = "{0}: decode it at a \"{1}\" to unlock {2} for good.",
                ["info.chipDone"] = "Already unlocked in this world: {0}. Decoding this chip adds nothing.",
                ["num.decimal"] = ".", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["french"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "N'importe quel objet, directement dans votre sac à dos",
                ["sub.client"] = "N'importe quel objet, directement dans votre sac à dos (créé par la partie de l'hôte)",
                ["search.placeholder"] = "Rechercher par nom, dans votre langue ou en anglais",
                ["tab.all"] = "Tout", ["tab.recent"] = "Récents", ["tab.deco"] = "Décoration", ["tab.blue"] = "Plans",
                ["set.note"] = "Ajoute un exemplaire de chaque objet affiché qui n'est pas encore sur vous, dans un "
                    + "conteneur ou construit.",
                ["set.button"] = "Un de chaque : {0}",
                ["set.adding"] = "Ajout d'un de chaque : {0}…", ["set.added"] = "Un de chaque ajouté : {0} dans votre sac à dos.",
                ["set.partial"] = "Sac à dos plein : ajout de {0}, {1} en trop. Rien n'est tombé au sol. Faites de la "
                    + "place et relancez pour le reste.",
                ["set.fullNone"] = "Votre sac à dos est plein : rien n'a été ajouté. Rien n'est tombé au sol.",
                ["set.none"] = "Vous avez déjà un exemplaire de chaque objet affiché.",
                ["set.partialTimeout"] = "Ajout de {0}, puis le jeu a cessé de répondre.",
                ["prompt.set"] = "Un de chaque",
                ["help.decoHead"] = "Décoration",
                ["help.deco"] = "Effigies, affiches et combinaisons des caisses du jeu, et les meubles qui ne changent que "
                    + "l'allure d'une base (lits, canapés, tables, lampes…). Dans le jeu, effigies, affiches et meubles "
                    + "sont des constructions : dans votre inventaire, « {0} », comme pour ceux que vous trouvez. "
                    + "Chacun est une construction, posée sans recette ni déblocage ; démontez-la et vous récupérez ses "
                    + "composants (et, pour un meuble que le jeu débloque dans les épaves, sa micropuce de plan). "
                    + "Un de chaque ajoute chaque objet affiché qui n'est pas encore sur vous, dans un conteneur ou "
                    + "construit ; une recherche affine la liste (« affiche »).",
                ["help.blueHead"] = "Plans",
                ["help.blue"] = "Les micropuces de plan, chacune sous le nom de la construction ou de l'objet qu'elle "
                    + "débloque : cherchez ce nom, ou « blueprint ». Décodez-en une sur un « {0} » et ce plan est "
                    + "débloqué pour de bon dans ce monde, comme avec une puce trouvée.",
                ["count.1"] = "{0} objet", ["count.n"] = "{0} objets",
                ["empty.search"] = "Rien ne correspond à « {0} ». Essayez une partie du nom, ou son nom anglais.",
                ["empty.recent"] = "Les objets que vous faites apparaître s'affichent ici.",
                ["detail.have"] = "Dans votre sac à dos : {0}",
                ["detail.id"] = "ID du jeu : {0}",
                ["detail.none"] = "Choisissez un objet.",
                ["detail.unnamed"] = "Le jeu ne donne aucun nom à {0} : ce n'est pas un objet d'inventaire habituel",
                ["btn.add"] = "Ajouter {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Remplir",
                ["result.added"] = "Ajouté au sac à dos : {0} × {1}.",
                ["result.partial"] = "Sac à dos plein : ajout de {0} × {1}, {2} en trop. Rien n'est tombé au sol.",
                ["result.fullNone"] = "Votre sac à dos est plein : pas de place pour {1}. Rien n'est tombé au sol.",
                ["result.filled"] = "Sac à dos rempli : ajout de {0} × {1}.",
                ["result.fillCap"] = "Ajout de {0} × {1}. Remplir s'arrête à 999.",
                ["result.timeout"] = "Le jeu n'a pas répondu, rien n'a été ajouté. Réessayez.",
                ["result.partialTimeout"] = "Ajout de {0} × {1}, puis le jeu a cessé de répondre.",
                ["spawn.adding"] = "Ajout de {0}…",
                ["spawn.notInWorld"] = "Chargez d'abord un monde, puis appuyez sur {0}.",
                ["spawn.menuOpen"] = "Fermez d'abord la fenêtre ouverte, puis appuyez sur {0}.",
                ["spawn.busy"] = "Ajout en cours : un instant.",
                ["spawn.noItems"] = "La liste d'objets du jeu n'est pas encore prête. Réessayez dans un instant.",
                ["spawn.cantOpen"] = "Le panneau ne peut pas s'ouvrir pour l'instant. Réessayez dans un instant.",
                ["prompt.add"] = "Ajouter", ["prompt.ten"] = "×10", ["prompt.fill"] = "Remplir",
                ["prompt.move"] = "Déplacer", ["prompt.tabs"] = "Onglets", ["prompt.close"] = "Fermer", ["prompt.clear"] = "Effacer",
                ["tip.first"] = "CalviRio Item Spawner : appuyez sur {0} pour mettre n'importe quel objet directement "
                    + "dans votre sac à dos.",
                ["tip.pad"] = "À la manette : {0}.",
                ["clash.key"] = "{0} est aussi la touche « {1} » du jeu. Choisissez une autre Key dans "
                    + "calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} fait aussi « {1} » dans le jeu. Choisissez un autre PadKey dans "
                    + "calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Touches",
                ["help.keys"] = "{0} ouvre et ferme ce panneau ({1} à la manette). Tapez pour chercher ; flèches ou croix "
                    + "directionnelle pour se déplacer ; Entrée ou A ajoute la quantité, X en ajoute 10, Y remplit (sur "
                    + "Décoration : un de chaque) ; LB/RB changent d'onglet ; Échap ou B ferme.",
                ["help.searchHead"] = "Recherche",
                ["help.search"] = "La recherche utilise les noms d'objets du jeu dans votre langue, les noms anglais et les "
                    + "ID du jeu. Une partie du nom suffit ; accents et majuscules ne comptent pas.",
                ["help.infoHead"] = "Infos de l'objet",
                ["help.info"] = "Sous l'objet : sa description du jeu et, pour une graine, une larve, des œufs, un fusible "
                    + "ou de la nourriture, son effet, avec les valeurs lues dans votre jeu. Noms et descriptions viennent "
                    + "du jeu ; les boutons et cette aide sont traduits par CalviRio.",
                ["help.backpackHead"] = "Dans le sac à dos",
                ["help.backpack"] = "Les objets arrivent dans votre sac à dos comme lors d'une fabrication. S'il est "
                    + "plein, ce qui tient y entre et le reste n'est pas créé : rien ne tombe jamais au sol.",
                ["help.achievementsHead"] = "Succès",
                ["help.achievements"] = "Les succès restent actifs : ce mod n'active jamais « {0} » ni « {1} », les deux "
                    + "réglages de monde qui les désactivent. Faire apparaître un objet que le monde n'a jamais eu "
                    + "compte comme le trouver.",
                ["help.coopHead"] = "Coopération",
                ["help.coop"] = "Dans le monde d'un autre joueur, c'est la partie de l'hôte qui crée chaque objet, donc il "
                    + "y est sauvegardé ; l'hôte n'a pas besoin de ce mod.",
                ["help.version"] = "CalviRio Item Spawner {0} · testé sur la version {1} du jeu · gratuit, sur "
                    + "calvirio.com. Ni créé ni approuvé par Miju Games.",
                ["key.none"] = "non défini", ["key.space"] = "Espace",
                ["key.dpadUp"] = "Croix haut", ["key.dpadDown"] = "Croix bas", ["key.dpadLeft"] = "Croix gauche", ["key.dpadRight"] = "Croix droite",
                ["pad.cross"] = "Croix", ["pad.circle"] = "Rond", ["pad.square"] = "Carré", ["pad.triangle"] = "Triangle",
                ["info.mult"] = "{0} : {1} % (×{2}). Compte dans : {3}.",
                ["info.multNone"] = "{0} : aucun (×1), où qu'elle soit.",
                ["info.addUp"] = "Plusieurs dans un même bâtiment s'additionnent.",
                ["info.pot"] = "En pot, elle n'apporte rien.",
                ["info.elsewhere"] = "Ailleurs, aucun effet.",
                ["info.fuse"] = "{0} +{1} % par fusible, cumulables.",
                ["info.fuseProduction"] = "Vitesse de production",
                ["info.fuseTrade"] = "Vitesse des fusées d'échange",
                ["info.fuseGrowth"] = "Vitesse de croissance",
                ["info.fuseReach"] = "Machines les plus proches : {0}.",
                ["info.fuseTier"] = "{0} à {1} m max ({2})",
                ["info.food"] = "Nourriture +{0}",
                ["info.water"] = "Hydratation +{0}",
                ["info.oxygen"] = "Oxygène +{0}",
                ["info.toxic"] = "Toxicité −{0}",
                ["info.chip"] = "{0} : à décoder sur un « {1} » pour débloquer {2} pour de bon.",
                ["info.chipDone"] = "Déjà débloqué dans ce monde : {0}. Décoder cette puce n'apporte rien.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["spanish"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Cualquier objeto, directo a tu mochila",
                ["sub.client"] = "Cualquier objeto, directo a tu mochila (lo crea la partida del anfitrión)",
                ["search.placeholder"] = "Busca por nombre, en tu idioma o en inglés",
                ["tab.all"] = "Todo", ["tab.recent"] = "Recientes", ["tab.deco"] = "Decoración", ["tab.blue"] = "Planos",
                ["set.note"] = "Añade uno de cada objeto mostrado que aún no llevas encima, ni tienes en un contenedor ni construido.",
                ["set.button"] = "Uno de cada: {0}",
                ["set.adding"] = "Añadiendo uno de cada: {0}…", ["set.added"] = "Uno de cada añadido: {0} a tu mochila.",
                ["set.partial"] = "Mochila llena: {0} dentro, {1} sin sitio. No se tiró nada al suelo. Haz sitio y pulsa "
                    + "otra vez para el resto.",
                ["set.fullNone"] = "Tu mochila está llena: no se añadió nada. No se tiró nada al suelo.",
                ["set.none"] = "Ya tienes uno de cada objeto mostrado.",
                ["set.partialTimeout"] = "{0} añadidos, luego el juego dejó de responder.",
                ["prompt.set"] = "Uno de cada",
                ["help.decoHead"] = "Decoración",
                ["help.deco"] = "Efigies, pósters y trajes espaciales de las cajas del juego, y los muebles que solo cambian "
                    + "el aspecto de una base (camas, sofás, mesas, lámparas…). En el juego, efigies, pósters y muebles son "
                    + "construcciones: en tu inventario, «{0}», como con los que encuentras. Cada uno es una construcción, "
                    + "colocada sin receta ni desbloqueo; desmóntala y recuperas sus piezas (y, en un mueble que el juego "
                    + "desbloquea en los restos de naves, su microchip con planos). Uno de cada añade todos los mostrados "
                    + "que aún no llevas encima, ni tienes en un contenedor ni construidos; una búsqueda acota la lista "
                    + "(«póster»).",
                ["help.blueHead"] = "Planos",
                ["help.blue"] = "Los microchips con planos, cada uno con el nombre de la construcción u objeto que "
                    + "desbloquea: busca ese nombre, o «blueprint». Descodifica uno en una «{0}» y ese plano queda "
                    + "desbloqueado para siempre en este mundo, como con un chip que encuentras.",
                ["count.1"] = "{0} objeto", ["count.n"] = "{0} objetos",
                ["empty.search"] = "Nada coincide con «{0}». Prueba parte del nombre o su nombre en inglés.",
                ["empty.recent"] = "Aquí aparecen los objetos que generes.",
                ["detail.have"] = "En tu mochila: {0}",
                ["detail.id"] = "ID del juego: {0}",
                ["detail.none"] = "Elige un objeto.",
                ["detail.unnamed"] = "El juego no da nombre a {0}: no es un objeto de inventario normal",
                ["btn.add"] = "Añadir {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Llenar",
                ["result.added"] = "Añadido a la mochila: {0} × {1}.",
                ["result.partial"] = "Mochila llena: {0} × {1} dentro, {2} sin sitio. No se tiró nada al suelo.",
                ["result.fullNone"] = "Tu mochila está llena: no cabe {1}. No se tiró nada al suelo.",
                ["result.filled"] = "Mochila llenada con {0} × {1}.",
                ["result.fillCap"] = "Añadido: {0} × {1}. Llenar se detiene en 999.",
                ["result.timeout"] = "El juego no respondió, así que no se añadió nada. Inténtalo de nuevo.",
                ["result.partialTimeout"] = "Añadido: {0} × {1}; luego el juego dejó de responder.",
                ["spawn.adding"] = "Añadiendo {0}…",
                ["spawn.notInWorld"] = "Primero carga un mundo y luego pulsa {0}.",
                ["spawn.menuOpen"] = "Primero cierra la ventana abierta y luego pulsa {0}.",
                ["spawn.busy"] = "Todavía añadiendo: un momento.",
                ["spawn.noItems"] = "La lista de objetos del juego aún no está lista. Inténtalo en un momento.",
                ["spawn.cantOpen"] = "El panel no puede abrirse ahora. Inténtalo en un momento.",
                ["prompt.add"] = "Añadir", ["prompt.ten"] = "×10", ["prompt.fill"] = "Llenar",
                ["prompt.move"] = "Mover", ["prompt.tabs"] = "Pestañas", ["prompt.close"] = "Cerrar", ["prompt.clear"] = "Borrar búsqueda",
                ["tip.first"] = "CalviRio Item Spawner: pulsa {0} para meter cualquier objeto directo en tu mochila.",
                ["tip.pad"] = "Con mando: {0}.",
                ["clash.key"] = "{0} también es la tecla «{1}» del juego. Elige otra Key en calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} también hace «{1}» en el juego. Elige otro PadKey en calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Teclas",
                ["help.keys"] = "{0} abre y cierra este panel ({1} con mando). Escribe para buscar; flechas o cruceta para "
                    + "moverte; Intro o A añade la cantidad, X añade 10, Y llena (en Decoración: uno de cada); LB/RB "
                    + "cambian de pestaña; Esc o B cierra.",
                ["help.searchHead"] = "Búsqueda",
                ["help.search"] = "La búsqueda usa los nombres de objetos del juego en tu idioma, los nombres en inglés y los "
                    + "ID del juego. Basta con parte del nombre; tildes y mayúsculas no importan.",
                ["help.infoHead"] = "Info del objeto",
                ["help.info"] = "Bajo el objeto: su descripción del juego y, para semillas, larvas, huevos, fusibles y "
                    + "comida, lo que hace, con valores leídos de tu juego. Nombres y descripciones son del juego; los "
                    + "botones y esta ayuda los traduce CalviRio.",
                ["help.backpackHead"] = "A la mochila",
                ["help.backpack"] = "Los objetos entran en tu mochila como al fabricarlos. Si está llena, entra lo que "
                    + "cabe y el resto no se crea: nunca cae nada al suelo.",
                ["help.achievementsHead"] = "Logros",
                ["help.achievements"] = "Los logros siguen activos: este mod nunca activa «{0}» ni «{1}», los dos ajustes del "
                    + "mundo que los desactivan. Generar un objeto que el mundo nunca tuvo cuenta como encontrarlo.",
                ["help.coopHead"] = "Cooperativo",
                ["help.coop"] = "En el mundo de otro jugador, la partida del anfitrión crea cada objeto, así que se guarda "
                    + "allí; el anfitrión no necesita este mod.",
                ["help.version"] = "CalviRio Item Spawner {0} · probado con la versión {1} del juego · gratis, de "
                    + "calvirio.com. No creado ni respaldado por Miju Games.",
                ["key.none"] = "sin asignar", ["key.space"] = "Espacio",
                ["key.dpadUp"] = "Cruceta arriba", ["key.dpadDown"] = "Cruceta abajo", ["key.dpadLeft"] = "Cruceta izquierda", ["key.dpadRight"] = "Cruceta derecha",
                ["pad.cross"] = "Equis", ["pad.circle"] = "Círculo", ["pad.square"] = "Cuadrado", ["pad.triangle"] = "Triángulo",
                ["info.mult"] = "{0}: {1} % (×{2}). Cuenta en: {3}.",
                ["info.multNone"] = "{0}: ninguno (×1), esté donde esté.",
                ["info.addUp"] = "Varios en un mismo edificio se suman.",
                ["info.pot"] = "En una maceta no aporta nada.",
                ["info.elsewhere"] = "En otro sitio no aporta nada.",
                ["info.fuse"] = "{0} +{1} % por fusible; los fusibles se suman.",
                ["info.fuseProduction"] = "Velocidad de producción",
                ["info.fuseTrade"] = "Velocidad de los cohetes comerciales",
                ["info.fuseGrowth"] = "Velocidad de crecimiento",
                ["info.fuseReach"] = "Máquinas más cercanas: {0}.",
                ["info.fuseTier"] = "{0} a menos de {1} m ({2})",
                ["info.food"] = "Comida +{0}",
                ["info.water"] = "Hidratación +{0}",
                ["info.oxygen"] = "Oxígeno +{0}",
                ["info.toxic"] = "Toxicidad −{0}",
                ["info.chip"] = "{0}: descodifícalo en una «{1}» para desbloquear {2} para siempre.",
                ["info.chipDone"] = "Ya desbloqueado en este mundo: {0}. Descodificar este chip no aporta nada.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["portuguese"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Qualquer item, direto na sua mochila",
                ["sub.client"] = "Qualquer item, direto na sua mochila (o jogo do anfitrião o cria)",
                ["search.placeholder"] = "Busque pelo nome, no seu idioma ou em inglês",
                ["tab.all"] = "Todos", ["tab.recent"] = "Recentes", ["tab.deco"] = "Decoração", ["tab.blue"] = "Diagramas",
                ["set.note"] = "Adiciona um de cada item mostrado que ainda não está com você, num contêiner nem construído.",
                ["set.button"] = "Um de cada: {0}",
                ["set.adding"] = "Adicionando um de cada: {0}…", ["set.added"] = "Um de cada adicionado: {0} na sua mochila.",
                ["set.partial"] = "Mochila cheia: {0} dentro, {1} sem espaço. Nada caiu no chão. Abra espaço e aperte de "
                    + "novo para o resto.",
                ["set.fullNone"] = "Sua mochila está cheia: nada foi adicionado. Nada caiu no chão.",
                ["set.none"] = "Você já tem um de cada item mostrado.",
                ["set.partialTimeout"] = "{0} adicionados, depois o jogo parou de responder.",
                ["prompt.set"] = "Um de cada",
                ["help.decoHead"] = "Decoração",
                ["help.deco"] = "Efígies, pôsteres e trajes espaciais das caixas do jogo, e os móveis que só mudam a "
                    + "aparência de uma base (camas, sofás, mesas, luminárias…). No jogo, efígies, pôsteres e móveis são "
                    + "construções: no seu inventário, \"{0}\", como com os que você encontra. Cada um é uma construção, "
                    + "colocada sem receita nem desbloqueio; desmonte-a e você recebe as peças de volta (e, num móvel que o "
                    + "jogo desbloqueia nos destroços, o microchip de diagrama dele). Um de cada adiciona todos os "
                    + "mostrados que ainda não estão com você, num contêiner nem construídos; uma busca filtra a lista "
                    + "(\"pôster\").",
                ["help.blueHead"] = "Diagramas",
                ["help.blue"] = "Os microchips de diagrama, cada um com o nome da construção ou do item que desbloqueia: "
                    + "busque por esse nome, ou \"blueprint\". Decodifique um num \"{0}\" e esse diagrama fica desbloqueado "
                    + "de vez neste mundo, como com um chip que você encontra.",
                ["count.1"] = "{0} item", ["count.n"] = "{0} itens",
                ["empty.search"] = "Nada corresponde a \"{0}\". Tente parte do nome ou o nome em inglês.",
                ["empty.recent"] = "Os itens que você gerar aparecem aqui.",
                ["detail.have"] = "Na sua mochila: {0}",
                ["detail.id"] = "ID do jogo: {0}",
                ["detail.none"] = "Escolha um item.",
                ["detail.unnamed"] = "O jogo não dá nome a {0}: não é um item comum de inventário",
                ["btn.add"] = "Adicionar {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Encher",
                ["result.added"] = "Adicionado à mochila: {0} × {1}.",
                ["result.partial"] = "Mochila cheia: {0} × {1} dentro, {2} sem espaço. Nada caiu no chão.",
                ["result.fullNone"] = "Sua mochila está cheia: sem espaço para {1}. Nada caiu no chão.",
                ["result.filled"] = "Mochila cheia com {0} × {1}.",
                ["result.fillCap"] = "Adicionado: {0} × {1}. Encher para em 999.",
                ["result.timeout"] = "O jogo não respondeu, então nada foi adicionado. Tente de novo.",
                ["result.partialTimeout"] = "Adicionado: {0} × {1}; depois o jogo parou de responder.",
                ["spawn.adding"] = "Adicionando {0}…",
                ["spawn.notInWorld"] = "Carregue um mundo primeiro e depois aperte {0}.",
                ["spawn.menuOpen"] = "Feche a janela aberta primeiro e depois aperte {0}.",
                ["spawn.busy"] = "Ainda adicionando: um momento.",
                ["spawn.noItems"] = "A lista de itens do jogo ainda não está pronta. Tente daqui a pouco.",
                ["spawn.cantOpen"] = "O painel não pode abrir agora. Tente daqui a pouco.",
                ["prompt.add"] = "Adicionar", ["prompt.ten"] = "×10", ["prompt.fill"] = "Encher",
                ["prompt.move"] = "Mover", ["prompt.tabs"] = "Abas", ["prompt.close"] = "Fechar", ["prompt.clear"] = "Limpar busca",
                ["tip.first"] = "CalviRio Item Spawner: aperte {0} para colocar qualquer item direto na sua mochila.",
                ["tip.pad"] = "No controle: {0}.",
                ["clash.key"] = "{0} também é a tecla \"{1}\" do jogo. Defina outra Key em calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} também faz \"{1}\" no jogo. Defina outro PadKey em calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Teclas",
                ["help.keys"] = "{0} abre e fecha este painel ({1} no controle). Digite para buscar; setas ou direcional "
                    + "para mover; Enter ou A adiciona a quantidade, X adiciona 10, Y enche (em Decoração: um de cada); "
                    + "LB/RB trocam de aba; Esc ou B fecha.",
                ["help.searchHead"] = "Busca",
                ["help.search"] = "A busca usa os nomes de itens do jogo no seu idioma, os nomes em inglês e os IDs do "
                    + "jogo. Parte do nome basta; acentos e maiúsculas não importam.",
                ["help.infoHead"] = "Info do item",
                ["help.info"] = "Abaixo do item: a descrição do próprio jogo e, para sementes, larvas, ovos, fusíveis e "
                    + "comida, o que ele faz, com valores lidos do seu jogo. Nomes e descrições são do jogo; os botões e "
                    + "esta ajuda são tradução da CalviRio.",
                ["help.backpackHead"] = "Na mochila",
                ["help.backpack"] = "Os itens entram na mochila como quando você fabrica. Se estiver cheia, entra o que "
                    + "couber e o resto não é criado: nada cai no chão.",
                ["help.achievementsHead"] = "Conquistas",
                ["help.achievements"] = "As conquistas continuam ativas: este mod nunca ativa \"{0}\" nem \"{1}\", as "
                    + "duas opções de mundo que as desligam. Gerar um item que o mundo nunca teve conta como encontrá-lo.",
                ["help.coopHead"] = "Cooperativo",
                ["help.coop"] = "No mundo de outra pessoa, o jogo do anfitrião cria cada item, então ele é salvo lá; o "
                    + "anfitrião não precisa deste mod.",
                ["help.version"] = "CalviRio Item Spawner {0} · testado na versão {1} do jogo · grátis, de "
                    + "calvirio.com. Não criado nem endossado pela Miju Games.",
                ["key.none"] = "não definido", ["key.space"] = "Espaço",
                ["key.dpadUp"] = "Direcional cima", ["key.dpadDown"] = "Direcional baixo", ["key.dpadLeft"] = "Direcional esquerda", ["key.dpadRight"] = "Direcional direita",
                ["pad.cross"] = "Xis", ["pad.circle"] = "Círculo", ["pad.square"] = "Quadrado", ["pad.triangle"] = "Triângulo",
                ["info.mult"] = "{0}: {1}% (×{2}). Conta em: {3}.",
                ["info.multNone"] = "{0}: nenhum (×1), onde quer que esteja.",
                ["info.addUp"] = "Vários no mesmo prédio se somam.",
                ["info.pot"] = "Num vaso, ela não rende nada.",
                ["info.elsewhere"] = "Em outro lugar, não rende nada.",
                ["info.fuse"] = "{0} +{1}% por fusível; fusíveis se somam.",
                ["info.fuseProduction"] = "Velocidade de produção",
                ["info.fuseTrade"] = "Velocidade dos foguetes de comércio",
                ["info.fuseGrowth"] = "Velocidade de crescimento",
                ["info.fuseReach"] = "Máquinas mais próximas: {0}.",
                ["info.fuseTier"] = "{0} a até {1} m ({2})",
                ["info.food"] = "Comida +{0}",
                ["info.water"] = "Hidratação +{0}",
                ["info.oxygen"] = "Oxigênio +{0}",
                ["info.toxic"] = "Toxicidade −{0}",
                ["info.chip"] = "{0}: decodifique-o num \"{1}\" para desbloquear {2} de vez.",
                ["info.chipDone"] = "Já desbloqueado neste mundo: {0}. Decodificar este chip não acrescenta nada.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["german"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Jeder Gegenstand, direkt in deinen Rucksack",
                ["sub.client"] = "Jeder Gegenstand, direkt in deinen Rucksack (das Spiel des Hosts erstellt ihn)",
                ["search.placeholder"] = "Nach Namen suchen, in deiner Sprache oder Englisch",
                ["tab.all"] = "Alle", ["tab.recent"] = "Zuletzt", ["tab.deco"] = "Deko", ["tab.blue"] = "Baupläne",
                ["set.note"] = "Fügt je eins von allem Gezeigten hinzu, das du noch nicht bei dir, in einem Behälter oder gebaut hast.",
                ["set.button"] = "Je eins: {0}",
                ["set.adding"] = "Füge je eins hinzu: {0}…", ["set.added"] = "Je eins hinzugefügt: {0} in deinen Rucksack.",
                ["set.partial"] = "Rucksack voll: {0} hinzugefügt, {1} ohne Platz. Nichts liegt am Boden. Mach Platz und drück "
                    + "noch mal für den Rest.",
                ["set.fullNone"] = "Dein Rucksack ist voll: nichts hinzugefügt. Nichts liegt am Boden.",
                ["set.none"] = "Du hast schon je eins von allem Gezeigten.",
                ["set.partialTimeout"] = "{0} hinzugefügt, dann hat das Spiel nicht mehr geantwortet.",
                ["prompt.set"] = "Je eins",
                ["help.decoHead"] = "Deko",
                ["help.deco"] = "Statuen, Plakate und Raumanzüge aus den Kisten des Spiels, dazu Möbel, die nur das "
                    + "Aussehen einer Basis ändern (Betten, Sofas, Tische, Lampen …). Statuen, Plakate und Möbel sind im "
                    + "Spiel Bauten: im Inventar „{0}“, wie bei gefundenen. Jedes ist ein Bau, aufgestellt ohne Rezept und "
                    + "ohne Freischaltung; baust du es ab, bekommst du seine Teile zurück (und bei Möbeln, die das Spiel "
                    + "über Wracks freischaltet, seinen Mikrochip-Bauplan). Je eins fügt alles Gezeigte hinzu, das du noch "
                    + "nicht bei dir, in einem Behälter oder gebaut hast; eine Suche grenzt es ein („plakat“).",
                ["help.blueHead"] = "Baupläne",
                ["help.blue"] = "Mikrochip-Baupläne, jeder unter dem Namen des Baus oder Gegenstands, den er freischaltet: "
                    + "such nach diesem Namen oder nach „blueprint“. Entschlüssle einen am „{0}“, und der Bauplan ist in "
                    + "dieser Welt für immer freigeschaltet, wie bei einem gefundenen Chip.",
                ["count.1"] = "{0} Gegenstand", ["count.n"] = "{0} Gegenstände",
                ["empty.search"] = "Nichts passt zu „{0}“. Versuch einen Teil des Namens oder den englischen Namen.",
                ["empty.recent"] = "Gegenstände, die du erzeugst, erscheinen hier.",
                ["detail.have"] = "Im Rucksack: {0}",
                ["detail.id"] = "Spiel-ID: {0}",
                ["detail.none"] = "Wähle einen Gegenstand.",
                ["detail.unnamed"] = "Das Spiel gibt {0} keinen Namen: kein üblicher Inventargegenstand",
                ["btn.add"] = "{0} hinzufügen", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Füllen",
                ["result.added"] = "In den Rucksack gelegt: {0} × {1}.",
                ["result.partial"] = "Rucksack voll: {0} × {1} hinzugefügt, {2} ohne Platz. Nichts liegt am Boden.",
                ["result.fullNone"] = "Dein Rucksack ist voll: kein Platz für {1}. Nichts liegt am Boden.",
                ["result.filled"] = "Rucksack gefüllt: {0} × {1} hinzugefügt.",
                ["result.fillCap"] = "{0} × {1} hinzugefügt. Füllen stoppt bei 999.",
                ["result.timeout"] = "Das Spiel hat nicht geantwortet, nichts wurde hinzugefügt. Versuch es noch mal.",
                ["result.partialTimeout"] = "{0} × {1} hinzugefügt, dann hat das Spiel nicht mehr geantwortet.",
                ["spawn.adding"] = "{0} wird hinzugefügt…",
                ["spawn.notInWorld"] = "Lade zuerst eine Welt, dann drück {0}.",
                ["spawn.menuOpen"] = "Schließ zuerst das offene Fenster, dann drück {0}.",
                ["spawn.busy"] = "Wird noch hinzugefügt: einen Moment.",
                ["spawn.noItems"] = "Die Gegenstandsliste des Spiels ist noch nicht bereit. Versuch es gleich noch mal.",
                ["spawn.cantOpen"] = "Das Panel kann gerade nicht öffnen. Versuch es gleich noch mal.",
                ["prompt.add"] = "Hinzufügen", ["prompt.ten"] = "×10", ["prompt.fill"] = "Füllen",
                ["prompt.move"] = "Bewegen", ["prompt.tabs"] = "Tabs", ["prompt.close"] = "Schließen", ["prompt.clear"] = "Suche leeren",
                ["tip.first"] = "CalviRio Item Spawner: Drück {0}, um jeden Gegenstand direkt in deinen Rucksack zu legen.",
                ["tip.pad"] = "Mit Controller: {0}.",
                ["clash.key"] = "{0} ist auch die Taste „{1}“ des Spiels. Stell in calvirio.planetcrafter.spawn.cfg eine andere Key ein.",
                ["clash.pad"] = "{0} löst auch „{1}“ im Spiel aus. Stell in calvirio.planetcrafter.spawn.cfg ein anderes PadKey ein.",
                ["help.keysHead"] = "Tasten",
                ["help.keys"] = "{0} öffnet und schließt dieses Panel ({1} am Controller). Tippen sucht, Pfeiltasten oder "
                    + "Steuerkreuz bewegen, Enter oder A fügt die Menge hinzu, X fügt 10 hinzu, Y füllt (bei Deko: je "
                    + "eins), LB/RB wechseln den Tab, Esc oder B schließt.",
                ["help.searchHead"] = "Suche",
                ["help.search"] = "Die Suche nutzt die Gegenstandsnamen des Spiels in deiner Sprache, die englischen Namen "
                    + "und die Spiel-IDs. Ein Teil des Namens reicht; Akzente und Großschreibung sind egal.",
                ["help.infoHead"] = "Gegenstandsinfo",
                ["help.info"] = "Unter dem Gegenstand: die Beschreibung aus dem Spiel und, bei Samen, Larven, Eiern, "
                    + "Sicherungen und Nahrung, was er bewirkt, mit Werten aus deinem Spiel. Namen und Beschreibungen "
                    + "stammen vom Spiel; Knöpfe und diese Hilfe hat CalviRio übersetzt.",
                ["help.backpackHead"] = "In den Rucksack",
                ["help.backpack"] = "Gegenstände landen im Rucksack wie beim Herstellen. Ist er voll, kommt hinein, was "
                    + "passt, und der Rest wird nicht erzeugt: Nichts landet je am Boden.",
                ["help.achievementsHead"] = "Erfolge",
                ["help.achievements"] = "Erfolge bleiben aktiv: Dieser Mod schaltet nie „{0}“ oder „{1}“ ein, die beiden "
                    + "Welteinstellungen, die sie abschalten. Einen Gegenstand zu erzeugen, den die Welt nie hatte, zählt als Fund.",
                ["help.coopHead"] = "Koop",
                ["help.coop"] = "In der Welt eines anderen erstellt das Spiel des Hosts jeden Gegenstand, also wird er dort "
                    + "gespeichert; der Host braucht diesen Mod nicht.",
                ["help.version"] = "CalviRio Item Spawner {0} · getestet mit Spielversion {1} · kostenlos, von "
                    + "calvirio.com. Nicht von Miju Games erstellt oder unterstützt.",
                ["key.none"] = "nicht belegt", ["key.space"] = "Leertaste",
                ["key.dpadUp"] = "Steuerkreuz hoch", ["key.dpadDown"] = "Steuerkreuz runter", ["key.dpadLeft"] = "Steuerkreuz links", ["key.dpadRight"] = "Steuerkreuz rechts",
                ["pad.cross"] = "Kreuz", ["pad.circle"] = "Kreis", ["pad.square"] = "Quadrat", ["pad.triangle"] = "Dreieck",
                ["info.mult"] = "{0}: {1} % (×{2}). Zählt in: {3}.",
                ["info.multNone"] = "{0}: keiner (×1), egal wo.",
                ["info.addUp"] = "Mehrere in einem Gebäude addieren sich.",
                ["info.pot"] = "Im Topf bringt der Samen nichts.",
                ["info.elsewhere"] = "Anderswo bringt es nichts.",
                ["info.fuse"] = "{0} +{1} % pro Sicherung; Sicherungen addieren sich.",
                ["info.fuseProduction"] = "Produktionstempo",
                ["info.fuseTrade"] = "Tempo der Handelsraketen",
                ["info.fuseGrowth"] = "Wachstumstempo",
                ["info.fuseReach"] = "Nächste Maschinen: {0}.",
                ["info.fuseTier"] = "{0} bis {1} m ({2})",
                ["info.food"] = "Nahrung +{0}",
                ["info.water"] = "Hydration +{0}",
                ["info.oxygen"] = "Sauerstoff +{0}",
                ["info.toxic"] = "Giftigkeit −{0}",
                ["info.chip"] = "{0}: am „{1}“ entschlüsseln, dann ist {2} für immer freigeschaltet.",
                ["info.chipDone"] = "{0} ist in dieser Welt schon freigeschaltet: Diesen Chip zu entschlüsseln bringt nichts.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["schinese"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "任意物品，直接放进背包",
                ["sub.client"] = "任意物品，直接放进背包（由主机的游戏生成）",
                ["search.placeholder"] = "按名称搜索（你的语言或英语）",
                ["tab.all"] = "全部", ["tab.recent"] = "最近", ["tab.deco"] = "装饰", ["tab.blue"] = "蓝图",
                ["set.note"] = "为显示的每件物品各添加一个，跳过你身上、容器里或已建造的。",
                ["set.button"] = "每样一个：{0}",
                ["set.adding"] = "正在每样添加一个：{0}…", ["set.added"] = "已每样添加一个：{0} 件放入背包。",
                ["set.partial"] = "背包已满：放入 {0} 件，{1} 件放不下。没有任何东西掉在地上。腾出空间后再按一次"
                    + "即可拿到其余的。",
                ["set.fullNone"] = "背包已满：没有添加任何东西。没有任何东西掉在地上。",
                ["set.none"] = "显示的每件物品你都已经有一个了。",
                ["set.partialTimeout"] = "放入 {0} 件后，游戏停止了响应。",
                ["prompt.set"] = "每样一个",
                ["help.decoHead"] = "装饰",
                ["help.deco"] = "雕像、海报和宇航服：游戏放在箱子里的东西；还有只改变基地外观的家具（床、沙发、"
                    + "桌子、灯……）。在游戏里，雕像、海报和家具属于建筑：在物品栏里「{0}」，和找到的一样。每件就是一座建"
                    + "筑，放置时无需配方，也无需解锁；拆除后会拿回它的材料（游戏在残骸中解锁的家具，还会给出它的蓝图芯"
                    + "片）。“每样一个”会添加所有显示的、你身上、容器里或已建造中还没有的物品；搜索可缩小范围（“海报”）。",
                ["help.blueHead"] = "蓝图",
                ["help.blue"] = "蓝图芯片，各自以它解锁的建筑或物品命名：搜索这个名字，或输入“blueprint”。"
                    + "在「{0}」上解码一块，这张蓝图就会在这个世界永久解锁，和找到的芯片一样。",
                ["count.1"] = "{0} 个物品", ["count.n"] = "{0} 个物品",
                ["empty.search"] = "没有与“{0}”匹配的物品。试试名称的一部分或英文名。",
                ["empty.recent"] = "你生成的物品会显示在这里。",
                ["detail.have"] = "背包中：{0}",
                ["detail.id"] = "游戏 ID：{0}",
                ["detail.none"] = "请选择一个物品。",
                ["detail.unnamed"] = "游戏没有给 {0} 命名：不是常规背包物品",
                ["btn.add"] = "添加 {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "填满",
                ["result.added"] = "已放入背包：{0} × {1}。",
                ["result.partial"] = "背包已满：放入 {0} × {1}，{2} 个放不下。没有任何东西掉在地上。",
                ["result.fullNone"] = "背包已满：未放入{1}。没有任何东西掉在地上。",
                ["result.filled"] = "背包已填满：放入 {0} × {1}。",
                ["result.fillCap"] = "已放入 {0} × {1}。填满最多 999 个。",
                ["result.timeout"] = "游戏没有响应，因此没有添加任何物品。请重试。",
                ["result.partialTimeout"] = "已放入 {0} × {1}，之后游戏停止响应。",
                ["spawn.adding"] = "正在添加{0}…",
                ["spawn.notInWorld"] = "请先载入一个世界，然后按 {0}。",
                ["spawn.menuOpen"] = "请先关闭已打开的窗口，然后按 {0}。",
                ["spawn.busy"] = "仍在添加：请稍候。",
                ["spawn.noItems"] = "游戏的物品列表尚未就绪。请稍后再试。",
                ["spawn.cantOpen"] = "面板暂时无法打开。请稍后再试。",
                ["prompt.add"] = "添加", ["prompt.ten"] = "×10", ["prompt.fill"] = "填满",
                ["prompt.move"] = "移动", ["prompt.tabs"] = "标签页", ["prompt.close"] = "关闭", ["prompt.clear"] = "清除搜索",
                ["tip.first"] = "CalviRio Item Spawner：按 {0} 可将任意物品直接放进背包。",
                ["tip.pad"] = "手柄：{0}。",
                ["clash.key"] = "{0} 也是游戏的“{1}”键。请在 calvirio.planetcrafter.spawn.cfg 中设置其他 Key。",
                ["clash.pad"] = "{0} 在游戏中也用于“{1}”。请在 calvirio.planetcrafter.spawn.cfg 中设置其他 PadKey。",
                ["help.keysHead"] = "按键",
                ["help.keys"] = "{0} 打开或关闭此面板（手柄为 {1}）。输入即可搜索；方向键或十字键移动；Enter 或 A 添加"
                    + "数量，X 添加 10 个，Y 填满（在“装饰”中：每样一个）；LB/RB 切换标签页；Esc 或 B 关闭。",
                ["help.searchHead"] = "搜索",
                ["help.search"] = "搜索使用你所选语言的游戏物品名、英文名和游戏 ID。输入名称的一部分即可；不区分大小写和重音。",
                ["help.infoHead"] = "物品信息",
                ["help.info"] = "物品下方显示游戏自带的说明；种子、幼虫、卵、引信和食物还会显示其效果，数值读取自你的游戏。"
                    + "名称和说明来自游戏；按钮和本帮助由 CalviRio 翻译。",
                ["help.backpackHead"] = "放入背包",
                ["help.backpack"] = "物品像制作时一样进入背包。背包满时，只放入能放下的部分，其余不会生成："
                    + "任何东西都不会掉在地上。",
                ["help.achievementsHead"] = "成就",
                ["help.achievements"] = "成就保持开启：本模组绝不会开启“{0}”或“{1}”这两项会关闭成就的世界设置。"
                    + "生成世界中从未有过的物品，算作找到了它。",
                ["help.coopHead"] = "合作",
                ["help.coop"] = "在他人的世界中，每个物品由主机的游戏生成并保存在那里；主机不需要安装本模组。",
                ["help.version"] = "CalviRio Item Spawner {0} · 已在游戏版本 {1} 上测试 · 免费，来自 calvirio.com。"
                    + "非 Miju Games 制作或认可。",
                ["key.none"] = "未设置", ["key.space"] = "空格",
                ["key.dpadUp"] = "十字键上", ["key.dpadDown"] = "十字键下", ["key.dpadLeft"] = "十字键左", ["key.dpadRight"] = "十字键右",
                ["pad.cross"] = "×", ["pad.circle"] = "○", ["pad.square"] = "□", ["pad.triangle"] = "△",
                ["info.mult"] = "{0}：{1}%（×{2}）。生效建筑：{3}。",
                ["info.multNone"] = "{0}：无（×1），放在哪里都一样。",
                ["info.addUp"] = "同一建筑中的多个会叠加。",
                ["info.pot"] = "放在花盆里没有加成。",
                ["info.elsewhere"] = "放在其他地方没有加成。",
                ["info.fuse"] = "{0} 每个引信 +{1}%，引信效果叠加。",
                ["info.fuseProduction"] = "生产速度",
                ["info.fuseTrade"] = "贸易火箭速度",
                ["info.fuseGrowth"] = "生长速度",
                ["info.fuseReach"] = "最近的机器：{0}。",
                ["info.fuseTier"] = "{1} 米内 {0} 台（{2}）",
                ["info.food"] = "食物 +{0}",
                ["info.water"] = "水分 +{0}",
                ["info.oxygen"] = "氧气 +{0}",
                ["info.toxic"] = "毒性 −{0}",
                ["info.chip"] = "{0}：在「{1}」上解码，即可永久解锁{2}。",
                ["info.chipDone"] = "{0}在这个世界已经解锁：解码这块芯片不会带来新东西。",
                ["num.decimal"] = ".", ["list.sep"] = "、", ["sentence.sep"] = "",
            },
            ["tchinese"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "任何物品，直接放進背包",
                ["sub.client"] = "任何物品，直接放進背包（由主機的遊戲產生）",
                ["search.placeholder"] = "依名稱搜尋（你的語言或英文）",
                ["tab.all"] = "全部", ["tab.recent"] = "最近", ["tab.deco"] = "裝飾", ["tab.blue"] = "藍圖",
                ["set.note"] = "為顯示的每件物品各加入一個，略過你身上、容器裡或已建造的。",
                ["set.button"] = "每樣一個：{0}",
                ["set.adding"] = "正在每樣加入一個：{0}…", ["set.added"] = "已每樣加入一個：{0} 件放入背包。",
                ["set.partial"] = "背包已滿：放入 {0} 件，{1} 件放不下。沒有任何東西掉在地上。騰出空間後再按一次即可拿到其餘的。",
                ["set.fullNone"] = "背包已滿：沒有加入任何東西。沒有任何東西掉在地上。",
                ["set.none"] = "顯示的每件物品你都已經有一個了。",
                ["set.partialTimeout"] = "放入 {0} 件後，遊戲停止了回應。",
                ["prompt.set"] = "每樣一個",
                ["help.decoHead"] = "裝飾",
                ["help.deco"] = "雕像、海報和太空衣：遊戲放在箱子裡的東西；還有只改變基地外觀的家具（床、沙發、桌子、燈"
                    + "……）。在遊戲裡，雕像、海報和家具屬於建築：在物品欄裡「{0}」，和找到的一樣。每件就是一座建築，放置時不需要配方，"
                    + "也不需要解鎖；拆除後會拿回它的材料（遊戲在殘骸中解鎖的家具，還會給出它的藍圖晶片）。「每樣一個」會加入所有顯"
                    + "示的、你身上、容器裡或已建造中還沒有的物品；搜尋可縮小範圍（「海報」）。",
                ["help.blueHead"] = "藍圖",
                ["help.blue"] = "藍圖晶片，各自以它解鎖的建築或物品命名：搜尋這個名稱，或輸入「blueprint」。"
                    + "在「{0}」上解碼一片，這張藍圖就會在這個世界永久解鎖，和找到的晶片一樣。",
                ["count.1"] = "{0} 個物品", ["count.n"] = "{0} 個物品",
                ["empty.search"] = "沒有符合「{0}」的物品。試試名稱的一部分或英文名稱。",
                ["empty.recent"] = "你產生的物品會顯示在這裡。",
                ["detail.have"] = "背包中：{0}",
                ["detail.id"] = "遊戲 ID：{0}",
                ["detail.none"] = "請選擇一個物品。",
                ["detail.unnamed"] = "遊戲沒有為 {0} 命名：不是一般的背包物品",
                ["btn.add"] = "加入 {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "填滿",
                ["result.added"] = "已放入背包：{0} × {1}。",
                ["result.partial"] = "背包已滿：放入 {0} × {1}，{2} 個放不下。沒有任何東西掉在地上。",
                ["result.fullNone"] = "背包已滿：未放入{1}。沒有任何東西掉在地上。",
                ["result.filled"] = "背包已填滿：放入 {0} × {1}。",
                ["result.fillCap"] = "已放入 {0} × {1}。填滿最多 999 個。",
                ["result.timeout"] = "遊戲沒有回應，因此沒有加入任何物品。請再試一次。",
                ["result.partialTimeout"] = "已放入 {0} × {1}，之後遊戲停止回應。",
                ["spawn.adding"] = "正在加入{0}…",
                ["spawn.notInWorld"] = "請先載入一個世界，再按 {0}。",
                ["spawn.menuOpen"] = "請先關閉開啟的視窗，再按 {0}。",
                ["spawn.busy"] = "仍在加入：請稍候。",
                ["spawn.noItems"] = "遊戲的物品清單尚未就緒。請稍後再試。",
                ["spawn.cantOpen"] = "面板暫時無法開啟。請稍後再試。",
                ["prompt.add"] = "加入", ["prompt.ten"] = "×10", ["prompt.fill"] = "填滿",
                ["prompt.move"] = "移動", ["prompt.tabs"] = "分頁", ["prompt.close"] = "關閉", ["prompt.clear"] = "清除搜尋",
                ["tip.first"] = "CalviRio Item Spawner：按 {0} 即可將任何物品直接放進背包。",
                ["tip.pad"] = "控制器：{0}。",
                ["clash.key"] = "{0} 也是遊戲的「{1}」鍵。請在 calvirio.planetcrafter.spawn.cfg 中設定其他 Key。",
                ["clash.pad"] = "{0} 在遊戲中也用於「{1}」。請在 calvirio.planetcrafter.spawn.cfg 中設定其他 PadKey。",
                ["help.keysHead"] = "按鍵",
                ["help.keys"] = "{0} 開啟或關閉此面板（控制器為 {1}）。輸入即可搜尋；方向鍵或十字鍵移動；Enter 或 A 加入"
                    + "數量，X 加入 10 個，Y 填滿（在「裝飾」中：每樣一個）；LB/RB 切換分頁；Esc 或 B 關閉。",
                ["help.searchHead"] = "搜尋",
                ["help.search"] = "搜尋會使用你所選語言的遊戲物品名稱、英文名稱和遊戲 ID。輸入名稱的一部分即可；不分大小寫和重音。",
                ["help.infoHead"] = "物品資訊",
                ["help.info"] = "物品下方顯示遊戲本身的說明；種子、幼蟲、卵、引信和食物還會顯示其效果，數值讀取自你的遊戲。"
                    + "名稱和說明來自遊戲；按鈕和本說明由 CalviRio 翻譯。",
                ["help.backpackHead"] = "放進背包",
                ["help.backpack"] = "物品會像製作時一樣進入背包。背包滿時，只放入放得下的部分，其餘不會產生："
                    + "任何東西都不會掉在地上。",
                ["help.achievementsHead"] = "成就",
                ["help.achievements"] = "成就保持開啟：本模組絕不會開啟「{0}」或「{1}」這兩項會關閉成就的世界設定。"
                    + "產生世界中從未有過的物品，算作找到了它。",
                ["help.coopHead"] = "合作",
                ["help.coop"] = "在他人的世界中，每個物品由主機的遊戲產生並儲存在那裡；主機不需要安裝本模組。",
                ["help.version"] = "CalviRio Item Spawner {0} · 已在遊戲版本 {1} 上測試 · 免費，來自 calvirio.com。"
                    + "非 Miju Games 製作或認可。",
                ["key.none"] = "未設定", ["key.space"] = "空白鍵",
                ["key.dpadUp"] = "十字鍵上", ["key.dpadDown"] = "十字鍵下", ["key.dpadLeft"] = "十字鍵左", ["key.dpadRight"] = "十字鍵右",
                ["pad.cross"] = "×", ["pad.circle"] = "○", ["pad.square"] = "□", ["pad.triangle"] = "△",
                ["info.mult"] = "{0}：{1}%（×{2}）。生效建築：{3}。",
                ["info.multNone"] = "{0}：無（×1），放在哪裡都一樣。",
                ["info.addUp"] = "同一建築中的多個會疊加。",
                ["info.pot"] = "放在花盆裡沒有加成。",
                ["info.elsewhere"] = "放在其他地方沒有加成。",
                ["info.fuse"] = "{0} 每個引信 +{1}%，引信效果疊加。",
                ["info.fuseProduction"] = "生產速度",
                ["info.fuseTrade"] = "貿易火箭速度",
                ["info.fuseGrowth"] = "生長速度",
                ["info.fuseReach"] = "最近的機器：{0}。",
                ["info.fuseTier"] = "{1} 公尺內 {0} 台（{2}）",
                ["info.food"] = "食物 +{0}",
                ["info.water"] = "水分 +{0}",
                ["info.oxygen"] = "氧氣 +{0}",
                ["info.toxic"] = "毒性 −{0}",
                ["info.chip"] = "{0}：在「{1}」上解碼，即可永久解鎖{2}。",
                ["info.chipDone"] = "{0}在這個世界已經解鎖：解碼這片晶片不會帶來新東西。",
                ["num.decimal"] = ".", ["list.sep"] = "、", ["sentence.sep"] = "",
            },
            ["japanese"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "どんなアイテムもバックパックに直接",
                ["sub.client"] = "どんなアイテムもバックパックに直接（ホストのゲームが作成）",
                ["search.placeholder"] = "名前で検索（お使いの言語または英語）",
                ["tab.all"] = "すべて", ["tab.recent"] = "最近", ["tab.deco"] = "装飾", ["tab.blue"] = "設計図",
                ["set.note"] = "表示中のものを1つずつ追加。持ち物・コンテナ内・設置済みのものは除きます。",
                ["set.button"] = "1つずつ：{0}",
                ["set.adding"] = "1つずつ追加中：{0}…", ["set.added"] = "1つずつ追加：{0}個をバックパックへ。",
                ["set.partial"] = "バックパック満杯：{0}個追加、{1}個は入らず。何も落としていません。空きを作ってもう一度押すと残りが入ります。",
                ["set.fullNone"] = "バックパックが満杯：何も追加していません。何も落としていません。",
                ["set.none"] = "表示中のものはすべて1つずつ持っています。",
                ["set.partialTimeout"] = "{0}個追加したところでゲームが応答しなくなりました。",
                ["prompt.set"] = "1つずつ",
                ["help.decoHead"] = "装飾",
                ["help.deco"] = "像、ポスター、宇宙服：ゲームが箱に入れて配るもの。そして基地の見た目だけを変える家具"
                    + "（ベッド、ソファ、テーブル、ランプなど）。ゲームでは像、ポスター、家具は建築物です。インベントリで"
                    + "「{0}」、見つけたものと同じです。1つにつき建築物1つで、レシピもアンロックも不要で設置できます。解体すると素材が"
                    + "戻ります（残骸からアンロックされる家具なら、その設計図のマイクロチップも）。「1つずつ」は、持ち物・コンテナ内・設置済みにまだない表示中のものをすべて追加します。"
                    + "検索で絞り込めます（「ポスター」）。",
                ["help.blueHead"] = "設計図",
                ["help.blue"] = "設計図のマイクロチップは、アンロックする建築物やアイテムの名前で並びます。その名前か「blueprint」で検索できます。"
                    + "「{0}」で解読すると、その設計図はこのワールドでずっとアンロックされます。見つけたチップと同じです。",
                ["count.1"] = "{0} 個", ["count.n"] = "{0} 個",
                ["empty.search"] = "「{0}」に一致するものはありません。名前の一部か英語名を試してください。",
                ["empty.recent"] = "出したアイテムがここに表示されます。",
                ["detail.have"] = "バックパック内：{0}",
                ["detail.id"] = "ゲーム内ID：{0}",
                ["detail.none"] = "アイテムを選んでください。",
                ["detail.unnamed"] = "{0} にはゲーム内の名前がありません：通常の持ち物アイテムではありません",
                ["btn.add"] = "{0} 個追加", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "満タン",
                ["result.added"] = "{1}を{0}個バックパックに追加しました。",
                ["result.partial"] = "バックパック満杯：{1}を{0}個追加、{2}個は入らず。何も落としていません。",
                ["result.fullNone"] = "バックパック満杯：{1}は追加できません。何も落としていません。",
                ["result.filled"] = "バックパックを満タンにしました：{1}を{0}個追加。",
                ["result.fillCap"] = "{1}を{0}個追加しました。満タンは999で止まります。",
                ["result.timeout"] = "ゲームが応答しなかったため、何も追加されませんでした。もう一度お試しください。",
                ["result.partialTimeout"] = "{1}を{0}個追加した後、ゲームが応答しなくなりました。",
                ["spawn.adding"] = "{0} を追加中…",
                ["spawn.notInWorld"] = "まずワールドを読み込んでから {0} を押してください。",
                ["spawn.menuOpen"] = "開いているウィンドウを閉じてから {0} を押してください。",
                ["spawn.busy"] = "追加中です：少々お待ちください。",
                ["spawn.noItems"] = "ゲームのアイテム一覧がまだ準備できていません。少し待ってからお試しください。",
                ["spawn.cantOpen"] = "今はパネルを開けません。少し待ってからお試しください。",
                ["prompt.add"] = "追加", ["prompt.ten"] = "×10", ["prompt.fill"] = "満タン",
                ["prompt.move"] = "移動", ["prompt.tabs"] = "タブ", ["prompt.close"] = "閉じる", ["prompt.clear"] = "検索をクリア",
                ["tip.first"] = "CalviRio Item Spawner：{0} を押すと、どんなアイテムもバックパックに直接入れられます。",
                ["tip.pad"] = "コントローラー：{0}。",
                ["clash.key"] = "{0} はゲームの「{1}」キーでもあります。calvirio.planetcrafter.spawn.cfg で別の Key を設定してください。",
                ["clash.pad"] = "{0} はゲームの「{1}」にも使われています。calvirio.planetcrafter.spawn.cfg で別の PadKey を設定してください。",
                ["help.keysHead"] = "操作",
                ["help.keys"] = "{0} でこのパネルを開閉（コントローラーは {1}）。入力で検索、矢印キーか十字キーで移動、Enter か A で数量を追加、"
                    + "X で 10 個、Y で満タン（装飾タブでは1つずつ）、LB/RB でタブ切替、Esc か B で閉じます。",
                ["help.searchHead"] = "検索",
                ["help.search"] = "検索はお使いの言語のゲーム内アイテム名、英語名、ゲーム内IDに対応します。"
                    + "名前の一部で十分で、大文字小文字やアクセントは区別しません。",
                ["help.infoHead"] = "アイテム情報",
                ["help.info"] = "アイテムの下に、ゲーム内の説明と、種・幼虫・卵・ヒューズ・食べ物の効果を、"
                    + "あなたのゲームから読み取った数値で表示します。"
                    + "名前と説明はゲームのもので、ボタンとこのヘルプは CalviRio による翻訳です。",
                ["help.backpackHead"] = "バックパックへ",
                ["help.backpack"] = "アイテムはクラフトと同じ方法でバックパックに入ります。満杯なら入る分だけ入り、"
                    + "残りは作られません。地面に落ちることはありません。",
                ["help.achievementsHead"] = "実績",
                ["help.achievements"] = "実績は有効のままです：このMODは実績を無効にする2つのワールド設定「{0}」と「{1}」を決してオンにしません。"
                    + "ワールドに一度もなかったアイテムを出すと、発見したことになります。",
                ["help.coopHead"] = "協力プレイ",
                ["help.coop"] = "他のプレイヤーのワールドでは、ホストのゲームが各アイテムを作成し、"
                    + "そこに保存されます。ホストにこのMODは不要です。",
                ["help.version"] = "CalviRio Item Spawner {0} · ゲームのビルド {1} でテスト済み · 無料、calvirio.com より。"
                    + "Miju Games による制作・承認ではありません。",
                ["key.none"] = "未設定", ["key.space"] = "スペース",
                ["key.dpadUp"] = "十字キー上", ["key.dpadDown"] = "十字キー下", ["key.dpadLeft"] = "十字キー左", ["key.dpadRight"] = "十字キー右",
                ["pad.cross"] = "×", ["pad.circle"] = "○", ["pad.square"] = "□", ["pad.triangle"] = "△",
                ["info.mult"] = "{0}：{1}%（×{2}）。有効な建物：{3}。",
                ["info.multNone"] = "{0}：なし（×1）、どこに置いても同じ。",
                ["info.addUp"] = "同じ建物に複数入れると合計されます。",
                ["info.pot"] = "鉢植えでは効果がありません。",
                ["info.elsewhere"] = "それ以外の場所では効果がありません。",
                ["info.fuse"] = "{0} ヒューズ1つにつき +{1}%（重ねて有効）。",
                ["info.fuseProduction"] = "生産速度",
                ["info.fuseTrade"] = "交易ロケットの速度",
                ["info.fuseGrowth"] = "成長速度",
                ["info.fuseReach"] = "最寄りのマシン：{0}。",
                ["info.fuseTier"] = "{1} m 以内の {0} 台（{2}）",
                ["info.food"] = "食料 +{0}",
                ["info.water"] = "水分 +{0}",
                ["info.oxygen"] = "酸素 +{0}",
                ["info.toxic"] = "毒性 −{0}",
                ["info.chip"] = "{0}：「{1}」で解読すると、{2}がずっとアンロックされます。",
                ["info.chipDone"] = "{0}はこのワールドでアンロック済みです。このチップを解読しても何も増えません。",
                ["num.decimal"] = ".", ["list.sep"] = "、", ["sentence.sep"] = "",
            },
            ["korean"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "어떤 아이템이든 배낭으로 바로",
                ["sub.client"] = "어떤 아이템이든 배낭으로 바로 (호스트의 게임이 생성)",
                ["search.placeholder"] = "이름으로 검색 (사용 언어 또는 영어)",
                ["tab.all"] = "전체", ["tab.recent"] = "최근", ["tab.deco"] = "장식", ["tab.blue"] = "설계도",
                ["set.note"] = "표시된 것을 하나씩 추가합니다. 소지 중이거나 보관함에 있거나 설치된 것은 뺍니다.",
                ["set.button"] = "하나씩: {0}",
                ["set.adding"] = "하나씩 추가 중: {0}…", ["set.added"] = "하나씩 추가함: {0}개를 배낭에.",
                ["set.partial"] = "배낭 가득 참: {0}개 추가, {1}개는 안 들어감. 바닥에 떨어진 것 없음. 자리를 비우고 다시 누르면 나머지가 들어갑니다.",
                ["set.fullNone"] = "배낭이 가득 참: 추가된 것 없음. 바닥에 떨어진 것 없음.",
                ["set.none"] = "표시된 것을 이미 하나씩 다 갖고 있습니다.",
                ["set.partialTimeout"] = "{0}개 추가 후 게임이 응답을 멈췄습니다.",
                ["prompt.set"] = "하나씩",
                ["help.decoHead"] = "장식",
                ["help.deco"] = "조각상, 포스터, 우주복: 게임이 상자에 넣어 주는 것들. 그리고 기지의 모습만 바꾸는 가구"
                    + "(침대, 소파, 테이블, 조명 등). 게임에서 조각상, 포스터, 가구는 건축물입니다. 인벤토리에서 "
                    + "\"{0}\", 찾은 것과 같습니다. 하나가 건축물 하나이며, 제작법도 잠금 해제도 없이 설치됩니다. 해체하면 재료를 돌려받습니다"
                    + "(게임이 잔해에서 잠금 해제하는 가구라면 그 설계도 마이크로칩도). 하나씩은 소지 중이거나 보관함에 있거나 설치된 적 "
                    + "없는 표시된 것을 모두 추가합니다. 검색으로 좁힐 수 있습니다(\"포스터\").",
                ["help.blueHead"] = "설계도",
                ["help.blue"] = "설계도 마이크로칩은 잠금 해제하는 건축물이나 아이템의 이름으로 표시됩니다. "
                    + "그 이름이나 \"blueprint\"로 검색하세요. \"{0}\"에서 해독하면 그 설계도는 이 세계에서 "
                    + "영구히 잠금 해제됩니다. 찾은 칩과 같습니다.",
                ["count.1"] = "{0}개", ["count.n"] = "{0}개",
                ["empty.search"] = "\"{0}\"와(과) 일치하는 항목이 없습니다. 이름의 일부나 영어 이름으로 검색해 보세요.",
                ["empty.recent"] = "생성한 아이템이 여기에 표시됩니다.",
                ["detail.have"] = "배낭 안: {0}",
                ["detail.id"] = "게임 ID: {0}",
                ["detail.none"] = "아이템을 선택하세요.",
                ["detail.unnamed"] = "게임에서 {0}에 이름을 붙이지 않음: 일반 인벤토리 아이템이 아님",
                ["btn.add"] = "{0}개 추가", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "채우기",
                ["result.added"] = "배낭에 {1} {0}개를 추가했습니다.",
                ["result.partial"] = "배낭 가득 참: {1} {0}개 추가, {2}개는 안 들어감. 바닥에 떨어진 것 없음.",
                ["result.fullNone"] = "배낭 가득 참: {1} 추가 못 함. 바닥에 떨어진 것 없음.",
                ["result.filled"] = "배낭을 채웠습니다: {1} {0}개 추가.",
                ["result.fillCap"] = "{1} {0}개를 추가했습니다. 채우기는 999에서 멈춥니다.",
                ["result.timeout"] = "게임이 응답하지 않아 아무것도 추가되지 않았습니다. 다시 시도하세요.",
                ["result.partialTimeout"] = "{1} {0}개를 추가한 뒤 게임이 응답을 멈췄습니다.",
                ["spawn.adding"] = "{0} 추가 중…",
                ["spawn.notInWorld"] = "먼저 월드를 불러온 다음 {0}을(를) 누르세요.",
                ["spawn.menuOpen"] = "열린 창을 먼저 닫은 다음 {0}을(를) 누르세요.",
                ["spawn.busy"] = "추가 중입니다: 잠시만요.",
                ["spawn.noItems"] = "게임의 아이템 목록이 아직 준비되지 않았습니다. 잠시 후 다시 시도하세요.",
                ["spawn.cantOpen"] = "지금은 패널을 열 수 없습니다. 잠시 후 다시 시도하세요.",
                ["prompt.add"] = "추가", ["prompt.ten"] = "×10", ["prompt.fill"] = "채우기",
                ["prompt.move"] = "이동", ["prompt.tabs"] = "탭", ["prompt.close"] = "닫기", ["prompt.clear"] = "검색 지우기",
                ["tip.first"] = "CalviRio Item Spawner: {0}을(를) 누르면 어떤 아이템이든 배낭에 바로 넣을 수 있습니다.",
                ["tip.pad"] = "컨트롤러: {0}.",
                ["clash.key"] = "{0}은(는) 게임의 \"{1}\" 키이기도 합니다. calvirio.planetcrafter.spawn.cfg에서 다른 Key를 설정하세요.",
                ["clash.pad"] = "{0}은(는) 게임에서 \"{1}\" 기능도 합니다. calvirio.planetcrafter.spawn.cfg에서 다른 PadKey를 설정하세요.",
                ["help.keysHead"] = "조작",
                ["help.keys"] = "{0}: 이 패널 열기/닫기 (컨트롤러는 {1}). 입력하면 검색, 방향키나 십자키로 이동, Enter나 A로 수량 추가, "
                    + "X로 10개, Y로 채우기(장식 탭에서는 하나씩), LB/RB로 탭 전환, Esc나 B로 닫기.",
                ["help.searchHead"] = "검색",
                ["help.search"] = "검색은 사용 언어의 게임 아이템 이름, 영어 이름, 게임 ID를 사용합니다. "
                    + "이름 일부만으로 충분하며 대소문자와 악센트는 구분하지 않습니다.",
                ["help.infoHead"] = "아이템 정보",
                ["help.info"] = "아이템 아래에 게임의 설명과, 씨앗·유충·알·퓨즈·음식의 효과를 게임에서 읽은 수치로 보여 줍니다. "
                    + "이름과 설명은 게임의 것이고, 버튼과 이 도움말은 CalviRio가 번역했습니다.",
                ["help.backpackHead"] = "배낭으로",
                ["help.backpack"] = "아이템은 제작할 때처럼 배낭에 들어갑니다. 가득 차면 들어가는 만큼만 들어가고 나머지는 "
                    + "만들어지지 않습니다. 바닥에 떨어지는 것은 없습니다.",
                ["help.achievementsHead"] = "도전 과제",
                ["help.achievements"] = "도전 과제는 계속 켜져 있습니다: 이 모드는 도전 과제를 끄는 두 월드 설정 \"{0}\"와(과) \"{1}\"을(를) "
                    + "절대 켜지 않습니다. 월드에 없던 아이템을 생성하면 발견한 것으로 칩니다.",
                ["help.coopHead"] = "협동",
                ["help.coop"] = "다른 사람의 월드에서는 호스트의 게임이 각 아이템을 만들어 그곳에 저장합니다. 호스트에게는 이 모드가 필요 없습니다.",
                ["help.version"] = "CalviRio Item Spawner {0} · 게임 빌드 {1}에서 테스트 · 무료, calvirio.com 제공. "
                    + "Miju Games가 만들거나 승인하지 않았습니다.",
                ["key.none"] = "미설정", ["key.space"] = "스페이스",
                ["key.dpadUp"] = "십자키 위", ["key.dpadDown"] = "십자키 아래", ["key.dpadLeft"] = "십자키 왼쪽", ["key.dpadRight"] = "십자키 오른쪽",
                ["pad.cross"] = "×", ["pad.circle"] = "○", ["pad.square"] = "□", ["pad.triangle"] = "△",
                ["info.mult"] = "{0}: {1}% (×{2}). 적용되는 곳: {3}.",
                ["info.multNone"] = "{0}: 없음 (×1), 어디에 두어도 같음.",
                ["info.addUp"] = "같은 건물에 여러 개 넣으면 합산됩니다.",
                ["info.pot"] = "화분에서는 효과가 없습니다.",
                ["info.elsewhere"] = "그 밖의 곳에서는 효과가 없습니다.",
                ["info.fuse"] = "{0} 퓨즈 하나당 +{1}%, 퓨즈는 합산됩니다.",
                ["info.fuseProduction"] = "생산 속도",
                ["info.fuseTrade"] = "교역 로켓 속도",
                ["info.fuseGrowth"] = "성장 속도",
                ["info.fuseReach"] = "가장 가까운 기계: {0}.",
                ["info.fuseTier"] = "{1} m 이내 {0}대 ({2})",
                ["info.food"] = "식량 +{0}",
                ["info.water"] = "수분 +{0}",
                ["info.oxygen"] = "산소 +{0}",
                ["info.toxic"] = "독성 −{0}",
                ["info.chip"] = "{0}: \"{1}\"에서 해독하면 다음이 영구히 잠금 해제됩니다: {2}.",
                ["info.chipDone"] = "이 세계에서 이미 잠금 해제됨: {0}. 이 칩을 해독해도 새로 얻는 것이 없습니다.",
                ["num.decimal"] = ".", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["polish"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Dowolny przedmiot prosto do plecaka",
                ["sub.client"] = "Dowolny przedmiot prosto do plecaka (tworzy go gra hosta)",
                ["search.placeholder"] = "Szukaj po nazwie, w swoim języku lub po angielsku",
                ["tab.all"] = "Wszystko", ["tab.recent"] = "Ostatnie", ["tab.deco"] = "Dekoracje", ["tab.blue"] = "Schematy",
                ["set.note"] = "Dodaje po jednym z każdego pokazanego, którego nie masz jeszcze przy sobie, w pojemniku ani zbudowanego.",
                ["set.button"] = "Po jednym: {0}",
                ["set.adding"] = "Dodaję po jednym: {0}…", ["set.added"] = "Dodano po jednym: {0} do plecaka.",
                ["set.partial"] = "Plecak pełny: dodano {0}, bez miejsca: {1}. Nic nie wypadło na ziemię. Zrób miejsce i naciśnij znowu po resztę.",
                ["set.fullNone"] = "Plecak jest pełny: nic nie dodano. Nic nie wypadło na ziemię.",
                ["set.none"] = "Masz już po jednym z każdego pokazanego.",
                ["set.partialTimeout"] = "Dodano {0}, potem gra przestała odpowiadać.",
                ["prompt.set"] = "Po jednym",
                ["help.decoHead"] = "Dekoracje",
                ["help.deco"] = "Posążki, plakaty i kombinezony ze skrzyń gry oraz meble, które zmieniają tylko wygląd bazy "
                    + "(łóżka, sofy, stoły, lampy…). W grze posążki, plakaty i meble są budowlami: w ekwipunku „{0}”, jak przy "
                    + "znalezionych. Każdy to jedna budowla, stawiana bez receptury i bez odblokowania; rozbierz ją, a "
                    + "odzyskasz jej części (a przy meblu, który gra odblokowuje we wrakach, także jego mikroczip ze "
                    + "schematem). Po jednym dodaje wszystko pokazane, czego nie masz jeszcze przy sobie, w pojemniku ani "
                    + "zbudowanego; wyszukiwanie zawęża listę („plakat”).",
                ["help.blueHead"] = "Schematy",
                ["help.blue"] = "Mikroczipy ze schematami, każdy pod nazwą budowli lub przedmiotu, który odblokowuje: "
                    + "szukaj tej nazwy albo „blueprint”. Rozszyfruj jeden na urządzeniu „{0}”, a ten schemat zostanie "
                    + "odblokowany na stałe w tym świecie, jak przy znalezionym czipie.",
                ["count.1"] = "Przedmioty: {0}", ["count.n"] = "Przedmioty: {0}",
                ["empty.search"] = "Nic nie pasuje do „{0}”. Wpisz część nazwy albo nazwę angielską.",
                ["empty.recent"] = "Tu pojawią się stworzone przez ciebie przedmioty.",
                ["detail.have"] = "W plecaku: {0}",
                ["detail.id"] = "ID w grze: {0}",
                ["detail.none"] = "Wybierz przedmiot.",
                ["detail.unnamed"] = "Gra nie nadaje nazwy {0}: to nie jest zwykły przedmiot ekwipunku",
                ["btn.add"] = "Dodaj {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Wypełnij",
                ["result.added"] = "Dodano do plecaka: {0} × {1}.",
                ["result.partial"] = "Plecak pełny: dodano {0} × {1}, bez miejsca: {2}. Nic nie wypadło na ziemię.",
                ["result.fullNone"] = "Plecak jest pełny: {1} się nie mieści. Nic nie wypadło na ziemię.",
                ["result.filled"] = "Plecak wypełniony: dodano {0} × {1}.",
                ["result.fillCap"] = "Dodano {0} × {1}. Wypełnianie kończy się na 999.",
                ["result.timeout"] = "Gra nie odpowiedziała, więc nic nie dodano. Spróbuj ponownie.",
                ["result.partialTimeout"] = "Dodano {0} × {1}, potem gra przestała odpowiadać.",
                ["spawn.adding"] = "Dodawanie: {0}…",
                ["spawn.notInWorld"] = "Najpierw wczytaj świat, potem naciśnij {0}.",
                ["spawn.menuOpen"] = "Najpierw zamknij otwarte okno, potem naciśnij {0}.",
                ["spawn.busy"] = "Jeszcze dodaję: chwileczkę.",
                ["spawn.noItems"] = "Lista przedmiotów gry nie jest jeszcze gotowa. Spróbuj za chwilę.",
                ["spawn.cantOpen"] = "Panel nie może się teraz otworzyć. Spróbuj za chwilę.",
                ["prompt.add"] = "Dodaj", ["prompt.ten"] = "×10", ["prompt.fill"] = "Wypełnij",
                ["prompt.move"] = "Ruch", ["prompt.tabs"] = "Karty", ["prompt.close"] = "Zamknij", ["prompt.clear"] = "Wyczyść",
                ["tip.first"] = "CalviRio Item Spawner: naciśnij {0}, aby włożyć dowolny przedmiot prosto do plecaka.",
                ["tip.pad"] = "Na kontrolerze: {0}.",
                ["clash.key"] = "{0} to także klawisz gry „{1}”. Ustaw inny Key w calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} uruchamia też „{1}” w grze. Ustaw inny PadKey w calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Klawisze",
                ["help.keys"] = "{0} otwiera i zamyka ten panel ({1} na kontrolerze). Pisz, aby szukać; strzałki lub krzyżak "
                    + "przesuwają; Enter lub A dodaje ilość, X dodaje 10, Y wypełnia (w Dekoracjach: po jednym); LB/RB "
                    + "zmieniają kartę; Esc lub B zamyka.",
                ["help.searchHead"] = "Wyszukiwanie",
                ["help.search"] = "Wyszukiwanie używa nazw przedmiotów z gry w twoim języku, nazw angielskich i "
                    + "identyfikatorów gry. Wystarczy część nazwy; znaki diakrytyczne i wielkość liter nie mają znaczenia.",
                ["help.infoHead"] = "Informacje o przedmiocie",
                ["help.info"] = "Pod przedmiotem: opis z gry, a dla nasion, larw, jaj, aktywatorów i jedzenia także jego "
                    + "działanie, z wartościami odczytanymi z twojej gry. Nazwy i opisy pochodzą z gry; przyciski i tę "
                    + "pomoc przetłumaczył CalviRio.",
                ["help.backpackHead"] = "Do plecaka",
                ["help.backpack"] = "Przedmioty trafiają do plecaka jak przy wytwarzaniu. Gdy jest pełny, trafia tam to, co "
                    + "się zmieści, a reszta nie powstaje: nic nigdy nie wypada na ziemię.",
                ["help.achievementsHead"] = "Osiągnięcia",
                ["help.achievements"] = "Osiągnięcia pozostają włączone: ten mod nigdy nie włącza „{0}” ani „{1}”, dwóch ustawień "
                    + "świata, które je wyłączają. Stworzenie przedmiotu, którego świat nigdy nie miał, liczy się jako "
                    + "jego znalezienie.",
                ["help.coopHead"] = "Kooperacja",
                ["help.coop"] = "W świecie innego gracza każdy przedmiot tworzy gra hosta, więc zapisuje się u niego; "
                    + "host nie potrzebuje tego moda.",
                ["help.version"] = "CalviRio Item Spawner {0} · testowany na wersji gry {1} · za darmo, z calvirio.com. Nie "
                    + "jest dziełem Miju Games ani przez nią wspierany.",
                ["key.none"] = "nieustawiony", ["key.space"] = "Spacja",
                ["key.dpadUp"] = "Krzyżak w górę", ["key.dpadDown"] = "Krzyżak w dół", ["key.dpadLeft"] = "Krzyżak w lewo", ["key.dpadRight"] = "Krzyżak w prawo",
                ["pad.cross"] = "Krzyżyk", ["pad.circle"] = "Kółko", ["pad.square"] = "Kwadrat", ["pad.triangle"] = "Trójkąt",
                ["info.mult"] = "{0}: {1}% (×{2}). Działa w: {3}.",
                ["info.multNone"] = "{0}: brak (×1), gdziekolwiek trafi.",
                ["info.addUp"] = "Kilka w jednym budynku sumuje się.",
                ["info.pot"] = "W donicy nic nie daje.",
                ["info.elsewhere"] = "Gdzie indziej nic nie daje.",
                ["info.fuse"] = "{0} +{1}% na aktywator; aktywatory się sumują.",
                ["info.fuseProduction"] = "Szybkość produkcji",
                ["info.fuseTrade"] = "Szybkość rakiet handlowych",
                ["info.fuseGrowth"] = "Szybkość wzrostu",
                ["info.fuseReach"] = "Najbliższe maszyny: {0}.",
                ["info.fuseTier"] = "{0} w promieniu {1} m ({2})",
                ["info.food"] = "Pożywienie +{0}",
                ["info.water"] = "Nawodnienie +{0}",
                ["info.oxygen"] = "Tlen +{0}",
                ["info.toxic"] = "Toksyczność −{0}",
                ["info.chip"] = "{0}: rozszyfrowanie na urządzeniu „{1}” odblokowuje na stałe: {2}.",
                ["info.chipDone"] = "Już odblokowano w tym świecie: {0}. Rozszyfrowanie tego czipu nic nie da.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["russian"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Любой предмет — прямо в рюкзак",
                ["sub.client"] = "Любой предмет — прямо в рюкзак (его создаёт игра хоста)",
                ["search.placeholder"] = "Поиск по названию — на вашем языке или по-английски",
                ["tab.all"] = "Все", ["tab.recent"] = "Недавние", ["tab.deco"] = "Декор", ["tab.blue"] = "Чертежи",
                ["set.note"] = "Добавляет по одному из каждого показанного, чего ещё нет при вас, в контейнере или в постройках.",
                ["set.button"] = "По одному: {0}",
                ["set.adding"] = "Добавляем по одному: {0}…", ["set.added"] = "Добавлено по одному: {0} в рюкзак.",
                ["set.partial"] = "Рюкзак полон: добавлено {0}, не поместилось: {1}. Ничего не выпало на землю. Освободите место и нажмите ещё раз за остальным.",
                ["set.fullNone"] = "Рюкзак полон: ничего не добавлено. Ничего не выпало на землю.",
                ["set.none"] = "У вас уже есть по одному из каждого показанного.",
                ["set.partialTimeout"] = "Добавлено {0}, затем игра перестала отвечать.",
                ["prompt.set"] = "По одному",
                ["help.decoHead"] = "Декор",
                ["help.deco"] = "Статуэтки, плакаты и скафандры из ящиков игры, а также мебель, которая меняет только вид базы "
                    + "(кровати, диваны, столы, лампы…). В игре статуэтки, плакаты и мебель — постройки: в инвентаре "
                    + "«{0}», как с найденными. Каждая — одна постройка, ставится без рецепта и без разблокировки; "
                    + "разберите её, и вы получите детали обратно (а у мебели, которую игра разблокирует в обломках "
                    + "кораблей, ещё и её микрочип с чертежом). «По одному» добавляет всё показанное, чего ещё нет при вас, "
                    + "в контейнере или в постройках; поиск сужает список («плакат»).",
                ["help.blueHead"] = "Чертежи",
                ["help.blue"] = "Микрочипы с чертежами, каждый под названием постройки или предмета, который он разблокирует: "
                    + "ищите по этому названию или по «blueprint». Расшифруйте чип в постройке «{0}», и этот чертёж "
                    + "будет разблокирован в этом мире навсегда, как с найденным чипом.",
                ["count.1"] = "Предметов: {0}", ["count.n"] = "Предметов: {0}",
                ["empty.search"] = "Ничего не найдено по «{0}». Введите часть названия или английское название.",
                ["empty.recent"] = "Здесь появятся созданные вами предметы.",
                ["detail.have"] = "В рюкзаке: {0}",
                ["detail.id"] = "ID в игре: {0}",
                ["detail.none"] = "Выберите предмет.",
                ["detail.unnamed"] = "У {0} нет названия в игре: это не обычный предмет инвентаря",
                ["btn.add"] = "Добавить {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Заполнить",
                ["result.added"] = "Добавлено в рюкзак: {0} × {1}.",
                ["result.partial"] = "Рюкзак полон: добавлено {0} × {1}, не поместилось: {2}. Ничего не выпало на землю.",
                ["result.fullNone"] = "Рюкзак полон: {1} не помещается. Ничего не выпало на землю.",
                ["result.filled"] = "Рюкзак заполнен: добавлено {0} × {1}.",
                ["result.fillCap"] = "Добавлено {0} × {1}. Заполнение останавливается на 999.",
                ["result.timeout"] = "Игра не ответила, поэтому ничего не добавлено. Попробуйте ещё раз.",
                ["result.partialTimeout"] = "Добавлено {0} × {1}, затем игра перестала отвечать.",
                ["spawn.adding"] = "Добавляю: {0}…",
                ["spawn.notInWorld"] = "Сначала загрузите мир, затем нажмите {0}.",
                ["spawn.menuOpen"] = "Сначала закройте открытое окно, затем нажмите {0}.",
                ["spawn.busy"] = "Ещё добавляю: секунду.",
                ["spawn.noItems"] = "Список предметов игры ещё не готов. Попробуйте чуть позже.",
                ["spawn.cantOpen"] = "Панель сейчас не открывается. Попробуйте чуть позже.",
                ["prompt.add"] = "Добавить", ["prompt.ten"] = "×10", ["prompt.fill"] = "Заполнить",
                ["prompt.move"] = "Выбор", ["prompt.tabs"] = "Вкладки", ["prompt.close"] = "Закрыть", ["prompt.clear"] = "Очистить",
                ["tip.first"] = "CalviRio Item Spawner: нажмите {0}, чтобы положить любой предмет прямо в рюкзак.",
                ["tip.pad"] = "На геймпаде: {0}.",
                ["clash.key"] = "{0} — это также клавиша игры «{1}». Задайте другой Key в calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} также выполняет «{1}» в игре. Задайте другой PadKey в calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Управление",
                ["help.keys"] = "{0} открывает и закрывает эту панель ({1} на геймпаде). Печатайте для поиска; стрелки или "
                    + "крестовина — выбор; Enter или A добавляет количество, X — 10 штук, Y заполняет (в «Декоре» — по "
                    + "одному); LB/RB — вкладки; Esc или B закрывает.",
                ["help.searchHead"] = "Поиск",
                ["help.search"] = "Поиск идёт по игровым названиям предметов на вашем языке, по английским названиям и "
                    + "игровым ID. Достаточно части названия; регистр и диакритика не важны.",
                ["help.infoHead"] = "О предмете",
                ["help.info"] = "Под предметом — описание из игры, а для семян, личинок, икры, предохранителей и еды — "
                    + "что он делает, со значениями из вашей игры. Названия и описания — из игры; кнопки и эту справку перевели в CalviRio.",
                ["help.backpackHead"] = "В рюкзак",
                ["help.backpack"] = "Предметы попадают в рюкзак так же, как при создании. Если он полон, входит то, что "
                    + "помещается, а остальное не создаётся: на землю ничего не падает.",
                ["help.achievementsHead"] = "Достижения",
                ["help.achievements"] = "Достижения остаются включены: мод никогда не включает «{0}» и «{1}» — две настройки "
                    + "мира, которые их отключают. Создать предмет, которого в мире ещё не было, — значит найти его.",
                ["help.coopHead"] = "Кооператив",
                ["help.coop"] = "В чужом мире каждый предмет создаёт игра хоста, поэтому он сохраняется там; хосту этот мод не нужен.",
                ["help.version"] = "CalviRio Item Spawner {0} · проверен на версии игры {1} · бесплатно, с calvirio.com. "
                    + "Не создан и не одобрен Miju Games.",
                ["key.none"] = "не задано", ["key.space"] = "Пробел",
                ["key.dpadUp"] = "Крестовина вверх", ["key.dpadDown"] = "Крестовина вниз", ["key.dpadLeft"] = "Крестовина влево", ["key.dpadRight"] = "Крестовина вправо",
                ["pad.cross"] = "Крест", ["pad.circle"] = "Круг", ["pad.square"] = "Квадрат", ["pad.triangle"] = "Треугольник",
                ["info.mult"] = "{0}: {1} % (×{2}). Действует в: {3}.",
                ["info.multNone"] = "{0}: нет (×1), где бы ни было.",
                ["info.addUp"] = "Несколько в одном здании складываются.",
                ["info.pot"] = "В горшке ничего не даёт.",
                ["info.elsewhere"] = "В другом месте ничего не даёт.",
                ["info.fuse"] = "{0} +{1} % за предохранитель; предохранители складываются.",
                ["info.fuseProduction"] = "Скорость производства",
                ["info.fuseTrade"] = "Скорость торговых ракет",
                ["info.fuseGrowth"] = "Скорость роста",
                ["info.fuseReach"] = "Ближайшие машины: {0}.",
                ["info.fuseTier"] = "{0} в радиусе {1} м ({2})",
                ["info.food"] = "Еда +{0}",
                ["info.water"] = "Вода +{0}",
                ["info.oxygen"] = "Кислород +{0}",
                ["info.toxic"] = "Токсичность −{0}",
                ["info.chip"] = "{0}: расшифровка в постройке «{1}» навсегда разблокирует: {2}.",
                ["info.chipDone"] = "Уже разблокировано в этом мире: {0}. Расшифровка этого чипа ничего не даст.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["turk"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Her eşya, doğrudan sırt çantana",
                ["sub.client"] = "Her eşya, doğrudan sırt çantana (eşyayı hostun oyunu oluşturur)",
                ["search.placeholder"] = "Ada göre ara: kendi dilinde veya İngilizce",
                ["tab.all"] = "Tümü", ["tab.recent"] = "Son", ["tab.deco"] = "Dekor", ["tab.blue"] = "Planlar",
                ["set.note"] = "Gösterilenlerden üzerinde, bir kapta ya da inşa edilmiş olarak henüz olmayan her birinden bir tane ekler.",
                ["set.button"] = "Her birinden: {0}",
                ["set.adding"] = "Her birinden bir tane ekleniyor: {0}…", ["set.added"] = "Her birinden bir tane eklendi: sırt çantasına {0}.",
                ["set.partial"] = "Sırt çantası dolu: {0} eklendi, {1} sığmadı. Yere hiçbir şey düşmedi. Yer aç ve kalanı için tekrar bas.",
                ["set.fullNone"] = "Sırt çantan dolu: hiçbir şey eklenmedi. Yere hiçbir şey düşmedi.",
                ["set.none"] = "Gösterilenlerin her birinden zaten bir tane var.",
                ["set.partialTimeout"] = "{0} eklendi, sonra oyun yanıt vermeyi bıraktı.",
                ["prompt.set"] = "Her birinden",
                ["help.decoHead"] = "Dekor",
                ["help.deco"] = "Oyunun sandıklarından figürler, posterler ve uzay giysileri; bir de yalnızca üssün görünüşünü "
                    + "değiştiren mobilyalar (yataklar, kanepeler, masalar, lambalar…). Oyunda figürler, posterler ve mobilyalar "
                    + "yapıdır: envanterde \"{0}\", bulduğun gibi. Her biri tek bir yapıdır, tarif ve kilit açma gerekmeden kurulur; "
                    + "söktüğünde parçalarını geri alırsın (oyunun enkazlarda kilidini açtığı bir mobilyada ayrıca plan mikroçipini "
                    + "de). Her birinden, gösterilenlerden üzerinde, bir kapta ya da inşa edilmiş olarak henüz olmayanların hepsini "
                    + "ekler; arama listeyi daraltır (\"poster\").",
                ["help.blueHead"] = "Planlar",
                ["help.blue"] = "Plan mikroçipleri, her biri kilidini açtığı yapının ya da eşyanın adıyla listelenir: o adla ya da "
                    + "\"blueprint\" ile ara. Birini \"{0}\" yapısında deşifre et; o planın kilidi bu dünyada kalıcı olarak açılır, "
                    + "bulduğun bir çipteki gibi.",
                ["count.1"] = "{0} eşya", ["count.n"] = "{0} eşya",
                ["empty.search"] = "\"{0}\" ile eşleşen bir şey yok. Adın bir kısmını veya İngilizce adını dene.",
                ["empty.recent"] = "Oluşturduğun eşyalar burada görünür.",
                ["detail.have"] = "Sırt çantanda: {0}",
                ["detail.id"] = "Oyun kimliği: {0}",
                ["detail.none"] = "Bir eşya seç.",
                ["detail.unnamed"] = "Oyun {0} için ad vermiyor: olağan bir envanter eşyası değil",
                ["btn.add"] = "{0} ekle", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Doldur",
                ["result.added"] = "Sırt çantasına eklendi: {0} × {1}.",
                ["result.partial"] = "Sırt çantası dolu: {0} × {1} eklendi, {2} sığmadı. Yere hiçbir şey düşmedi.",
                ["result.fullNone"] = "Sırt çantan dolu: {1} eklenmedi. Yere hiçbir şey düşmedi.",
                ["result.filled"] = "Sırt çantası dolduruldu: {0} × {1} eklendi.",
                ["result.fillCap"] = "{0} × {1} eklendi. Doldurma 999'da durur.",
                ["result.timeout"] = "Oyun yanıt vermedi, hiçbir şey eklenmedi. Tekrar dene.",
                ["result.partialTimeout"] = "{0} × {1} eklendi, sonra oyun yanıt vermeyi bıraktı.",
                ["spawn.adding"] = "Ekleniyor: {0}…",
                ["spawn.notInWorld"] = "Önce bir dünya yükle, sonra {0} tuşuna bas.",
                ["spawn.menuOpen"] = "Önce açık pencereyi kapat, sonra {0} tuşuna bas.",
                ["spawn.busy"] = "Hâlâ ekleniyor: bir saniye.",
                ["spawn.noItems"] = "Oyunun eşya listesi henüz hazır değil. Birazdan tekrar dene.",
                ["spawn.cantOpen"] = "Panel şu anda açılamıyor. Birazdan tekrar dene.",
                ["prompt.add"] = "Ekle", ["prompt.ten"] = "×10", ["prompt.fill"] = "Doldur",
                ["prompt.move"] = "Gezin", ["prompt.tabs"] = "Sekmeler", ["prompt.close"] = "Kapat", ["prompt.clear"] = "Aramayı sil",
                ["tip.first"] = "CalviRio Item Spawner: Her eşyayı doğrudan sırt çantana koymak için {0} tuşuna bas.",
                ["tip.pad"] = "Kontrolcüde: {0}.",
                ["clash.key"] = "{0} aynı zamanda oyunun \"{1}\" tuşu. calvirio.planetcrafter.spawn.cfg içinde başka bir Key ayarla.",
                ["clash.pad"] = "{0} oyunda \"{1}\" işlevini de yapıyor. calvirio.planetcrafter.spawn.cfg içinde başka bir PadKey ayarla.",
                ["help.keysHead"] = "Tuşlar",
                ["help.keys"] = "{0} bu paneli açar ve kapatır (kontrolcüde {1}). Aramak için yaz; oklar veya yön tuşları gezinir; "
                    + "Enter veya A miktarı ekler, X 10 ekler, Y doldurur (Dekor'da: her birinden bir tane); LB/RB sekme değiştirir; "
                    + "Esc veya B kapatır.",
                ["help.searchHead"] = "Arama",
                ["help.search"] = "Arama, oyunun senin dilindeki eşya adlarını, İngilizce adları ve oyun kimliklerini kullanır. "
                    + "Adın bir kısmı yeter; aksanlar ve büyük harfler önemli değil.",
                ["help.infoHead"] = "Eşya bilgisi",
                ["help.info"] = "Eşyanın altında: oyunun kendi açıklaması ve tohum, larva, yumurta, kapsül ve yiyecekler için "
                    + "ne işe yaradığı; değerler oyunundan okunur. Adlar ve açıklamalar oyuna ait; düğmeleri ve bu yardımı CalviRio çevirdi.",
                ["help.backpackHead"] = "Sırt çantasına",
                ["help.backpack"] = "Eşyalar, üretimde olduğu gibi sırt çantana girer. Doluysa sığan kadarı girer, gerisi "
                    + "oluşturulmaz: yere asla bir şey düşmez.",
                ["help.achievementsHead"] = "Başarımlar",
                ["help.achievements"] = "Başarımlar açık kalır: bu mod, onları kapatan iki dünya ayarını, \"{0}\" ve \"{1}\" "
                    + "seçeneklerini asla açmaz. Dünyada hiç olmamış bir eşyayı oluşturmak, onu bulmak sayılır.",
                ["help.coopHead"] = "Ortak oyun",
                ["help.coop"] = "Başkasının dünyasında her eşyayı hostun oyunu oluşturur, yani orada kaydedilir; hostun bu moda ihtiyacı yok.",
                ["help.version"] = "CalviRio Item Spawner {0} · oyunun {1} sürümünde test edildi · ücretsiz, calvirio.com'dan. "
                    + "Miju Games tarafından yapılmadı veya onaylanmadı.",
                ["key.none"] = "atanmadı", ["key.space"] = "Boşluk",
                ["key.dpadUp"] = "Yön yukarı", ["key.dpadDown"] = "Yön aşağı", ["key.dpadLeft"] = "Yön sol", ["key.dpadRight"] = "Yön sağ",
                ["pad.cross"] = "Çarpı", ["pad.circle"] = "Daire", ["pad.square"] = "Kare", ["pad.triangle"] = "Üçgen",
                ["info.mult"] = "{0}: %{1} (×{2}). Geçerli olduğu yer: {3}.",
                ["info.multNone"] = "{0}: yok (×1), nerede olursa olsun.",
                ["info.addUp"] = "Aynı binada birden fazlası toplanır.",
                ["info.pot"] = "Saksıda hiçbir şey katmaz.",
                ["info.elsewhere"] = "Başka yerde hiçbir şey katmaz.",
                ["info.fuse"] = "{0} kapsül başına +%{1}; kapsüller toplanır.",
                ["info.fuseProduction"] = "Üretim hızı",
                ["info.fuseTrade"] = "Ticaret roketi hızı",
                ["info.fuseGrowth"] = "Büyüme hızı",
                ["info.fuseReach"] = "En yakın makineler: {0}.",
                ["info.fuseTier"] = "{1} m içinde {0} ({2})",
                ["info.food"] = "Yiyecek +{0}",
                ["info.water"] = "Su +{0}",
                ["info.oxygen"] = "Oksijen +{0}",
                ["info.toxic"] = "Zehirlilik −{0}",
                ["info.chip"] = "{0}: \"{1}\" yapısında deşifre edilince kilidi kalıcı olarak açılır: {2}.",
                ["info.chipDone"] = "Bu dünyada kilidi zaten açık: {0}. Bu çipi deşifre etmek yeni bir şey katmaz.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
            ["italian"] = new Dictionary<string, string>(StringComparer.Ordinal)
            {
                ["title"] = "CalviRio Item Spawner",
                ["sub.solo"] = "Qualsiasi oggetto, dritto nel tuo zaino",
                ["sub.client"] = "Qualsiasi oggetto, dritto nel tuo zaino (lo crea la partita dell'host)",
                ["search.placeholder"] = "Cerca per nome, nella tua lingua o in inglese",
                ["tab.all"] = "Tutti", ["tab.recent"] = "Recenti", ["tab.deco"] = "Decorazioni", ["tab.blue"] = "Progetti",
                ["set.note"] = "Aggiunge uno di ogni oggetto mostrato che non hai ancora addosso, in un contenitore o costruito.",
                ["set.button"] = "Uno di ogni: {0}",
                ["set.adding"] = "Aggiungo uno di ogni: {0}…", ["set.added"] = "Uno di ogni aggiunto: {0} nello zaino.",
                ["set.partial"] = "Zaino pieno: {0} dentro, {1} senza posto. Niente è caduto a terra. Fai spazio e premi "
                    + "di nuovo per il resto.",
                ["set.fullNone"] = "Il tuo zaino è pieno: niente aggiunto. Niente è caduto a terra.",
                ["set.none"] = "Hai già uno di ogni oggetto mostrato.",
                ["set.partialTimeout"] = "{0} aggiunti, poi il gioco ha smesso di rispondere.",
                ["prompt.set"] = "Uno di ogni",
                ["help.decoHead"] = "Decorazioni",
                ["help.deco"] = "Effigie, manifesti e tute spaziali dalle casse del gioco, e i mobili che cambiano solo "
                    + "l'aspetto di una base (letti, divani, tavoli, lampade…). Nel gioco effigie, manifesti e mobili sono "
                    + "costruzioni: nell'inventario, «{0}», come per quelli che trovi. Ognuno è una costruzione, piazzata "
                    + "senza ricetta né sblocco; smontala e riavrai i suoi componenti (e, per un mobile che il gioco "
                    + "sblocca nei relitti, il suo microchip con progetto). Uno di ogni aggiunge tutto ciò che è mostrato e "
                    + "che non hai ancora addosso, in un contenitore o costruito; una ricerca restringe l'elenco "
                    + "(«manifesto»).",
                ["help.blueHead"] = "Progetti",
                ["help.blue"] = "I microchip con progetto, ognuno sotto il nome della costruzione o dell'oggetto che "
                    + "sblocca: cerca quel nome, o «blueprint». Decodificane uno allo «{0}» e quel progetto resta "
                    + "sbloccato per sempre in questo mondo, come con un chip trovato.",
                ["count.1"] = "{0} oggetto", ["count.n"] = "{0} oggetti",
                ["empty.search"] = "Nessun risultato per «{0}». Prova una parte del nome o il nome inglese.",
                ["empty.recent"] = "Qui compaiono gli oggetti che generi.",
                ["detail.have"] = "Nel tuo zaino: {0}",
                ["detail.id"] = "ID di gioco: {0}",
                ["detail.none"] = "Scegli un oggetto.",
                ["detail.unnamed"] = "Il gioco non dà un nome a {0}: non è un normale oggetto d'inventario",
                ["btn.add"] = "Aggiungi {0}", ["btn.one"] = "×1", ["btn.ten"] = "×10", ["btn.fill"] = "Riempi",
                ["result.added"] = "Aggiunto allo zaino: {0} × {1}.",
                ["result.partial"] = "Zaino pieno: {0} × {1} dentro, {2} senza posto. Niente è caduto a terra.",
                ["result.fullNone"] = "Il tuo zaino è pieno: nessun posto per {1}. Niente è caduto a terra.",
                ["result.filled"] = "Zaino riempito con {0} × {1}.",
                ["result.fillCap"] = "Aggiunto: {0} × {1}. Riempi si ferma a 999.",
                ["result.timeout"] = "Il gioco non ha risposto, quindi non è stato aggiunto nulla. Riprova.",
                ["result.partialTimeout"] = "Aggiunto: {0} × {1}; poi il gioco ha smesso di rispondere.",
                ["spawn.adding"] = "Aggiunta di {0}…",
                ["spawn.notInWorld"] = "Prima carica un mondo, poi premi {0}.",
                ["spawn.menuOpen"] = "Prima chiudi la finestra aperta, poi premi {0}.",
                ["spawn.busy"] = "Aggiunta in corso: un attimo.",
                ["spawn.noItems"] = "L'elenco oggetti del gioco non è ancora pronto. Riprova tra un attimo.",
                ["spawn.cantOpen"] = "Il pannello non può aprirsi ora. Riprova tra un attimo.",
                ["prompt.add"] = "Aggiungi", ["prompt.ten"] = "×10", ["prompt.fill"] = "Riempi",
                ["prompt.move"] = "Sposta", ["prompt.tabs"] = "Schede", ["prompt.close"] = "Chiudi", ["prompt.clear"] = "Cancella ricerca",
                ["tip.first"] = "CalviRio Item Spawner: premi {0} per mettere qualsiasi oggetto dritto nel tuo zaino.",
                ["tip.pad"] = "Con il controller: {0}.",
                ["clash.key"] = "{0} è anche il tasto «{1}» del gioco. Imposta un'altra Key in calvirio.planetcrafter.spawn.cfg.",
                ["clash.pad"] = "{0} fa anche «{1}» nel gioco. Imposta un altro PadKey in calvirio.planetcrafter.spawn.cfg.",
                ["help.keysHead"] = "Tasti",
                ["help.keys"] = "{0} apre e chiude questo pannello ({1} con il controller). Scrivi per cercare; frecce o croce "
                    + "direzionale per muoverti; Invio o A aggiunge la quantità, X ne aggiunge 10, Y riempie (in "
                    + "Decorazioni: uno di ogni); LB/RB cambiano scheda; Esc o B chiude.",
                ["help.searchHead"] = "Ricerca",
                ["help.search"] = "La ricerca usa i nomi degli oggetti del gioco nella tua lingua, i nomi inglesi e gli ID di "
                    + "gioco. Basta una parte del nome; accenti e maiuscole non contano.",
                ["help.infoHead"] = "Info oggetto",
                ["help.info"] = "Sotto l'oggetto: la descrizione del gioco e, per semi, larve, uova, fusibili e cibo, cosa "
                    + "fa, con i valori letti dal tuo gioco. Nomi e descrizioni sono del gioco; pulsanti e questa guida "
                    + "sono tradotti da CalviRio.",
                ["help.backpackHead"] = "Nello zaino",
                ["help.backpack"] = "Gli oggetti entrano nello zaino come quando li crei. Se è pieno, entra ciò che ci sta e "
                    + "il resto non viene creato: niente cade mai a terra.",
                ["help.achievementsHead"] = "Obiettivi",
                ["help.achievements"] = "Gli obiettivi restano attivi: questa mod non attiva mai «{0}» né «{1}», le due impostazioni "
                    + "del mondo che li disattivano. Generare un oggetto che il mondo non ha mai avuto conta come "
                    + "trovarlo.",
                ["help.coopHead"] = "Cooperativa",
                ["help.coop"] = "Nel mondo di un altro giocatore è la partita dell'host a creare ogni oggetto, quindi viene "
                    + "salvato lì; l'host non ha bisogno di questa mod.",
                ["help.version"] = "CalviRio Item Spawner {0} · testato sulla versione {1} del gioco · gratis, da "
                    + "calvirio.com. Non realizzato né approvato da Miju Games.",
                ["key.none"] = "non impostato", ["key.space"] = "Spazio",
                ["key.dpadUp"] = "Croce su", ["key.dpadDown"] = "Croce giù", ["key.dpadLeft"] = "Croce sinistra", ["key.dpadRight"] = "Croce destra",
                ["pad.cross"] = "Croce", ["pad.circle"] = "Cerchio", ["pad.square"] = "Quadrato", ["pad.triangle"] = "Triangolo",
                ["info.mult"] = "{0}: {1}% (×{2}). Conta in: {3}.",
                ["info.multNone"] = "{0}: nessuno (×1), ovunque sia.",
                ["info.addUp"] = "Più d'uno nello stesso edificio si sommano.",
                ["info.pot"] = "In un vaso non dà nulla.",
                ["info.elsewhere"] = "Altrove non dà nulla.",
                ["info.fuse"] = "{0} +{1}% per fusibile; i fusibili si sommano.",
                ["info.fuseProduction"] = "Velocità di produzione",
                ["info.fuseTrade"] = "Velocità dei razzi commerciali",
                ["info.fuseGrowth"] = "Velocità di crescita",
                ["info.fuseReach"] = "Macchine più vicine: {0}.",
                ["info.fuseTier"] = "{0} entro {1} m ({2})",
                ["info.food"] = "Cibo +{0}",
                ["info.water"] = "Idratazione +{0}",
                ["info.oxygen"] = "Ossigeno +{0}",
                ["info.toxic"] = "Tossicità −{0}",
                ["info.chip"] = "{0}: decodificalo allo «{1}» per sbloccare per sempre {2}.",
                ["info.chipDone"] = "Già sbloccato in questo mondo: {0}. Decodificare questo chip non aggiunge nulla.",
                ["num.decimal"] = ",", ["list.sep"] = ", ", ["sentence.sep"] = " ",
            },
        };
    }
}
