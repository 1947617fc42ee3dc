/*
 * Tests the locale layer through LocaleManager's static state. Each test first picks a language
 * with Load, which stores the choice in the in-memory PlayerPrefs and reloads. It then checks
 * literals, the language list and credits, number, money, time and date formats, and a
 * LocaleTextReplacer's text. All tests share that static state, so each one sets the language it
 * needs rather than relying on another test's.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocaleTests
{
    /// <summary>
    /// Clears the loaded flag before reloading, as Program does when it switches language, so the
    /// reload reads the choice stored here.
    /// </summary>
    static void Load(string language)
    {
        LocaleManager.localLanguageLoaded = false;
        PlayerPrefs.SetString("LANGUAGE", language);
        LocaleManager.loadCurrentLocale();
    }

    [Fact]
    public void TheLanguageComesFromTheSavedChoiceElseFromTheSystem()
    {
        Load("es");
        Assert.Equal("es", LocaleManager.currentLanguage);
        Assert.Equal("Enero", LocaleManager.getLiteral("ENERO"));
        // A key with no entry comes back unchanged.
        Assert.Equal("no such key", LocaleManager.getLiteral("no such key"));

        // The UI culture is process-wide, so it is saved and restored in finally.
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            // An empty choice falls back to the system language: en-US walks up to its parent
            // culture, English, which gives "en".
            Load(string.Empty);
            Assert.Equal("en", LocaleManager.currentLanguage);
            Assert.Equal("January", LocaleManager.getLiteral("ENERO"));

            CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
            Load(string.Empty);
            Assert.Equal("es", LocaleManager.currentLanguage);
            // The fallback is also written back as the saved choice.
            Assert.Equal("es", PlayerPrefs.GetString("LANGUAGE", string.Empty));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void ACustomLocaleFromTheModsFolderFillsItsGapsFromEnglish()
    {
        // The file is deleted in finally, so later tests don't find a French locale.
        string folder = SqliteDatabase.getModsPath() + "/locales/";
        Directory.CreateDirectory(folder);
        // Tab-separated lines hold a KEY header with the code, Language_name and a Greeting with
        // bracketed placeholders; ENERO is left out so the English fallback is tested.
        File.WriteAllText(folder + "fr.txt", "KEY\tfr\nLanguage_name\tFrançais\nGreeting\tBonjour [name], [day]\n");
        try
        {
            Load("fr");
            Assert.Equal("fr", LocaleManager.currentLanguage);
            Assert.Equal("Français", LocaleManager.temp_languages["fr"]);
            // The arguments after the key are name/value pairs, and each one fills its bracketed
            // placeholder.
            Assert.Equal("Bonjour Ana, 3", LocaleManager.getLiteral("Greeting", "name", "Ana", "day", "3"));
            Assert.Equal("January", LocaleManager.getLiteral("ENERO"));
        }
        finally
        {
            File.Delete(folder + "fr.txt");
        }
    }

    [Fact]
    public void TheLanguagesAndCreditsComeFromTheLocaleTable()
    {
        LocaleManager.LoadLocaleHeaders();
        Assert.Equal("English", LocaleManager.available_languages["en"]);
        Assert.Equal("Español", LocaleManager.available_languages["es"]);
        Assert.Equal("Game team (English)\nEquipo del juego (Español)\n", LocaleManager.GetLocalesCredits());
    }

    [Fact]
    public void NumbersMoneyAndTimesUseTheLocalesSeparators()
    {
        Load("en");
        Assert.Equal("$12,345.50", LocaleManager.formatMoney(12345.5f));
        Assert.Equal("25,000,000", LocaleManager.formatNumber(25000000f));

        Load("es");
        // Spanish swaps the separators: a dot groups thousands and a comma marks decimals.
        Assert.Equal("-1.234.567", LocaleManager.formatNumber(-1234567L));
        Assert.Equal("$12.345,50", LocaleManager.formatMoney(12345.5f));
        Assert.Equal("2,5M", LocaleManager.formatNumberShort(2500000f, 1));
        Assert.Equal("$2,5K", LocaleManager.formatMoneyShortDigits(2500f, 0, 4));
        Assert.Equal("2,5 GHz", LocaleManager.formatNumberShortMHz(2500f, 1));
        // Times are counted in game days: 0.5 is 12 h, and 1.5625 is 1 day plus 13.5 h, shown as
        // 13:30.
        Assert.Equal("12 h", LocaleManager.formatTime(0.5f));
        Assert.Equal("1 d 13:30", LocaleManager.formatTimeLeft(1.5625f));
    }

    [Fact]
    public void ADateKeepsItsDayAndTimeThroughTheGameCalendar()
    {
        Load("es");
        DateTime date = new DateTime(2007, 3, 15, 18, 45, 0);
        float day = LocaleManager.DeFormatDate(date);

        // The round trip from date to game day and back must keep the minutes.
        Assert.Equal(date, LocaleManager.getDateTime(day));
        Assert.Equal("Marzo 15", LocaleManager.formatDate(day));
        Assert.Equal("18:45", LocaleManager.formatDate(day, "HH:mm"));
    }

    [Fact]
    public void ATextReplacerLocalizesItsTextWhenItAwakes()
    {
        Load("en");
        GameObject title = new GameObject("Title");
        Text text = title.AddComponent<Text>();
        text.text = "ENERO";
        title.AddComponent<LocaleTextReplacer>();
        Assert.Equal("January", text.text);

        GameObject header = new GameObject("Header");
        // The object stays inactive while prefix and format are set, so the replacement when it
        // becomes active applies both.
        header.SetActive(false);
        Text upper = header.AddComponent<Text>();
        upper.text = "MARZO";
        LocaleTextReplacer replacer = header.AddComponent<LocaleTextReplacer>();
        replacer.prefix = "< ";
        replacer.format = LocaleTextReplacer.TextFormat.UpperCase;
        header.SetActive(true);
        Assert.Equal("< MARCH", upper.text);

        // Once parented, the path runs from the root object, with a leading slash.
        title.transform.parent = header.transform;
        Assert.Equal("/Header/Title", LocaleTextReplacer.GetGameObjectPath(title));
    }
}
