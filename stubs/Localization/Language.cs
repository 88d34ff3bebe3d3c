// Stand-in for M2H Localization (Language): no translation sheets are shipped, so Get answers the key itself, Has answers false; the chosen language is kept.
public class LocalizationSettings
{
    /// <summary>Titles of the loaded sheets: none.</summary>
    public string[] sheetTitles = new string[0];
}

public static class Language
{
    public static LocalizationSettings settings = new LocalizationSettings();

    public static string CurrentLanguage { get; private set; }

    public static void SwitchLanguage(string language) { CurrentLanguage = language; }

    public static bool Has(string key, string sheetTitle) { return false; }

    public static string Get(string key) { return key; }

    public static string Get(string key, string sheetTitle) { return key; }
}
