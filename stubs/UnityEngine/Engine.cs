// Stand-in for the Unity engine: the logging, settings, application and math members that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Basque, Catalan, ChineseSimplified, ChineseTraditional, Czech, English, French, German, Italian,
        Japanese, Polish, Portuguese, Russian, Spanish, Turkish, Ukrainian, Vietnamese, Unknown
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    // Kept in memory for the run, where Unity keeps them in the player's settings.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class Application
    {
        // The language of the current UI culture, as Unity reads the operating system's.
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                while (!culture.Parent.Equals(CultureInfo.InvariantCulture))
                    culture = culture.Parent;
                SystemLanguage language;
                return Enum.TryParse(culture.EnglishName, out language) ? language : SystemLanguage.Unknown;
            }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "persistent"); }
        }
    }

    public static class Mathf
    {
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }
}

// src/ only names these namespaces with `using`; a namespace needs one type to exist.
namespace UnityEngine.Events
{
    public class UnityEvent { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
