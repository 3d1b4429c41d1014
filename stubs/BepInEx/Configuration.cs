// Stand-in for BepInEx: the plug-in's settings, bound in code and kept in a .cfg file beside the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly Dictionary<(string, string), ConfigEntryBase> entries = new Dictionary<(string, string), ConfigEntryBase>();
        private readonly FileIniDataParser parser = new FileIniDataParser();
        // What the file holds, settings not bound (yet) included, so a save keeps them.
        private readonly IniData data;

        public ConfigFile(string configPath, bool saveOnInit)
        {
            ConfigFilePath = configPath;
            parser.Parser.Configuration.CommentString = "#";
            // BepInEx passes over lines it cannot read rather than failing the plug-in's load.
            parser.Parser.Configuration.SkipInvalidLines = true;
            data = File.Exists(configPath) ? parser.ReadFile(configPath, Encoding.UTF8) : parser.Parser.Parse("");
            if (!File.Exists(configPath) && saveOnInit) Save();
        }

        public string ConfigFilePath { get; }

        public ConfigEntryBase this[string section, string key]
        {
            get { return entries.TryGetValue((section, key), out ConfigEntryBase entry) ? entry : null; }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            return Bind(section, key, defaultValue, new ConfigDescription(description));
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            if (entries.TryGetValue((section, key), out ConfigEntryBase bound)) return (ConfigEntry<T>)bound;
            string stored = data.Sections.GetSectionData(section)?.Keys.GetKeyData(key)?.Value;
            ConfigEntry<T> entry = new ConfigEntry<T>(this, defaultValue, configDescription ?? new ConfigDescription(""), stored);
            entries.Add((section, key), entry);
            Save();
            return entry;
        }

        public void Save()
        {
            foreach (KeyValuePair<(string, string), ConfigEntryBase> bound in entries)
            {
                (string section, string key) = bound.Key;
                data[section][key] = bound.Value.GetSerializedValue();
                data[section].GetKeyData(key).Comments = bound.Value.Comments();
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            parser.WriteFile(ConfigFilePath, data, new UTF8Encoding(false));
        }
    }

    public abstract class ConfigEntryBase
    {
        internal readonly ConfigFile owner;

        protected ConfigEntryBase(ConfigFile owner, Type settingType, object defaultValue, ConfigDescription description)
        {
            this.owner = owner;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description;
        }

        public Type SettingType { get; }
        public object DefaultValue { get; }
        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; set; }

        public string GetSerializedValue() { return Serialize(BoxedValue); }

        // As a settings window would: text that does not parse leaves the value as it was.
        public void SetSerializedValue(string value)
        {
            if (TryParse(value, SettingType, out object parsed)) BoxedValue = parsed;
        }

        internal List<string> Comments()
        {
            List<string> lines = new List<string>();
            // This stub writes no acceptable-range line, which BepInEx adds for a setting that has
            // an AcceptableValueRange.
            foreach (string line in Description.Description.Split('\n')) lines.Add(" " + line.TrimEnd('\r'));
            lines.Add(" Setting type: " + SettingType.Name);
            lines.Add(" Default value: " + Serialize(DefaultValue));
            return lines;
        }

        private static string Serialize(object value)
        {
            return value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only string, int and bool are read here. BepInEx also converts floats, doubles, enums
        /// and other types, so in this stub a stored value of any other type is ignored and the
        /// default is used.
        /// </summary>
        internal static bool TryParse(string text, Type type, out object value)
        {
            value = text;
            if (type == typeof(string)) return text != null;
            if (type == typeof(int) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) value = i;
            else if (type == typeof(bool) && bool.TryParse(text, out bool b)) value = b;
            else return false;
            return true;
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T value;

        internal ConfigEntry(ConfigFile owner, T defaultValue, ConfigDescription description, string stored)
            : base(owner, typeof(T), defaultValue, description)
        {
            value = Clamp(TryParse(stored, typeof(T), out object parsed) ? (T)parsed : defaultValue);
        }

        public event EventHandler SettingChanged;

        public T Value
        {
            get { return value; }
            set
            {
                T clamped = Clamp(value);
                // As BepInEx: setting the same value again neither saves nor tells anyone.
                if (Equals(this.value, clamped)) return;
                this.value = clamped;
                owner.Save();
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override object BoxedValue
        {
            get { return Value; }
            set { Value = (T)value; }
        }

        private T Clamp(T v)
        {
            return Description.AcceptableValues == null ? v : (T)Description.AcceptableValues.Clamp(v);
        }
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null)
        {
            // A null description becomes empty here; BepInEx throws ArgumentNullException instead.
            Description = description ?? "";
            AcceptableValues = acceptableValues;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value)
        {
            if (MinValue.CompareTo(value) > 0) return MinValue;
            if (MaxValue.CompareTo(value) < 0) return MaxValue;
            return value;
        }
    }
}
