/*
 * Narrows the translation dictionary query already placed on the result with up to three optional
 * filters: language, keyword and source. Each parameter is a comma-separated list, and values
 * inside one list are alternatives. An entry must pass every filter that is given. The query stays
 * deferred; only the language filter reads the database here, to turn language codes into ids.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order => 600;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // A language list can mix ids and codes: for the list "en" plus one GUID, the GUID
            // goes straight into languageIds and "en" is resolved through the Language table.
            if (!string.IsNullOrEmpty(parameter.LanguageCode))
            {
                var languages = parameter.LanguageCode.ToLower().Split(',');
                var languageIds = new List<Guid>();
                var languageCodes = new List<string>();
                foreach (var language in languages)
                {
                    var id = language.ToGuidOrNull();
                    if (id != null)
                    {
                        languageIds.Add(id.GetValueOrDefault());
                    }
                    else
                    {
                        languageCodes.Add(language);
                    }
                }

                // Codes are matched after lowercasing, and each Language whose code matches adds
                // its id; codes that match nothing are dropped without notice.
                languageIds.AddRange(unitOfWork.GetRepository<Language>().GetTableAsNoTracking().Where(o => languageCodes.Contains(o.LanguageCode)).Select(o => o.Id));

                // The error comes only when no id remains at all, which cannot happen once any
                // entry parsed as a GUID, even a GUID with no Language row.
                if (!languageIds.Any())
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Language"));
                }

                // Entries whose LanguageId is null never pass this filter.
                result.TranslationDictionaryQuery = result.TranslationDictionaryQuery.Where(o => o.LanguageId != null && languageIds.Contains(o.LanguageId.Value));
            }

            if (!string.IsNullOrEmpty(parameter.Keyword))
            {
                // Keywords and sources are lowercased and split as given, and each must equal the
                // stored value; a list such as "a,,b" also carries an empty string.
                var keywords = parameter.Keyword.ToLower().Split(',');
                result.TranslationDictionaryQuery = result.TranslationDictionaryQuery.Where(o => keywords.Contains(o.Keyword));
            }

            if (!string.IsNullOrEmpty(parameter.Source))
            {
                var sources = parameter.Source.ToLower().Split(',');
                result.TranslationDictionaryQuery = result.TranslationDictionaryQuery.Where(o => sources.Contains(o.Source));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
