namespace Jalnotec.Admin.Localization
{
    using System.Collections.Generic;

    using Jalnotec.Admin.SystemSettings;

    /// <summary>
    /// The admin's translation files are in no part: the one language is the built-in enUS, whose
    /// labels are their keywords (as AdminTranslationLocalizer gives them), so no label is listed.
    /// </summary>
    public class AdminTranslationRepository : IAdminTranslationRepository
    {
        private readonly AdminTranslationSettings adminTranslationSettings;

        public AdminTranslationRepository(AdminTranslationSettings adminTranslationSettings)
        {
            this.adminTranslationSettings = adminTranslationSettings;
        }

        public IDictionary<string, string> GetLabels()
        {
            return new Dictionary<string, string>();
        }

        public string GetAdminTranslationSettingLanguageCode()
        {
            return this.adminTranslationSettings.LanguageCode;
        }

        public IList<AdminTranslationLanguage> GetAvailableLanguages()
        {
            return new List<AdminTranslationLanguage> { new AdminTranslationLanguage { LanguageCode = "enUS", NameforDropdown = "English" } };
        }
    }
}
