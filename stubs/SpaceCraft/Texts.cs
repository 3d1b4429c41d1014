// Stand-in for the game (SpaceCraft): its localized texts, the readable names built from them, and its text ids.
using System.Collections.Generic;

namespace SpaceCraft
{
    public static class GameConfig
    {
        public const string localizationGroupNameId = "GROUP_NAME_";
        public const string localizationGroupDescriptionId = "GROUP_DESC_";
    }

    public static class Localization
    {
        // Language -> key -> text, replaced whole by Load.
        private static Dictionary<string, Dictionary<string, string>> localizationDictionary =
            new Dictionary<string, Dictionary<string, string>>();
        private static string currentLangage = "english";

        public static void Load(Dictionary<string, Dictionary<string, string>> texts) { localizationDictionary = texts; }

        public static void SetLanguage(string language) { currentLangage = language; }

        // A key the current language lacks reads as empty, not as the key.
        public static string GetLocalizedString(string key)
        {
            return localizationDictionary != null && localizationDictionary.TryGetValue(currentLangage, out Dictionary<string, string> texts)
                && texts.TryGetValue(key, out string text) ? text : "";
        }
    }

    public static class Readable
    {
        // An untranslated group shows its id.
        public static string GetGroupName(Group group)
        {
            string text = Localization.GetLocalizedString(GameConfig.localizationGroupNameId + group.GetId());
            return text == "" ? group.GetId() : text;
        }

        public static string GetGroupDescription(Group group)
        {
            return Localization.GetLocalizedString(GameConfig.localizationGroupDescriptionId + group.GetId());
        }

        public static string GetMultiplerLabel(DataConfig.WorldUnitType unit)
        {
            string text = Localization.GetLocalizedString("UNIT_MULTIPLIER_" + unit);
            return text == "" ? unit.ToString() : text;
        }
    }
}
