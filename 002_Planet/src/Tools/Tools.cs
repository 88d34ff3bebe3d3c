/*
 * Static helpers for the game's UI and gameplay code: NGUI screen scaling, random values, name and
 * text checks, angle and index wrapping, and conversion between Unity's SystemLanguage and
 * two-letter language prefixes. The scaling values build on one another. UIRoot is looked up once,
 * NGUIScreenRatio divides its manual height by the screen height, NGUIScreenResolution multiplies
 * the screen size by that ratio, and the margins are fractions of that width. Each cached value is
 * computed on first read and never refreshed. One System.Random instance is shared by the random
 * string, probability and random item helpers.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Planet.View.UIRootInheritor;

using UnityEngine;

namespace Planet.Tools
{
    public static class Tools
    {
        /// <summary>
        /// Filled on the first read of NGUIScreenRatio and NGUIScreenResolution and never reset, so
        /// a later change of screen size is not reflected.
        /// </summary>
        private static float? _ratio;
        private static Vector2? _resolution;
        private static UIRootInheritor _uIRoot;

        public static float NGUIScreenRatio
        {
            get
            {
                if (_ratio == null)
                {
                    // The float cast avoids integer division: a manual height of 720 on a screen
                    // 1080 pixels high gives about 0.6667.
                    _ratio = (float)UIRoot.manualHeight / Screen.height;
                }
                return _ratio.Value;
            }
        }

        public static UIRootInheritor UIRoot
        {
            get
            {
                // Single throws if there is no active UIRootInheritor or more than one; the
                // instance found is kept for every later call.
                return _uIRoot ?? (_uIRoot = NGUITools.FindActive<UIRootInheritor>().Single());
            }           
        }

        public static Vector2 NGUIScreenResolution
        {
            get
            {
                if (_resolution == null)
                {
                    // Screen size in NGUI units: a 1920x1080 screen with ratio 0.6667 gives about
                    // 1280x720.
                    _resolution = new Vector2(Screen.width * NGUIScreenRatio, Screen.height * NGUIScreenRatio);
                }
                return _resolution.Value;
            }
        }

        public static float BigMargin { get { return SmallMargin * 2; } }
        /// <summary>
        /// Scales with the NGUI width: 1280 units wide gives 8, and BigMargin gives 16.
        /// </summary>
        public static float SmallMargin { get { return NGUIScreenResolution.x * 0.00625f; } }

        public static bool IsASCIIString(string str)
        {
            // Encoding.ASCII turns each non-ASCII char into '?', so the round trip changes the
            // string exactly when it holds such a char; a null str throws from GetBytes.
            return (str == Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(str)));
        }

        /// <summary>
        /// Shared by RandomString, GetBoolWithProbability and both GetRandomItem overloads.
        /// </summary>
        private static readonly System.Random _random = new System.Random();

        public static string RandomString(int size)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                // NextDouble lies in [0, 1), so the floor lies in 65..90, which Convert.ToChar
                // maps to 'A'..'Z'; a size of 0 or less yields an empty string.
                char ch = Convert.ToChar(Convert.ToInt32(Mathf.Floor((float)(26 * _random.NextDouble() + 65))));
                builder.Append(ch);
            }
            return builder.ToString();
        }

        public static bool GetBoolWithProbability(float probability)
        {
            double value = _random.NextDouble();
            // Because NextDouble lies in [0, 1), a probability of 1 or more is always true, a
            // negative one is always false, and 0.25 is true about a quarter of the time.
            return value <= probability;
        }

        private static readonly char[] DeniedChars = new char[]
            {
                '<', '>', ':', '"', '/', '\\', '|', '?', '*'
            };
        public static bool IsAllowedName(string str)
        {
            bool result = true;
            foreach (char t in DeniedChars)
            {
                // Returns false at the first denied char; an empty string passes.
                if (str.Contains(t))
                {
                    return false;
                }
            }

            return result;
        }

        /// <exception cref="System.ArgumentNullException">items is null or empty</exception>
        public static T GetRandomItem<T>(this IList<T> items)
        {
            if (items == null || items.Count == 0)
            {
                // An empty list raises the same exception as a null one.
                throw new ArgumentNullException("items", "List is empty");
            }

            // The upper bound of Next is exclusive, so any index from 0 to Count - 1 can be
            // picked.
            return items[_random.Next(0, items.Count)];
        }

        /// <exception cref="System.ArgumentNullException">items is null or empty</exception>
        public static T GetRandomItem<T>(this T[] items)
        {
            if (items == null || items.Length == 0)
            {
                throw new ArgumentNullException("items", "List is empty");
            }

            return items[_random.Next(0, items.Length)];
        }

        /// <summary>
        /// Treats angle as degrees in [0, 360) and keeps it within limit of 0 in either direction.
        /// With limit 30, the values 350 and 20 return unchanged, 300 becomes 330 and 100 becomes
        /// 30. Exactly 180 passes both checks and is returned unchanged.
        /// </summary>
        public static float ClampAngle(float angle, float limit)
        {
            if (angle > 180)
            {
                float deltaAngle = 360 - angle;
                if (deltaAngle > limit)
                    angle = 360 - limit;
                else
                    return angle;
            }
            if (angle < 180)
            {
                if (angle > limit && angle < (360 - limit))
                    angle = limit;
                else
                    return angle;
            }
            return angle;
        }

        /// <summary>
        /// Wraps val into [0, max) by adding or subtracting max repeatedly, e.g. -3 with max 5
        /// gives 2 and 12 gives 2; a max below 1 returns 0. The loops run about |val| / max times.
        /// </summary>
        public static long RepeatIndex(long val, long max)
        {
            if (max < 1)
            {
                return 0;
            }

            while (val < 0)
            {
                val += max;
            }

            while (val >= max)
            {
                val -= max;
            }

            return val;
        }


        public static string GetLocalPrefix() 
        { 
            // Uses the device's system language.
            return GetLocalPrefix(UnityEngine.Application.systemLanguage);
        }

        public static string GetLocalPrefix(SystemLanguage systemLanguage)
        {
            // Two-letter code per language; any language without a case here, such as Unknown,
            // gives "zz".
            switch (systemLanguage)
            {
                case SystemLanguage.Afrikaans:              return "af";
                case SystemLanguage.Arabic:                 return "ar";
                case SystemLanguage.Basque:                 return "eu";
                case SystemLanguage.Belarusian:             return "be";
                case SystemLanguage.Bulgarian:              return "bg";
                case SystemLanguage.Catalan:                return "ca";
                case SystemLanguage.Chinese:                return "zh";
                case SystemLanguage.Czech:                  return "cs";
                case SystemLanguage.Danish:                 return "da";
                case SystemLanguage.Dutch:                  return "nl";
                case SystemLanguage.English:                return "en";
                case SystemLanguage.Estonian:               return "et";
                case SystemLanguage.Faroese:                return "fo";
                case SystemLanguage.Finnish:                return "fi";
                case SystemLanguage.French:                 return "fr";
                case SystemLanguage.German:                 return "de";
                case SystemLanguage.Greek:                  return "el";
                case SystemLanguage.Hebrew:                 return "he";
                case SystemLanguage.Hungarian:              return "hu";
                case SystemLanguage.Icelandic:              return "is";
                case SystemLanguage.Indonesian:             return "id";
                case SystemLanguage.Italian:                return "it";
                case SystemLanguage.Japanese:               return "ja";
                case SystemLanguage.Korean:                 return "ko";
                case SystemLanguage.Latvian:                return "lv";
                case SystemLanguage.Lithuanian:             return "lt";
                case SystemLanguage.Norwegian:              return "no";
                case SystemLanguage.Polish:                 return "pl";
                case SystemLanguage.Portuguese:             return "pt";
                case SystemLanguage.Romanian:               return "ro";
                case SystemLanguage.Russian:                return "ru";
                case SystemLanguage.SerboCroatian:          return "sr";
                case SystemLanguage.Slovak:                 return "sk";
                case SystemLanguage.Slovenian:              return "sl";
                case SystemLanguage.Spanish:                return "es";
                case SystemLanguage.Swedish:                return "sv";
                case SystemLanguage.Thai:                   return "th";
                case SystemLanguage.Turkish:                return "tr";
                case SystemLanguage.Ukrainian:              return "uk";
                case SystemLanguage.Vietnamese:             return "vi";
                default:
                    return "zz";
            }

        }

        public static SystemLanguage GetSystemLanguage(string prefix)
        {
            // Only "en" and "ru" are recognised. Any other prefix, including "zz" from
            // GetLocalPrefix, logs a warning and falls back to English.
            switch (prefix)
            {
                case "en":
                    return SystemLanguage.English;
                case "ru":
                    return SystemLanguage.Russian;
                
            }

            Logger.LogWarning(Logger.LogComponents.GUI, "Add new languages here");
            return SystemLanguage.English;
        }
    }
}
