using System;
using System.Collections.Generic;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// The languages SyMenu can be shown in. Cultures match ignoring case.
    /// </summary>
    public class AppLanguageList : List<AppLanguage>
    {
        public AppLanguageList(AppLanguage[] languages) : base(languages)
        {
        }

        public bool ExistsByCulture(string culture)
        {
            return FindByCulture(culture) != null;
        }

        /// <summary>
        /// Returns null when no language has that culture.
        /// </summary>
        public AppLanguage FindByCulture(string culture)
        {
            return Find(lang => string.Equals(lang.Culture, culture, StringComparison.OrdinalIgnoreCase));
        }
    }
}
