/*
 * Pairs each supported interface language's display label with its .NET culture name, as one Lang
 * and one Culture constant per language, for sixteen languages. Adding a language means adding
 * both constants of its pair.
 */
namespace SyMenu
{
  static class AppLanguageConstant
  {
    /// <summary>
    /// Labels give the English name first and the native name after " - "; English alone has no
    /// native part.
    /// </summary>
    internal const string EnglishLang = "English";
    internal const string EnglishCulture = "en-US";
    internal const string ItalianLang = "Italian - Italiano";
    internal const string ItalianCulture = "it-IT";
    /// <summary>
    /// Traditional Chinese maps to zh-TW and Simplified to zh-CN, so the two share the zh language
    /// code and differ only in region.
    /// </summary>
    internal const string ChineseTraditionalLang = "Chinese Traditional - 繁體中文";
    internal const string ChineseTraditionalCulture = "zh-TW";
    internal const string ChineseSimplifiedLang = "Chinese Simplified - 简体中文";
    internal const string ChineseSimplifiedCulture = "zh-CN";
    internal const string SpanishLang = "Spanish - Español";
    internal const string SpanishCulture = "es-ES";
    internal const string SlovakLang = "Slovak - Slovenský";
    internal const string SlovakCulture = "sk-SK";
    internal const string DutchLang = "Dutch - Nederlands";
    internal const string DutchCulture = "nl-NL";
    internal const string PortugueseLang = "Portuguese - Português";
    /// <summary>
    /// The Portuguese culture is pt-BR, the Brazilian variant, not pt-PT.
    /// </summary>
    internal const string PortugueseCulture = "pt-BR";
    internal const string FrenchLang = "French - Français";
    internal const string FrenchCulture = "fr-FR";
    internal const string PolishLang = "Polish - Polski";
    internal const string PolishCulture = "pl-PL";
    internal const string TurkishLang = "Turkish - Türkçe";
    internal const string TurkishCulture = "tr-TR";
    internal const string HungarianLang = "Hungarian - Magyar";
    internal const string HungarianCulture = "hu-HU";
    internal const string SwedishLang = "Swedish - Svenskt";
    internal const string SwedishCulture = "sv-SE";
    internal const string GermanLang = "German - Deutsch";
    internal const string GermanCulture = "de-DE";
    internal const string FinnishLang = "Finnish - Suomi";
    internal const string FinnishCulture = "fi-FI";
    internal const string RussianLang = "Russian - Русский";
    internal const string RussianCulture = "ru-RU";
  }
}
