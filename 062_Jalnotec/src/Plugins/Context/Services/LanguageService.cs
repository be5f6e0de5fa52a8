/*
 * Resolves which language a request should use for a website and records the choice in two cookies
 * that expire 30 days from now. GetLanguage tries a fixed chain of sources, and the first one that
 * yields a language wins. SetLanguage instead chooses by an explicit id or falls back to the
 * website default. Every id or code lookup goes through RunGetLanguageQuery, which only considers
 * cached languages linked to the website and, for non-reviewers, only links marked live. The
 * cookie manager is resolved lazily, on the first cookie write.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Context.Services
{
    public class LanguageService : ILanguageService, IDependency
    {
        public const string NoLanguageForWebsite = "There are no Languages set up for this Website.";
        public const string LanguageNotFoundForWebsite = "The LanguageId specified was not found for this Website.";
        public const int CookieExpirationDays = 30;
        /// <summary>
        /// Wrapped in Lazy so the cookie manager is only created when a language has actually been
        /// found and a cookie is written.
        /// </summary>
        protected readonly Lazy<ICookieManager> CookieManager;

        public LanguageService(Lazy<ICookieManager> cookieManager)
        {
            this.CookieManager = cookieManager;
        }

        public LanguageDto GetLanguage(GetLanguageParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            if (parameter.Website == null)
            {
                throw new ArgumentNullException("Website");
            }

            // The order is query string code, cookie id, profile id, browser code, website
            // default, then the global default. For example, a query string "fr" that is not live
            // for a non-reviewer yields null, so the cookie id is tried next.
            LanguageDto language = this.GetLanguageFromQueryString(parameter) ?? this.GetLanguageFromCookie(parameter) ?? 
                                   this.GetLanguageFromUserProfile(parameter) ?? this.GetLanguageFromBrowser(parameter) ?? 
                                   this.GetLanguageFromWebsiteDefault(parameter) ?? this.GetDefaultLanguage(parameter);
            // Only reached when every source, including the repository-wide default, returned
            // null.
            if (language == null)
            {
                throw new InvalidOperationException("There are no Languages set up for this Website.");
            }

            // Both cookies are rewritten on every call, so each resolution pushes their expiry 30
            // days past the current provider time; the id is stored as the Guid's string form.
            this.CookieManager.Value.Add("CurrentLanguageId", language.Id.ToString(), new DateTimeOffset?(DateTimeProvider.Current.Now.AddDays(30.0)));
            this.CookieManager.Value.Add("SetContextLanguageCode", language.LanguageCode, new DateTimeOffset?(DateTimeProvider.Current.Now.AddDays(30.0)));
            return language;
        }

        public void SetLanguage(SetLanguageParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            // The website comes from the ambient SiteContext rather than the parameter, so that
            // context must already be set.
            var websiteDto = SiteContext.Current.WebsiteDto;

            // An explicit id goes through the reviewer-aware query, while no id takes the
            // website's cached default with no live check.
            var language = parameter.LanguageId.HasValue 
                               ? RunGetLanguageQuery(parameter.UnitOfWork, websiteDto, parameter.IsReviewer, parameter.LanguageId, "") 
                               : parameter.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault(websiteDto.Id);
            
            if (language == null)
            {
                // Thrown both for an unmatched id and when no id was given and the website has no
                // default.
                throw new InvalidOperationException("The LanguageId specified was not found for this Website.");
            }

            this.CookieManager.Value.Add("CurrentLanguageId", language.Id.ToString(), new DateTimeOffset?(DateTimeProvider.Current.Now.AddDays(30.0)));
            this.CookieManager.Value.Add("SetContextLanguageCode", language.LanguageCode, new DateTimeOffset?(DateTimeProvider.Current.Now.AddDays(30.0)));
        }

        /// <summary>
        /// A blank code returns null without touching the repository, letting the chain move on.
        /// </summary>
        protected virtual LanguageDto GetLanguageFromQueryString(GetLanguageParameter parameter) => parameter.QueryStringLanguageCode.IsBlank()
                                                                                                       ? null
                                                                                                       : this.RunGetLanguageQuery(parameter.UnitOfWork
                                                                                                                                , parameter.Website
                                                                                                                                , parameter.IsReviewer
                                                                                                                                , languageCode: parameter.QueryStringLanguageCode);

        protected virtual LanguageDto GetLanguageFromCookie(GetLanguageParameter parameter)
        {
            var cookieLanguageId = parameter.CookieLanguageId;

            return cookieLanguageId.HasValue
                       ? this.RunGetLanguageQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, cookieLanguageId)
                       : null;
        }

        protected virtual LanguageDto GetLanguageFromUserProfile(GetLanguageParameter parameter)
        {
            // The as-cast means a profile of any other type is treated as having no language.
            var userProfile = parameter.UserProfile as UserProfile;

            return userProfile?.LanguageId != null
                       ? this.RunGetLanguageQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, userProfile.LanguageId)
                       : null;
        }

        protected virtual LanguageDto GetLanguageFromBrowser(GetLanguageParameter parameter) => parameter.BrowserLanguageCode.IsBlank()
                                                                                                   ? null
                                                                                                   : this.RunGetLanguageQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, languageCode: parameter.BrowserLanguageCode);

        protected virtual LanguageDto GetLanguageFromWebsiteDefault(GetLanguageParameter parameter) => parameter.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault(parameter.Website.Id);

        /// <summary>
        /// Repeats the website-default lookup before falling back to the repository's global
        /// default, converted to a DTO.
        /// </summary>
        private LanguageDto GetDefaultLanguage(GetLanguageParameter parameter)
        {
            LanguageDto websiteDefaultLanguage = this.GetLanguageFromWebsiteDefault(parameter);
            if (websiteDefaultLanguage != null)
            {
                return websiteDefaultLanguage;
            }

            Language language = parameter.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetDefault();
            return language == null ? null : new LanguageDto(language);
        }

        protected virtual LanguageDto RunGetLanguageQuery(IUnitOfWork unitOfWork, 
            IWebsite website, 
            bool isReviewer, 
            Guid? languageId = null, 
            string languageCode = "")
        {
            // With neither an id nor a code there is nothing to match, so the repository is not
            // queried.
            if (!languageId.HasValue && languageCode.IsBlank())
            {
                return null;
            }

            // This narrows the list only to languages linked to the website; the live check is
            // applied per match below.
            var languages = unitOfWork
                .GetTypedRepository<ILanguageRepository>()
                .GetCachedLanguages()
                .Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == website.Id))
                .ToList();

            // When both an id and a code are supplied, the id wins and the code is ignored.
            if (languageId.HasValue)
            {
                return languages
                    .Where(o => o.Id.Equals(languageId.Value))
                    .Where(o => isReviewer || o.WebsiteLanguages.Any(p => p.WebsiteId == website.Id && p.IsLive))
                    .FirstOrDefault();
            }
            
            // An exact, case-insensitive match on the primary code is preferred over alternates.
            var languageWithCode = languages.Where(o => o.LanguageCode.EqualsIgnoreCase(languageCode)).Where(o => isReviewer || o.WebsiteLanguages.Any(p => p.WebsiteId == website.Id && p.IsLive)).FirstOrDefault();
            if (languageWithCode != null)
            {
                return languageWithCode;
            }

            // AlternateLanguages is lowercased and split on commas with no trimming. For example,
            // "en-US,en-GB" with code "EN-gb" matches the entry "en-gb". With "en-US, en-GB", the
            // second entry keeps its leading space and would not match.
            return languages.Where(o => o.AlternateLanguages.ToLowerInvariant().Split(',').Contains(languageCode.ToLowerInvariant())).
                Where(o => isReviewer || o.WebsiteLanguages.Any(p => p.WebsiteId == website.Id && p.IsLive)).FirstOrDefault();
        }
    }
}
