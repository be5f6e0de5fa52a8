/*
 * Settings attribute that offers every available language as a dropdown option, labelled with name
 * and code and valued by code. The translation repository is resolved lazily from the dependency
 * locator and kept in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Localization;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Admin.SystemSettings
{
    public class PossibleValuesForAvailableLanguages : Attribute, IPossibleValuesAttribute
    {
        private static IAdminTranslationRepository adminTranslationRepository;

        private static IAdminTranslationRepository AdminTranslationRepository
        {
            get
            {
                return PossibleValuesForAvailableLanguages.adminTranslationRepository ?? (PossibleValuesForAvailableLanguages.adminTranslationRepository = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IAdminTranslationRepository>());
            }
        }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Unlike PossibleLanguagesToBeAssignedValues, the current admin translation language
            // is not filtered out.
            return AdminTranslationRepository.GetAvailableLanguages()
                .Select(x => new SystemSettingPossibleValueDto
                {
                    Name = x.NameforDropdown + " (" + x.LanguageCode + ")",
                    Value = x.LanguageCode
                })
                .ToList();
        }
    }
}
