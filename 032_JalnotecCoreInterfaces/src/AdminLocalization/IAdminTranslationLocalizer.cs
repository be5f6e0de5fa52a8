/*
 * Contract for a singleton-lifetime service, marked by ISingletonLifetime, that turns a keyword
 * plus optional format arguments into translated text and reports whether a language file exists
 * for a code.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.AdminLocalization
{
    public interface IAdminTranslationLocalizer : ISingletonLifetime
    {
        string Translate(string keyword, params object[] args);

        bool LanguageFileExists(string languageCode);
    }
}
