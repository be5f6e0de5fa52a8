/*
 * Narrows the site-message and translation queries before they are joined, all without running
 * them against the database. An optional comma-separated list of names restricts the messages.
 * When language filtering is requested, the language values are resolved to ids, and the
 * translation query is restricted to those ids. Messages are always scoped to the current website
 * or to website-independent rows. At Order 600 it runs after the handler that creates both queries
 * (500) and before the one that joins them (700).
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order => 600;

        public override GetSiteMessageCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetSiteMessageCollectionParameter parameter,
          GetSiteMessageCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            if (!string.IsNullOrEmpty(parameter.Name))
            {
				// The parameter is lowercased and split on commas with no trimming, so "A, B"
				// becomes "a" and " b", and each piece must equal a stored name exactly.
				var names = parameter.Name.ToLower().Split(',');
                result.SiteMessagesQuery = result.SiteMessagesQuery.Where(o => names.Contains(o.Name));

			}

			if (parameter.FilterByLanguage)
            {
                if (parameter.LanguageCodes.Any())
                {
                    List<Guid> languageIds = [];
                    List<string> languageCodes = [];

                    // Each value that parses as a GUID is taken as a language id. Any other value
                    // is treated as a language code. For example, ["EN-us", "<guid>"] gives one id
                    // directly, and the code "en-us" is resolved below.
                    foreach (string value in parameter.LanguageCodes)
                    {
                        Guid? languageId = value.ToGuidOrNull();
                        if (languageId.HasValue)
                        {
                            var valueOfGuid = languageId.GetValueOrDefault();
                            languageIds.Add(valueOfGuid);
                        }
                        else
                        {
                            languageCodes.Add(value.ToLower());
                        }
                    }

                    // Codes are compared lowercased on both sides against the cached language
                    // list, so matching ignores case. Ids found this way join the ids parsed
                    // above.
                    languageIds.AddRange((from o in unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages()
                                          where languageCodes.Contains(o.LanguageCode.ToLower())
                                          select o.Id).ToList());

                    // Zero resolved ids ends the pipeline with a NotFound error result, and the
                    // following handlers are not called.
                    if (!languageIds.Any())
                    {
                        return CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Language"));
                    }

                    result.TranslationPropertyQuery = result.TranslationPropertyQuery.Where(o => languageIds.Contains(o.LanguageId));
                }
                else
                {
                    // Language filtering requested with no codes makes the translation query match
                    // nothing, so only base messages can survive the join.
                    result.TranslationPropertyQuery = result.TranslationPropertyQuery.Where(o => false);
                }
            }

            result.SiteMessagesQuery = result.SiteMessagesQuery.Where(o => o.WebsiteId == websiteId || o.WebsiteId == null);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
