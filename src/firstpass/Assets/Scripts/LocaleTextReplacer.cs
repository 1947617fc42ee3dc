/*
 * On Awake, replaces the attached UI Text's content with the string that LocaleManager.getLiteral
 * returns for the current text, key and value. It wraps that string in the prefix and sufix fields
 * and then applies the selected case format. The parsed flag limits the replacement to one run per
 * component. A static helper builds a slash-separated hierarchy path for any GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class LocaleTextReplacer : MonoBehaviour {
	private bool parsed = false;
	
	public string prefix = string.Empty;
	public string sufix = string.Empty;
	
	public TextFormat format = TextFormat.Normal;
	
	public enum TextFormat {
		Normal,
		UpperCase,
		LowerCase,
		Capitalize,
		UpperCaseFirst
	}
	
	public string key = string.Empty;
	public string value = string.Empty;


	void Awake () {
	    if (parsed) return;
	    parsed = true;
		
		ReplaceLiteral ();
	}
	
	
	private void ReplaceLiteral () {
		Text text = this.gameObject.GetComponent<Text> ();
		
		if (text != null) {


			// Falls back to the displayed text only when null, so an empty key or value is passed
			// on as empty.
			if (key == null)
				key = text.text;
			
			if (value == null)
				value = text.text;
				
			// The prefix and sufix are added before formatting, so the case rules below apply to
			// them as well.
			text.text = prefix + LocaleManager.getLiteral(text.text, key, value) + sufix;


			switch (format) {
			case TextFormat.UpperCase :
				text.text = text.text.ToUpperInvariant();
				break;
			case TextFormat.LowerCase:
				text.text = text.text.ToLowerInvariant();
				break;
			case TextFormat.Capitalize:
				// Lowering first matters because ToTitleCase leaves all-capital words unchanged:
				// "HELLO WORLD" becomes "hello world" and then "Hello World".
				text.text = text.text.ToLowerInvariant();
				text.text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.text);
				break;
			case TextFormat.UpperCaseFirst:
				// The length check keeps Substring off an empty string; "hELLO wORLD" becomes
				// "Hello world".
				if (text.text.Length > 0) {
					text.text = text.text.ToLowerInvariant();
					string first = text.text.Substring(0, 1).ToUpperInvariant();
					text.text = first + text.text.Substring(1);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Walks up through the parents and prepends each name, so "Label" under "Canvas" gives
	/// "/Canvas/Label".
	/// </summary>
	public static string GetGameObjectPath( GameObject obj ) {

	        string path = "/" + obj.name;
	        while ( obj.transform.parent != null ) {
	                obj = obj.transform.parent.gameObject;
	                path = "/" + obj.name + path;
	        }

	        return path;
	}


}
