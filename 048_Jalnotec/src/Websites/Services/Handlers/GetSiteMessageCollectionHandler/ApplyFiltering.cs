/*
 * Narrows the site-message and translation queries set up earlier in the same chain, before either
 * of them runs. Messages can be limited to a comma-separated list of names. Messages are always
 * limited to the current website or to no website at all. Translations can be limited to languages
 * given as Guid ids or as language codes. The narrowed queries go to the next handler without
 * being run. A language list that resolves to no ids ends the chain with a not-found error.
 */
namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyFiltering")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ApplyFiltering : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        /// <summary>
        /// Order 600 places this after GetSupportingQueries at 500, which sets both queries this
        /// method narrows.
        /// </summary>
        public override int Order
        {
            get { return 600; }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            if (!string.IsNullOrEmpty(parameter.Name))
            {
                // The whole list is lower-cased and split on commas only, so "Home,Footer" gives
                // "home" and "footer"; a space after a comma stays part of the next name.
                var names = parameter.Name.ToLower().Split(',');
                result.SiteMessagesQuery = result.SiteMessagesQuery.Where(o => names.Contains(o.Name));
            }

            if (parameter.FilterByLanguage)
            {
                if (parameter.LanguageCodes.Any())
                {
                    var languageIds = new System.Collections.Generic.List<Guid>();
                    var languageCodes = new System.Collections.Generic.List<string>();
                    // An entry that parses as a Guid is taken as a language id; any other entry is
                    // kept, lower-cased, as a code to look up.
                    foreach (var languageCodeOrId in parameter.LanguageCodes)
                    {
                        var languageId = languageCodeOrId.ToGuidOrNull();
                        if (languageId.HasValue)
                        {
                            languageIds.Add(languageId.Value);
                        }
                        else
                        {
                            languageCodes.Add(languageCodeOrId.ToLower());
                        }
                    }

                    // Codes are matched case-insensitively against the cached languages, and the
                    // matching ids join the parsed ones, so one list can mix codes and Guids.
                    languageIds.AddRange(unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().Where(o => languageCodes.Contains(o.LanguageCode.ToLower())).Select(o => o.Id));
                    // This is empty only when no entry parsed as a Guid and no code matched a
                    // language; the chain then stops with a not-found result instead of calling
                    // the next handler.
                    if (!languageIds.Any())
                    {
                        return this.CreateErrorServiceResult<GetSiteMessageCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Language"));
                    }

                    result.TranslationPropertyQuery = result.TranslationPropertyQuery.Where(o => languageIds.Contains(o.LanguageId));
                }
                else
                {
                    // Filtering by language with no codes gives an empty query, so messages come
                    // back without translations.
                    result.TranslationPropertyQuery = result.TranslationPropertyQuery.Where(o => false);
                }
            }

            // This filter applies whatever the parameters are, keeping messages for the current
            // website and messages with no website.
            result.SiteMessagesQuery = result.SiteMessagesQuery.Where(o => o.WebsiteId == websiteId || o.WebsiteId == null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
