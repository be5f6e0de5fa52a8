namespace Jalnotec.Admin.Localization
{
    using Jalnotec.Core.Interfaces.AdminLocalization;

    /// <summary>
    /// The admin's labels (the OData lists' TS, the admin views'). The admin's translation files and
    /// their repository (IAdminTranslationRepository) are in no part, so a label is its keyword, in
    /// the built-in language enUS (AdminTranslationSettings' default), with its arguments put in.
    /// </summary>
    public class AdminTranslationLocalizer : IAdminTranslationLocalizer
    {
        private const string BuiltInLanguageCode = "enUS";

        public string Translate(string keyword, params object[] args)
        {
            return args == null || args.Length == 0 || keyword.IsBlank() ? keyword : string.Format(keyword, args);
        }

        public bool LanguageFileExists(string languageCode)
        {
            return BuiltInLanguageCode.EqualsIgnoreCase(languageCode);
        }
    }
}
