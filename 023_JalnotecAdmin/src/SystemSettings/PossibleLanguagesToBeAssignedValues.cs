/*
 * Settings attribute that supplies dropdown options for every language except the current admin
 * translation language. The translation repository is resolved from the dependency locator on
 * first use and cached in a static field shared by all instances. Each option is labelled as name
 * plus code in parentheses and valued by code, for example "English (en)" with value "en".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Localization;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Admin.SystemSettings
{
    public class PossibleLanguagesToBeAssignedValues : Attribute, IPossibleValuesAttribute
    {
        private static IAdminTranslationRepository adminTranslationRepository;

        private static IAdminTranslationRepository AdminTranslationRepository
        {
            get
            {
                return PossibleLanguagesToBeAssignedValues.adminTranslationRepository ?? (PossibleLanguagesToBeAssignedValues.adminTranslationRepository = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IAdminTranslationRepository>());
            }
        }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // string.Equals here is ordinal and case-sensitive, so codes "en" and "EN" do not
            // exclude each other.
            string languageCode = AdminTranslationRepository.GetAdminTranslationSettingLanguageCode();
            return AdminTranslationRepository.GetAvailableLanguages()
                .Where(x => !x.LanguageCode.Equals(languageCode))
                .Select(x => new SystemSettingPossibleValueDto
                {
                    Name = x.NameforDropdown + " (" + x.LanguageCode + ")",
                    Value = x.LanguageCode
                })
                .ToList();
        }
    }
}
