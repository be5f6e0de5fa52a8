/*
 * Narrows the translation-dictionary query by optional comma-separated lists of languages,
 * keywords and sources. Each list applies only when its parameter is non-empty, and the lists
 * combine, so every given list must match. Languages may be given as Guid ids or as codes, and
 * codes are turned into ids by a database lookup. A language list that yields no ids stops the
 * chain with a not-found error; otherwise the narrowed query goes to the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyFiltering")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ApplyFiltering : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order => 600;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            if (!string.IsNullOrEmpty(parameter.LanguageCode))
            {
                // The whole list is lower-cased before it is split, so both Guids and codes are
                // already lower-case when they are sorted below.
                var languageCodesOrIds = parameter.LanguageCode.ToLower().Split(',');
                var languageIds = new System.Collections.Generic.List<Guid>();
                var languageCodes = new System.Collections.Generic.List<string>();
                foreach (var languageCodeOrId in languageCodesOrIds)
                {
                    // Lower-case hex still parses, so a Guid entry becomes an id, and any other
                    // text is kept as a code.
                    var languageId = languageCodeOrId.ToGuidOrNull();
                    if (languageId.HasValue)
                    {
                        languageIds.Add(languageId.Value);
                    }
                    else
                    {
                        languageCodes.Add(languageCodeOrId);
                    }
                }

                // Codes are resolved by a query against the Language table rather than a cached
                // list, and the ids found are added to the parsed ones.
                languageIds.AddRange(unitOfWork.GetRepository<Data.Entities.Language>().GetTableAsNoTracking().Where(o => languageCodes.Contains(o.LanguageCode)).Select(o => o.Id));

                // This is empty when nothing parsed as a Guid and no code matched; for example,
                // "xx" on its own returns the error and the next handler is never called.
                if (!languageIds.Any())
                {
                    return this.CreateErrorServiceResult<GetTranslationDictionaryCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Language"));
                }

                // Once any language is given, entries with no LanguageId are excluded.
                result.TranslationDictionaryQuery = result.TranslationDictionaryQuery.Where(o => o.LanguageId.HasValue && languageIds.Contains(o.LanguageId.Value));
            }

            if (!string.IsNullOrEmpty(parameter.Keyword))
            {
                // Keywords, and sources below, are lower-cased and split on commas in the same
                // way, then matched by exact membership in the list.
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
