/*
 * Thin static helpers over the Language lookup that add a non-throwing try-get and apostrophe
 * unescaping.
 */
using System;
using UnityEngine;

namespace Planet.Tools
{
	public class LanguageWrapper
	{
		public LanguageWrapper()
		{
		}

		/// <summary>
		/// A null or empty sheet title falls back to the first configured sheet. For a missing key,
		/// value is an empty string and the result is false.
		/// </summary>
		public static bool TryGet(string key, out string value, string sheetTitle = null)
		{
			if (string.IsNullOrEmpty(sheetTitle))
			{
				sheetTitle = Language.settings.sheetTitles[0];
			}
			value = string.Empty;
	        bool has = Language.Has(key, sheetTitle);
			if (has)
			{
				value = Language.Get(key, sheetTitle);
			}
			return has;
		}

        public static string Get(string key)
        {
            return Language.Get(key);
        }

		public static string Get(string key, string sheetTitle)
		{
			// Only this overload turns the "&#39;" entity into an apostrophe. Get(key) returns the
			// raw text.
			return Language.Get(key, sheetTitle).Replace("&#39;", "'");
		}
	}
}
