namespace Jalnotec.Admin.Localization
{
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The admin's labels and the languages they come in (written from its callers: the translations
    /// controller and the translation settings' possible values).
    /// </summary>
    public interface IAdminTranslationRepository : IDependency
    {
        /// <summary>
        /// The labels of the admin's language, by keyword; a keyword with no label shows as itself.
        /// </summary>
        IDictionary<string, string> GetLabels();

        string GetAdminTranslationSettingLanguageCode();

        IList<AdminTranslationLanguage> GetAvailableLanguages();
    }

    /// <summary>
    /// A language the admin can be shown in.
    /// </summary>
    public class AdminTranslationLanguage
    {
        public string LanguageCode { get; set; }

        public string NameforDropdown { get; set; }
    }
}
