/*
 * Works out which content mode the current request sees. It starts from a signed cookie pair and
 * falls back to Live when the pair is missing, fails verification or does not parse. SwitchMode
 * writes both cookies with a fresh signature. PreviewMode sets an in-memory override that takes
 * priority and never touches cookies. The resolved mode is cached in fields for the lifetime of
 * this instance.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Web;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;

    public class ContentModeProvider : IContentModeProvider, IDependency
    {
        public const string CurrentContentModeKey = "cms_CurrentContentMode";
        public const string SignatureKey = "cms_CurrentContentModeSignature";
        protected readonly ICookieManager CookieManager;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        /// <summary>
        /// In-memory override set by PreviewMode; while it has a value, the cookies are not read at
        /// all.
        /// </summary>
        private ContentMode? previewContentMode;
        /// <summary>
        /// Lazily resolved mode; once set, later reads skip the cookie lookup and signature check.
        /// </summary>
        private ContentMode? currentContentMode;

        public ContentModeProvider(ICookieManager cookieManager, IPerRequestCacheManager perRequestCacheManager)
        {
            CookieManager = cookieManager;
            PerRequestCacheManager = perRequestCacheManager;
        }

        /// <summary>
        /// Stays false until CurrentContentMode is read with no preview set and the cookie value
        /// both verifies and parses.
        /// </summary>
        public bool HasValidCmsSignature { get; private set; }

        public virtual ContentMode CurrentContentMode
        {
            get
            {
                if (previewContentMode.HasValue)
                {
                    return previewContentMode.Value;
                }

                if (!currentContentMode.HasValue)
                {
                    var cmsValue = CookieManager.Get(CurrentContentModeKey);
                    if (!cmsValue.IsBlank())
                    {
                        var signature = CookieManager.Get(SignatureKey);
                        if (!signature.IsBlank())
                        {
                            if (CertificateHelper.VerifyData(cmsValue, signature))
                            {
                                // Only the text before the first '|' is parsed as the enum name; a
                                // value with no '|' is parsed whole.
                                if (Enum.TryParse(cmsValue.Split('|')[0], out ContentMode cookieValue))
                                {
                                    HasValidCmsSignature = true;
                                    currentContentMode = cookieValue;
                                }
                            }
                            else
                            {
                                // A failed signature removes only the signature cookie, and the
                                // mode then falls back to Live below.
                                CookieManager.Remove(SignatureKey);
                            }
                        }
                    }

                    // Reached for a missing cookie, a missing signature, a failed signature or an
                    // unparseable value.
                    if (!currentContentMode.HasValue)
                    {
                        currentContentMode = ContentMode.Live;
                    }
                }

                return currentContentMode.Value;
            }

            private set
            {
                var valueString = value.ToString();

                CookieManager.Add(CurrentContentModeKey, valueString);
                // The signature covers exactly the string written to the mode cookie, with an
                // eight-hour span passed to SignData.
                CookieManager.Add(SignatureKey, CertificateHelper.SignData(valueString, TimeSpan.FromHours(8)));

                currentContentMode = value;
            }
        }

        /// <summary>
        /// Needs a verified cookie signature and a BypassFilters query parameter equal to "true" in
        /// any case; with no HttpContext or no parameter the comparison is against an empty string
        /// and yields false.
        /// </summary>
        public bool BypassFilters => this.HasValidCmsSignature
                                     && (HttpContext.Current?.Request.QueryString["BypassFilters"] ?? string.Empty).EqualsIgnoreCase("true");

        /// <summary>
        /// A mode on the current PageContext wins over the cookie-derived one; only Live hides
        /// unpublished content.
        /// </summary>
        public virtual bool DisplayUnpublishedContent => (PageContext.Current?.ContentMode ?? CurrentContentMode) != ContentMode.Live;

        public void SwitchMode(ContentMode contentMode) => CurrentContentMode = contentMode;

        public void PreviewMode(ContentMode contentMode) => previewContentMode = contentMode;
    }
}
