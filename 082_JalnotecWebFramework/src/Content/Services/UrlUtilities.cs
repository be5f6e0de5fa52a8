/*
 * Builds alternate-language URLs for the current website, and trims, cleans and checks URL
 * strings. GetAlternateLanguageUrls keeps only the cached languages that are live on the current
 * site. It builds the default language's URL with the query appended, then builds each language's
 * URL the same way. Each URL goes through AppendLanguageCodeIfNeeded, which uses NormalizeUrl to
 * spot a non-default URL that matches the default one and tags it with SetContextLanguageCode. The
 * result is keyed by language code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public static class UrlUtilities
    {
		public static Dictionary<string, string> GetAlternateLanguageUrls(string query, IUnitOfWork unitOfWork, Func<ILanguage, string> getUrl)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();


            // Where is deferred, so this filter runs again for both Count and the loop.
            var cachedLanguages = languageRepository.GetCachedLanguages().Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == SiteContext.Current.WebsiteDto.Id && p.IsLive));
            // With fewer than two live languages there are no alternates, so an empty dictionary
            // is returned.
            if (cachedLanguages.Count() < 2)
            {
                return new Dictionary<string, string>();
            }

            var defaultLanguage = languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);

            var defaultLanguageUrl = getUrl(defaultLanguage);

            // The leading '?' is removed so the query can be joined with '?' or '&'. For example,
            // "?page=2" on "/shop?sort=a" gives "/shop?sort=a&page=2".
            query = query?.TrimStart('?');
            if (!query.IsBlank())
                defaultLanguageUrl += (defaultLanguageUrl.Contains("?") ? "&" : "?") + query;

			var languageUrls = new Dictionary<string, string>();
			foreach (var language in cachedLanguages)
            {
                var url = getUrl(language);

                if (!query.IsBlank())
                    url += (url.Contains("?") ? "&" : "?") + query;

				var appendedUrl = AppendLanguageCodeIfNeeded(url, defaultLanguageUrl, language, defaultLanguage.Id);
				
				// Dictionary.Add throws if two languages share a language code.
				languageUrls.Add(language.LanguageCode, appendedUrl);
            }

            return languageUrls;
        }

        public static string AppendLanguageCodeIfNeeded(string languageUrl, string defaultLanguageUrl, ILanguage languageOfUrl, Guid defaultLanguageId)
        {
            // add language code to url if it's not the default language and the url would otherwise be the same
            if (languageOfUrl.Id != defaultLanguageId && NormalizeUrl(defaultLanguageUrl) == NormalizeUrl(languageUrl))
            {
                // For example, a default of "/about/" and a French URL of "/About" both normalize
                // to "/about". The French URL therefore becomes
                // "/About?SetContextLanguageCode=fr".
                languageUrl += $"{(languageUrl.Contains("?") ? "&" : "?")}SetContextLanguageCode={languageOfUrl.LanguageCode}";
            }

            return languageUrl;
        }

        public static string NormalizeUrl(string url)
        {
            var normalizedUrl = url;
            if (!string.IsNullOrEmpty(normalizedUrl))
            {
                // Only trailing slashes and case are ignored. A null or empty URL is returned
                // unchanged.
                normalizedUrl = normalizedUrl.TrimEnd('/').ToLower();
            }

            return normalizedUrl;
        }

        /// <summary> Cleans a URL string to a standard format </summary>
        public static string CleanUrl(string url)
        {
            // Throws on null. For example, " About/ " becomes "/about". Only one trailing slash is
            // removed, so "/" becomes an empty string.
            var result = url.Trim().ToLower();

            if (!result.StartsWith("/")) { result = "/" + result; }

            if (result.EndsWith("/")) { result = result.Substring(0, result.Length - 1); }

            return result;
        }

        public static bool IsValidUrl(string url)
        {
            // Needs a leading slash and at least one more character from letters, digits and a few
            // punctuation marks such as dot, slash, hyphen, underscore and parentheses. Query
            // strings and spaces fail, and so does "/" alone.
            return Regex.IsMatch(url, @"^/(\.|[a-zA-Z0-9-_\-/\(\)])+$");
        }
    }
}
