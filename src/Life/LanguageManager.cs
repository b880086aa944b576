/*
 * Looks up display text for a key in the active language table and expands each $id$ placeholder
 * by looking up id recursively. If the active table returns the key unchanged, it repeats the
 * lookup in the English table. SetLanguage swaps the active table on the shared singleton
 * instance.
 */
using UnityEngine;
using System.Text.RegularExpressions;

namespace Life
{
    class LanguageManager : MonoBehaviourSingleton<LanguageManager> {
		Language currentLanguage;
        Language englishLanguage;
		LanguageManager () {
			currentLanguage = new LanguageEnglish();
            englishLanguage = new LanguageEnglish();
		}
		
		public string GetCurrentLanguage () {
			return currentLanguage.LangName;
		}

		/// <summary>
		/// Any value without its own case falls back to English.
		/// </summary>
		public static void SetLanguage (Languages l) {
			switch (l) {
				case Languages.Russian:
          LanguageManager.Instance.currentLanguage = new LanguageRussian();
				break;

				case Languages.English:
          LanguageManager.Instance.currentLanguage = new LanguageEnglish();
				break;
				case Languages.French:
          LanguageManager.Instance.currentLanguage = new LanguageFrench();
				break;
          default:
          LanguageManager.Instance.currentLanguage = new LanguageEnglish();
				break;
			}
		}

    public static string GetString(string str) {
      string s = Instance.currentLanguage.GetString(str);

      // Reinsert
      foreach( Match m in Regex.Matches( s, @"\$([\S]+)\$" ) ) {
        // For "Total: $score$", m.Value is "$score$" and id is "score", so the placeholder becomes
        // GetString("score").
        string id = m.Groups[1].Value;
        s = s.Replace( m.Value, GetString( id ) );
      }

      // An unchanged result means the active table had no entry for the key.
      if ( s == str ) {
        s = Instance.englishLanguage.GetString( str );

        // Reinsert in english
        foreach( Match m in Regex.Matches( s, @"\$([\S]+)\$" ) ) {
          string id = m.Groups[1].Value;
          // Nested ids still go through the active language first, not straight to English.
          s = s.Replace( m.Value, GetString( id ) );
        }
      }
      return s;

    }
	}
}
