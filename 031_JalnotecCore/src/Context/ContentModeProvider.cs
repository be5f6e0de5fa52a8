/*
 * Decides the content mode for the current request and persists it in a signed pair of cookies.
 * SwitchMode writes the mode text and a signature made by CertificateHelper; CurrentContentMode
 * reads them back once per instance, accepts the mode only when the signature verifies, and
 * otherwise falls back to Viewing. PreviewMode sets an in-memory mode that overrides the cookie
 * without writing it. HasValidCmsSignature is set only while the cookie is read, so BypassFilters
 * and IsShellRequest report false until CurrentContentMode has been resolved from the cookie.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Jalnotec.Core.Context
{
    public class ContentModeProvider : IContentModeProvider, IDependency
    {
        /// <summary>
        /// Cookie names: one cookie holds the mode text, and the other holds the signature over
        /// that same text.
        /// </summary>
        public const string CurrentContentModeKey = "cms_CurrentContentMode";
        public const string SignatureKey = "cms_CurrentContentModeSignature";

        protected readonly ICookieManager CookieManager;

        /// <summary>
        /// Set by PreviewMode; while it has a value, the getter returns it and skips the cookie
        /// check entirely.
        /// </summary>
        private ContentMode? previewContentMode;
        /// <summary>
        /// Per-instance cache of the mode taken from the cookie or from SwitchMode; null means it
        /// has not been resolved yet.
        /// </summary>
        private ContentMode? currentContentMode;
        /// <summary>
        /// Optional delegate that, when set, replaces CurrentContentMode in
        /// DisplayUnpublishedContent.
        /// </summary>
        private Func<ContentMode> getPageContextContentMode;

        public ContentModeProvider(ICookieManager cookieManager)
        {
            this.CookieManager = cookieManager;
        }

        /// <summary>
        /// Indicates whether the CurrentContentMode is validated as originally coming from the CMS by checking the signature.  Unauthorized users could look for the cookie and spoof the CurrentContentMode.
        /// </summary>
        public bool HasValidCmsSignature { get; private set; }

        public virtual ContentMode CurrentContentMode
        {
            get
            {
                if (this.previewContentMode.HasValue)
                {
                    return this.previewContentMode.Value;
                }

                if (this.currentContentMode == null)
                {
                    var cookieValue = this.CookieManager.Get(CurrentContentModeKey);
                    if (!cookieValue.IsBlank())
                    {
                        var signatureValue = this.CookieManager.Get(SignatureKey);
                        if (!signatureValue.IsBlank())
                        {
                            // Verifies the signature against the exact cookie text. On success,
                            // the text before the first '|' is parsed; for example, a cookie
                            // written by the setter as "Viewing" splits to "Viewing".
                            if (CertificateHelper.VerifyData(cookieValue, signatureValue, false, "CurrentContentMode"))
                            {
                                if (Enum.TryParse<ContentMode>(cookieValue.Split('|')[0], out var currentContentMode))
                                {
                                    this.HasValidCmsSignature = true;
                                    this.currentContentMode = currentContentMode;
                                }
                            }
                            else
                            {
                                // A failed check removes only the signature cookie; the mode
                                // cookie stays, but without a signature it is skipped on every
                                // later read.
                                CookieManager.Remove(SignatureKey);
                            }
                        }
                    }

                    // No cookie, no signature, a failed check or an unparseable mode all fall back
                    // to Viewing.
                    if (this.currentContentMode == null)
                    {
                        this.currentContentMode = ContentMode.Viewing;
                    }
                }

                return this.currentContentMode.Value;
            }
            private set
            {
                // Writes both cookies from the same text, then caches the value, so later reads on
                // this instance skip the cookies. HasValidCmsSignature is not changed here, and
                // SignData is given an eight-hour TimeSpan.
                var currentContentModeText = value.ToString();
                this.CookieManager.Add(CurrentContentModeKey, currentContentModeText);
                this.CookieManager.Add(SignatureKey, CertificateHelper.SignData(currentContentModeText, TimeSpan.FromHours(8)));
                this.currentContentMode = value;
            }
        }

        public bool BypassFilters
        {
            get
            {
                // False without a validated signature; a missing query value yields null, which ??
                // turns into false.
                return this.HasValidCmsSignature && (HttpContextProvider.Current.HttpContext.GetQueryStringValue("BypassFilters")
                                                                                              ?.EqualsIgnoreCase("true") ?? false);
            }
        }

        public bool IsShellRequest
        {
            get
            {
                // Follows the same rule as BypassFilters, applied to the IsShellRequest query
                // value.
                return this.HasValidCmsSignature && (HttpContextProvider.Current.HttpContext.GetQueryStringValue("IsShellRequest")
                                                                                                    ?.EqualsIgnoreCase("true") ?? false);
            }
        }

        /// <summary>
        /// Unpublished content shows whenever the mode in effect is anything other than Viewing.
        /// </summary>
        public virtual bool DisplayUnpublishedContent
        {
            get
            {
                // When the page-context delegate is set, it is called on every read and takes
                // precedence over CurrentContentMode, including any preview mode.
                return this.getPageContextContentMode == null
                    ? this.CurrentContentMode != ContentMode.Viewing
                    : this.getPageContextContentMode.Invoke() != ContentMode.Viewing;
            }
        }

        /// <summary>
        /// Passing null restores the fallback to CurrentContentMode.
        /// </summary>
        public void SetGetPageContextContentMode(Func<ContentMode> value)
        {
            this.getPageContextContentMode = value;
        }

        /// <summary>
        /// Persists the mode in the signed cookies; a preview mode set earlier on this instance
        /// still takes precedence in the getter.
        /// </summary>
        public void SwitchMode(ContentMode contentMode)
        {
            this.CurrentContentMode = contentMode;
        }

        /// <summary>
        /// Held only in memory for this instance; the argument is non-nullable, so once set, no
        /// member here clears it.
        /// </summary>
        public void PreviewMode(ContentMode contentMode)
        {
            this.previewContentMode = contentMode;
        }
    }
}
