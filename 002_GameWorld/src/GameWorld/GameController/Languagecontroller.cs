/*
 * Holds the current language as an int. Awake reads the saved choice and falls back to the system
 * language, and changeLanguage updates the value and writes it to PlayerPrefs at once.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// 语言：默认跟随系统语言（UnityEngine.SystemLanguage 的值），切换后保存下来，下次启动沿用
    /// </summary>
    [AddComponentMenu("Languagecontroller")]
    public class Languagecontroller : MonoBehaviour
    {
        const string LanguageKey = "language";

        public int language { get; set; }

        void Awake()
        {
            // The system language is used only when nothing is saved under "language".
            language = PlayerPrefs.GetInt(LanguageKey, getSystemLanguage());
        }

        public int getSystemLanguage()
        {
            return (int)Application.systemLanguage;
        }

        public void changeLanguage(int lang, string name)
        {
            language = lang;
            PlayerPrefs.SetInt(LanguageKey, lang);
            PlayerPrefs.Save();
            Debug.Log("Languagecontroller: change language " + name);
        }
    }
}
