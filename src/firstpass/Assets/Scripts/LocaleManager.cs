/*
 * Loads translated strings from a tab-separated table and formats numbers, money, times and dates
 * with the separators that loading sets. The table is a built-in Unity text resource with a key
 * column and one column per language, and mod files can overlay it. loadCurrentLocale picks a
 * language once, from the saved LANGUAGE preference or else the system language. loadLocale then
 * fills the shared static locale dictionary with English first and overlays the chosen column, so
 * untranslated keys keep English text. getLiteral and existsLiteral trigger loading on first use,
 * and game time is a float count of days from default_stating_date.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;



public class LocaleManager {
	
	/// <summary>
	/// Maps each key to its text in the current language; stays null until a load succeeds, and
	/// each non-additive load replaces the whole dictionary.
	/// </summary>
	private static Dictionary<string, string> locale;
	/// <summary>
	/// Column loaded first under every other language, and the fallback when a requested language
	/// can't be found.
	/// </summary>
	private const string default_locale = "en";
	
	/// <summary>
	/// Separators inserted by formatNumber; loadCurrentLocale replaces them with the
	/// Thousands_separator and Decimal_separator entries of the loaded language.
	/// </summary>
	private static string mile_separator = ",";
	private static string decimal_separator = ".";
	
	public static bool isSimbolic = false;
	
	/// <summary>
	/// Lowercased name of the last language whose column loaded; saved to PlayerPrefs after an
	/// automatic pick.
	/// </summary>
	public static string currentLanguage = string.Empty;
	
	/// <summary>
	/// Set at the start of loadCurrentLocale so it runs once, which also stops getLiteral calls
	/// made during loading from re-entering it.
	/// </summary>
	public static bool localLanguageLoaded = false;
	
	public static bool isTestMode = false;
	
	/// <summary>
	/// Set by a successful load; getLiteral and existsLiteral call loadCurrentLocale while it is
	/// false.
	/// </summary>
	private static  bool isInitialized = false;
	/// <summary>
	/// Lowercased column header mapped to that column's cell in the first data row of the built-in
	/// table; filled by LoadLocaleHeaders.
	/// </summary>
	public static  Dictionary<string, string> available_languages = new Dictionary<string, string>();
	/// <summary>
	/// Mod file name up to the first dot mapped to its Language_name entry, or to null when the
	/// file has none.
	/// </summary>
	public static Dictionary<string, string> temp_languages;
	
	private static string getCustomLocalesPath() {
		return SqliteDatabase.getModsPath() + "/locales/";
	}
	public static void loadCurrentLocale() {
		if (localLanguageLoaded) return;

		localLanguageLoaded = true;
		LoadLocaleHeaders();
		temp_languages = new Dictionary<string, string>();
		
		if (Directory.Exists (getCustomLocalesPath())) {
			var info = new DirectoryInfo(getCustomLocalesPath());
			var fileInfo = info.GetFiles();
			
			foreach (FileInfo file in fileInfo) {
				if (file.Name.EndsWith(".txt")) {
					string title = LocaleManager.loadTSVLocaleHeader(file.FullName);
					
					// The key is the name before the first dot, so Add throws if two files share
					// it, as fr.txt and fr.old.txt would.
					string fname = file.Name.Split(".".ToCharArray())[0];
					temp_languages.Add(fname, title);
				}
			}
		}
				
		// An empty preference means no language was chosen yet, so the system language decides
		// below and the choice is saved.
		string language = PlayerPrefs.GetString("LANGUAGE", string.Empty);
		if (language == string.Empty) {
			
			
			
			// Neutral values, kept if the chosen language fails to load.
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
			if (Application.systemLanguage == SystemLanguage.English)
				loadLocale(default_locale);
			else if (Application.systemLanguage == SystemLanguage.Spanish || Application.systemLanguage == SystemLanguage.Basque) {
				loadLocale("es");
			} else if (Application.systemLanguage == SystemLanguage.German)
				loadLocale("de");
			else if (Application.systemLanguage == SystemLanguage.Portuguese)
				loadLocale("pt-br");
			else if (Application.systemLanguage == SystemLanguage.French)
				loadLocale("fr");
			else if (Application.systemLanguage == SystemLanguage.Italian)
				loadLocale("it");
			else if (Application.systemLanguage == SystemLanguage.Polish)
				loadLocale("pl");
			else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
				loadLocale("tw");
			else if (Application.systemLanguage == SystemLanguage.Russian)
				loadLocale("ru");
			else if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
				loadLocale("zh");
			else if (Application.systemLanguage == SystemLanguage.Japanese)
				loadLocale("ja");
			else if (Application.systemLanguage == SystemLanguage.Vietnamese)
				loadLocale("vi");
			else if (Application.systemLanguage == SystemLanguage.Czech)
				loadLocale("cs");
			else if (Application.systemLanguage == SystemLanguage.Turkish)
				loadLocale("tr");
			else if (Application.systemLanguage == SystemLanguage.Ukrainian)
				loadLocale("uk");
			else if (Application.systemLanguage == SystemLanguage.Catalan)
				loadLocale("ca");
			else
				loadLocale(default_locale);
			// Saved only when something loaded, so detection runs again next time if the resource
			// was missing.
			if (locale != null && locale.Count > 0) {

				mile_separator = getLiteral("Thousands_separator");
				decimal_separator = getLiteral("Decimal_separator");
				isSimbolic = (getLiteral("Symbolic_language") == "Y");
			
				PlayerPrefs.SetString("LANGUAGE", currentLanguage);
			}
		} else {
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
			loadLocale(language);
			
			// getLiteral returns the key itself for a missing entry, so a language without these
			// rows yields the key name here; the length check below catches that case.
			mile_separator = getLiteral("Thousands_separator");
			decimal_separator = getLiteral("Decimal_separator");
			isSimbolic = (getLiteral("Symbolic_language") == "Y");
		}
		
		// A separator longer than one character, such as the key name Thousands_separator from a
		// missing entry, resets all three values to the neutral defaults.
		if (mile_separator.Length > 1) {
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
		}
		
		
	}
	
	
	/// <summary>
	/// Day zero of the game clock: the date helpers read a float as days elapsed since this moment,
	/// with the fraction as the time of day.
	/// </summary>
	private static DateTime default_stating_date = DateTime.Parse("1/1/2005");
	/// <summary>
	/// Locale keys for month names, indexed by month minus one; formatDate translates them through
	/// getLiteral.
	/// </summary>
	public static string[] months = {"ENERO", "FEBRERO", "MARZO", "ABRIL", "MAYO", "JUNIO", "JULIO", "AGOSTO", "SEPTIEMBRE", "OCTUBRE", "NOVIEMBRE", "DICIEMBRE"};
	
	/// <summary>
	/// time is in days; hours are rounded to one decimal, so 0.1 becomes 2.4 followed by the short
	/// hour label.
	/// </summary>
	public static string formatTime(float time) {
		return (Mathf.Round(time * 24 * 10) / 10) + " " + getLiteral("_hora_short");
	}
	public static string formatTimeNoDecimal(float time) {
		return (Mathf.Round(time * 24)) + " " + getLiteral("_hora_short");
	}
	/// <summary>
	/// (time*24 - h) still holds the whole days as hours, but those add multiples of 60 minutes
	/// that % 60 removes. For 1.5625 this gives 1 day, 13 h and 30 min, shown as 1, the day label,
	/// then 13:30. Negative parts clamp to zero.
	/// </summary>
	public static string formatTimeLeft(float time) {
		float d = Mathf.FloorToInt(time);
		float h = Mathf.FloorToInt(time * 24) % 24;
		float m = Mathf.FloorToInt((time * 24 - h) * 60) % 60;
		
		if (d < 0)
			d = 0;
		if (h < 0)
			h = 0;
		if (m < 0)
			m = 0;
		
		
		StringBuilder str = new StringBuilder();
		if (d > 0) {
			str.Append(d).Append(" ").Append(getLiteral("_dia_short")).Append(" ");
		}
		if (h <= 9) {
			str.Append("0");
		}
		str.Append(h).Append(":");
		if (m <= 9) {
			str.Append("0");
		}
		str.Append(m);
		return str.ToString();
	}
	/// <summary>
	/// Truncates each fraction in turn into hours, minutes and seconds; 31.5 gives 31 days and 12
	/// hours after the start, noon on the first of February of the start year.
	/// </summary>
	public static DateTime getDateTime(float current_date){
    	int d = (int)current_date;
        current_date -= d;
        current_date *= 24;
        int h = (int)current_date;
        current_date -= h;
        current_date *= 60;
        int m = (int)current_date;
        current_date -= m;
        current_date *= 60;
        int s = (int)current_date;

		DateTime date = default_stating_date.Add(new TimeSpan(d, h, m, s));

		return date;
	}
	/// <summary>
	/// Same decomposition as getDateTime. The default format gives the translated month name and a
	/// two-digit day, so 31.5 gives the text for FEBRERO followed by 01. Any other format string
	/// goes to DateTime.ToString.
	/// </summary>
	public static string formatDate(float current_date, string format = "default") {
		
		
    	int d = (int)current_date;
        current_date -= d;
        current_date *= 24;
        int h = (int)current_date;
        current_date -= h;
        current_date *= 60;
        int m = (int)current_date;
        current_date -= m;
        current_date *= 60;
        int s = (int)current_date;
		
		DateTime date = default_stating_date.Add(new TimeSpan(d, h, m, s));

		if (format == "default")
    		return getLiteral(months[date.Month-1]) + " " + date.ToString("dd");
    	return date.ToString(format);
	}

	/// <summary>
	/// Returns a DateTime and treats year as an offset from the start year, so month 3, year 2
	/// gives the first of March two years after the start.
	/// </summary>
	public static DateTime formatDate(int month, int year) {
		DateTime date = default_stating_date.AddMonths(month - 1).AddYears(year);
		return date;
	}
	
	/// <summary>
	/// Inverse of getDateTime: days elapsed since the start date, fraction included.
	/// </summary>
	public static float DeFormatDate(DateTime current_date) {
		TimeSpan tsDif = current_date.Subtract(default_stating_date);
		return (float)tsDif.TotalDays;
	}
	
	
	/// <summary>
	/// Always two decimals, so 1234.5 becomes $1,234.50 with comma and point separators.
	/// </summary>
	public static string formatMoney(float number) {
		return "$" + formatNumber(number, 2);
	}
	
	public static string formatMoneyShort(float number, int decimals = 0) {
		return "$" + formatNumberShort(number, decimals);
	}
	public static string formatMoneyShortDecimals(float number, int decimals) {
		return "$" + formatNumberShort(number, decimals);
	}
	public static string formatMoneyShortDigits(float number, int decimals, int digits) {
		return "$" + formatNumberShortDigits(number, decimals, digits);
	}


	
	/// <summary>
	/// Puts the separator before every third digit counted from the right. It is skipped when the
	/// next character is the minus sign, so -123456 becomes -123,456 rather than -,123,456.
	/// </summary>
	public static string formatNumber(long number) {
		string num = number.ToString();
		string num2 = string.Empty;
		for (int i = num.Length - 1; i >= 0; i--)
		{
			if ((num.Length - i - 1) % 3 == 0 && (num.Length - i - 1) > 0 && num[i] != '-')
				num2 = LocaleManager.mile_separator + num2;
			num2 = num[i] + num2;
		}
		return num2;
	}
	
	/// <summary>
	/// Same grouping over any string, without checking that it holds only digits.
	/// </summary>
	public static string formatNumber(string num) {
		string num2 = string.Empty;
		for (int i = num.Length - 1; i >= 0; i--)
		{
			if ((num.Length - i - 1) % 3 == 0 && (num.Length - i - 1) > 0 && num[i] != '-')
				num2 = LocaleManager.mile_separator + num2;
			num2 = num[i] + num2;
		}
		return num2;
	}
	
	/// <summary>
	/// Builds a custom format such as 0.000 for three decimals. The result is split on '.' or ',',
	/// so the parts separate whether the culture writes its decimal mark as a point or a comma. The
	/// integer part is grouped as in formatNumber(long) and rejoined with decimal_separator. With
	/// zero decimals the value is floored, not rounded: 2.9 becomes 2 and -1.5 becomes -2.
	/// </summary>
	public static string formatNumber(float number, int decimals = 0) {
		string formatedPrice = "0";
		for (int i = 0; i < decimals; i++) {
			if (i == 0) {
				formatedPrice = "0.0";
			} else {
				formatedPrice += "0";
			}
		}
		
		string[] numbers;
		if (decimals == 0) {
			numbers = Mathf.Floor(number).ToString("0").Split(".,".ToCharArray());
		} else {
			numbers = number.ToString(formatedPrice).Split(".,".ToCharArray());
		}
		
		string num = numbers[0];
		string num2 = string.Empty;
		for (int i = num.Length - 1; i >= 0; i--)
		{
			if ((num.Length - i - 1) % 3 == 0 && (num.Length - i - 1) > 0 && num[i] != '-')
				num2 = LocaleManager.mile_separator + num2;
			num2 = num[i] + num2;
		}
		if (numbers.Length > 1) {
			num2 += LocaleManager.decimal_separator + numbers[1];
		}
		return num2;
	}
	
	/// <summary>
	/// Scales to billions, millions or thousands with a B, M or K suffix, and drops decimals once
	/// the scaled value reaches 100. With one decimal, 2,500,000 gives 2.5M and 150,000 gives 150K.
	/// The thousand test is strict, so 1000 stays unscaled, and negative numbers never scale.
	/// </summary>
	public static string formatNumberShort(float num, int decimals = 0) {
		if (num >= 1000000000)
			return formatNumber(num / 1000000000, num / 1000000000 >= 100 ? 0 : decimals) + "B";
		if (num >= 1000000)
			return formatNumber(num / 1000000, num / 1000000 >= 100 ? 0 : decimals) + "M";
		if (num > 1000)
			return formatNumber(num / 1000, num / 1000 >= 100 ? 0 : decimals) + "K";
		return formatNumber(num, num >= 100 ? 0 : decimals);
	}
	
	/// <summary>
	/// Formats the absolute value and adds the sign at the end. Scaled values start with at least
	/// three decimals, then lose one decimal at a time until number, suffix and sign fit in digits
	/// characters or no decimals remain, so the result can still exceed digits. For 1,234,567 with
	/// digits 5, 1.235M has six characters, so it returns 1.23M.
	/// </summary>
	public static string formatNumberShortDigits(float num, int decimals, int digits) {
		float num2 = 0;
		string mag = string.Empty;
		bool negative = false;
		if (num < 0) {
			negative = true;
			num = Mathf.Abs(num);
		}
		if (num >= 1000000000) {
			num2 = num / 1000000000;
			mag = "B";
			if (decimals < 3) {
				decimals = 3;
			}
		} else if (num >= 1000000) {
			num2 = num / 1000000;
			mag = "M";
			if (decimals < 3) {
				decimals = 3;
			}
		} else if (num > 1000) {
			num2 = num / 1000;
			mag = "K";
			if (decimals < 3) {
				decimals = 3;
			}
		} else {
			num2 = num;
			mag = string.Empty;
		}
		string num3 = formatNumber(num2, decimals);
		int length = num3.Length + mag.Length;
		if (negative) {
			length++;
		}
		while (length > digits && decimals > 0) {
			decimals--;
			num3 = formatNumber(num2, decimals);
			length = num3.Length + mag.Length;
			if (negative) {
				length++;
			}
		}
		if (negative) {
			return "-" + num3 + mag;
		} else {
			return num3 + mag;
		}
	}
	/// <summary>
	/// Returns only the fractional part of the scaled value, so 2,750,000 gives 0.75; there is no
	/// billions step, so billions are scaled as millions.
	/// </summary>
	public static float formatNumberShortDecimals(float num) {
		if (num >= 1000000)
			return num / 1000000 - Mathf.Floor(num / 1000000);
		if (num > 1000)
			return num / 1000 - Mathf.Floor(num / 1000);
		return num - Mathf.Floor(num);
	}
	
	/// <summary>
	/// num is in megahertz and is shown in gigahertz from 1000 up.
	/// </summary>
	public static string formatNumberShortMHz(float num, int decimals = 0) {
		if (num >= 1000)
			return formatNumber(num / 1000, decimals) + " GHz";
		return formatNumber(num, decimals) + " MHz";
	}
	
	static string unsuportedLocale(string locale_name) {
		return default_locale;
	}
	/// <summary>
	/// Loads built-in English first and overlays the mod file additively, so keys the file omits or
	/// leaves empty keep English text. The file needs a header column named like locale_name;
	/// otherwise loadTSVLocale returns false and currentLanguage stays as the English load set it.
	/// </summary>
	private static void loadCustomLocale(string locale_name) {
		
		
		bool loadedCustom = false;
		string filePath = LocaleManager.getCustomLocalesPath () + locale_name + ".txt";
		if (File.Exists (filePath)) {
			string fileContents = File.ReadAllText (filePath);
			
			loadLocale (default_locale);
			if (LocaleManager.loadTSVLocale (locale_name, fileContents, true)) {
				loadedCustom = true;
				isInitialized = true;
				currentLanguage = locale_name.ToLower();
			}
		}
		// Skipped for the default name, because loadLocale(default_locale) falls back to this
		// method when its own column is missing, and calling it again would loop.
		if (!loadedCustom && locale_name != default_locale) {
			loadLocale (default_locale);
		}
	}

	/// <summary>
	/// Unlike loadTSVLocale, reads key and text from the first two columns without matching the
	/// header row. Returns the text of the first Language_name row, or null when the file or that
	/// row is missing.
	/// </summary>
	private static string loadTSVLocaleHeader(string path) {
		if (File.Exists (path)) {
			string fileContents = File.ReadAllText(path);
			
			string[] lines = fileContents.Split(new char[]{'\n'});
			
			int i = 0;
			int index = 0;
			int index_locale = 1;

			i = 1;
			while (i != lines.Length) {
				string[] cells = lines[i].Trim("\r\n".ToCharArray()).Split(new char[]{'\t'});
				
				if (cells.Length >= 2) {
					if ( !string.IsNullOrEmpty(cells[index]) && !string.IsNullOrEmpty(cells[index_locale]) ) {
						if (cells[index] == "Language_name")
							return cells[index_locale];
					}
				}
				
				i ++;
			}
		}

		return null;
	}

	/// <summary>
	/// The header row is trimmed of tabs, but data rows only of line breaks, so empty leading cells
	/// keep their tabs and rows stay aligned with the header columns. Key and language columns are
	/// matched case-insensitively; if either is missing it returns false and leaves locale
	/// untouched.
	/// </summary>
	private static bool loadTSVLocale(string locale_name, string text, bool additive = false) {
		string[] lines = text.Split(new char[]{'\n'});
		
		UnityEngine.Debug.Log("Loading locale " + locale_name + " additive = " + additive);
		
		int i = 0;
		
		string[] headers = lines[i].Trim("\r\t\n".ToCharArray()).Split(new char[]{'\t'});
		int index = -1;
		int index_locale = -1;
		
		for (int j = 0; j < headers.Length; j++) {
			if (headers[j].ToLower() == "key")
				index = j;
			else if (headers[j].ToLower() == locale_name.ToLower())
				index_locale = j;
		}
		
		if (index == -1 || index_locale == -1) {
			return false;
		}
		
		// A full load starts a fresh dictionary, keeps the first row of a repeated key and stores
		// empty texts too. An additive load keeps existing entries and only adds or overwrites
		// with non-empty texts, so untranslated keys keep the earlier language.
		if (!additive)
			locale = new Dictionary<string, string>();
		
		i = 1;
		while (i != lines.Length) {
			string[] cells = lines[i].Trim("\r\n".ToCharArray()).Split(new char[]{'\t'});
			
			// Rows with an empty key cell are skipped; a backslash followed by n in a text becomes
			// a real newline.
			if (!string.IsNullOrEmpty(cells[index]))
				if (!additive) {
					if (!locale.ContainsKey(cells[index]))
						locale.Add(cells[index], cells[index_locale].Replace("\\n", "\n"));
				} else {
					if (!string.IsNullOrEmpty(cells[index_locale]))
						if (locale.ContainsKey(cells[index])) {
							locale[cells[index]] = cells[index_locale].Replace("\\n", "\n");
						}
						else {
							locale.Add(cells[index], cells[index_locale].Replace("\\n", "\n"));
						}
				}
			i ++;
		}
		
		return true;
	}
	
	/// <summary>
	/// For loadLocale("de"), first runs loadLocale("en"), a full load that sets currentLanguage to
	/// en, then an additive load of the de column. If the built-in table lacks the column, the mods
	/// folder is tried. If the resource can't be loaded, nothing changes.
	/// </summary>
	public static void loadLocale(string locale_name) {
		// Load default locale to complete missing entries
		
		UnityEngine.Debug.Log("Loading locale " + locale_name);
		TextAsset a = Resources.Load("locales/locales") as TextAsset;
		if (a == null) {
			UnityEngine.Debug.Log("failed to load locales");
			return;
		}
		
		
		if (locale_name != default_locale)
			loadLocale(default_locale);
		
		if (loadTSVLocale(locale_name, a.text, (locale_name != default_locale))) {
			currentLanguage = locale_name.ToLower();
			isInitialized = true;
		} else {
			UnityEngine.Debug.Log("loadTSVLocale failed");
			loadCustomLocale(locale_name);
		}
	}
	
	/// <summary>
	/// Reads only the header row and the row after it. Each column other than key and version maps
	/// its lowercased name to its cell in that second row. Add throws on repeated header names.
	/// </summary>
	public static void LoadLocaleHeaders () {
		TextAsset a = Resources.Load("locales/locales") as TextAsset;
		if (a == null) {
			UnityEngine.Debug.Log("failed to load locales");
			return;
		}
		
		available_languages = new Dictionary<string, string>();
		
		string fileContents = a.text;
		string[] lines = fileContents.Split(new char[]{'\n'});
		
		
		
		int i = 0;
		
		string[] headers = lines[i].Trim("\r\t\n".ToCharArray()).Split(new char[]{'\t'});
		i++;
		string[] cells = lines[i].Trim("\r\t\n".ToCharArray()).Split(new char[]{'\t'});
		
		for (int j = 0; j < headers.Length; j++) {
			if (headers[j].ToLower() == "key")				
				continue;
			else if (headers[j].ToLower() == "version")				
				continue;
			else
				available_languages.Add(headers[j].ToLower(), cells[j].Trim());
		}
		
	}


	/// <summary>
	/// Finds the Language_name and Credits rows by key, then writes one line per other column: the
	/// credits cell followed by the language name in brackets. Columns headed exactly DESCRIPTION
	/// or VERSION are left out, a case-sensitive match unlike the lowercase checks elsewhere.
	/// Returns an empty string when the resource, the key column or either row is missing.
	/// </summary>
	public static string GetLocalesCredits() {


		TextAsset a = Resources.Load("locales/locales") as TextAsset;
		if (a == null) {
			UnityEngine.Debug.Log("failed to load locales");
			return string.Empty;
		}
		
		string fileContents = a.text;
		string[] lines = fileContents.Split(new char[]{'\n'});
		
		
		
		int i = 0;
		
		string[] headers = lines[i].Trim("\r\t\n".ToCharArray()).Split(new char[]{'\t'});
		int index = -1;

		for (int j = 0; j < headers.Length; j++) {
			if (headers[j].ToLower() == "key")
				index = j;
		}

		if (index == -1) {
			return string.Empty;
		}

		int index_LanguageName = -1;
		int index_Credits = -1;

		i = 1;
		while (i != lines.Length) {
			string[] cells = lines[i].Trim("\r\n".ToCharArray()).Split(new char[]{'\t'});
			
			if (!string.IsNullOrEmpty(cells[index])) {
				if (cells[index] == "Language_name")
					index_LanguageName = i;
				else if (cells[index] == "Credits")
					index_Credits = i;

				if (index_LanguageName != -1 && index_Credits != -1)
					break;
			}
			
			i ++;
		}

		if (index_LanguageName == -1 || index_Credits == -1) {
			return string.Empty;
		}

		string cred = string.Empty;

		string[] cells_LanguageName = lines[index_LanguageName].Trim("\r\n".ToCharArray()).Split(new char[]{'\t'});
		string[] cells_Credits = lines[index_Credits].Trim("\r\n".ToCharArray()).Split(new char[]{'\t'});
		for (int j = 0; j < headers.Length; j++) {
			if (j == index)				
				continue;
			else if (headers[j] != "DESCRIPTION" && headers[j] != "VERSION")				
				cred += cells_Credits[j] + " (" + cells_LanguageName[j] + ")" + "\n";
		}

		return cred;
	}

	/// <summary>
	/// Loads on first use like getLiteral; checks the loaded dictionary, which includes English
	/// fallback entries.
	/// </summary>
	public static bool existsLiteral(string key) {
		
		if (!isInitialized)
			loadCurrentLocale();
		return locale.ContainsKey(key);
	}

	public static string getLiteral(string key, string lab1, string val1) {
	    string k = key;
	    Dictionary<string, string> labels = new Dictionary<string, string>();
		labels.Add(lab1, val1);

	    return getLiteral(k, labels);
	}

	/// <summary>
	/// Dictionary.Add throws if lab1 and lab2 are equal.
	/// </summary>
	public static string getLiteral(string key, string lab1, string val1, string lab2, string val2) {
	    string k = key;
	    Dictionary<string, string> labels = new Dictionary<string, string>();
		labels.Add(lab1, val1);
	    labels.Add(lab2, val2);

	    return getLiteral(k, labels);
	}

	public static string getLiteral(string key) {
	    return getLiteral(key, null);
	}

	/// <summary>
	/// Both load calls go through loadCurrentLocale, which works only once per run, so repeat calls
	/// return at once even after a failed load. A missing key, or no locale at all, returns the key
	/// unchanged. Each label replaces its bracketed form, so with count set to 3, You have [count]
	/// items becomes You have 3 items.
	/// </summary>
	public static string getLiteral(string key, Dictionary<string, string> labels) {
		if (!isInitialized)
			loadCurrentLocale();
		
	    if (locale == null || locale.Count < 1) {
			loadCurrentLocale();
		}
		
	    if (locale == null || key == null || !locale.ContainsKey(key)) {
			return key;
	    }

	        string o = locale[key].ToString();
	        if (o == null)
	            o = key;
	        if (labels != null) {
	            foreach (string label in labels.Keys) {
	                o = o.Replace("[" + label + "]", labels[label]);
	            }
	        }
	        
			return o;
	}

	/// <summary>
	/// Keeps maximumLength minus the suffix length in characters, trims whitespace at both ends and
	/// appends the suffix, so the result can be shorter than maximumLength. Hello world with 9 and
	/// ... keeps Hello plus a space, trims it to Hello and returns Hello... . A null or short
	/// enough s is returned as is.
	/// </summary>
	public static string Truncate(string s, int maximumLength, string suffix) {
		if (suffix == null) {
			throw new ArgumentNullException("suffix");
		}

		if (maximumLength <= 0) {
			throw new ArgumentException("Maximum length must be greater than zero.", "maximumLength");
		}

		int maximumStringLength = maximumLength - suffix.Length;
		if (maximumStringLength <= 0) {
			throw new ArgumentException("Length of suffix string is greater or equal to maximumLength");
		}

		if (s != null && s.Length > maximumLength) {
			string newString = s.Substring(0, maximumStringLength); 
			newString = newString.Trim();
			newString += suffix;
		    return newString;
		}

		return s;
	}
}
