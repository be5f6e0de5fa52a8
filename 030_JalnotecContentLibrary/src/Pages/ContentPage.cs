/*
 * Defines the standard editable page. Each property reads and writes a named field through
 * GetValue and SetValue with a default, and the attributes set its editor control, order and
 * validation. Some fields use the Core field type, and Url and ExcludeFromSignInRequired are
 * marked shared. CanonicalUrl and AlternateLanguageUrls are built lazily from the site context and
 * cached on the instance. The alternate-language map comes from a service resolved through the
 * dependency locator and is rewritten into absolute URLs by comparing each one with the canonical
 * URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Context;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.ContentLibrary.Pages
{
    public class ContentPage : AbstractPage, ILinkableContent
    {
        /// <summary>
        /// Cache for CanonicalUrl; a blank value means it is rebuilt on the next read.
        /// </summary>
        private string canonicalUrl;

        /// <summary>
        /// Cache for AlternateLanguageUrls; null means it has not been loaded for this instance
        /// yet.
        /// </summary>
        private Dictionary<string, string> alternateLanguageUrls;

        #region Properties

        [TextContentField(SortOrder = 0, IsRequired = true)]
        public override string Title
        {
            get { return this.GetValue("Title", string.Empty); }
            set { this.SetValue("Title", value); }
        }

        /// <summary>
        /// The pattern needs a leading slash, followed only by letters, digits, dots, hyphens,
        /// underscores, slashes or parentheses. "/products/item-1.html" passes, while a value
        /// containing a space fails.
        /// </summary>
        [SharedField]
        [TextContentField(SortOrder = 10, IsRequired = true, RegExValidation = "^/(\\.|[a-zA-Z0-9-_\\-/\\(\\)])*$", InvalidRegExMessage = "The provided URL is invalid. Must be of the form \"/myurl\".")]
        public virtual string Url
        {
            get { return this.GetValue("Url", string.Empty); }
            set
            {
                // A null or empty value is stored unchanged, "about" is stored as "/about", and
                // "/about" stays as it is.
                if (!string.IsNullOrEmpty(value) && !value.StartsWith("/"))
                {
                    value = "/" + value;
                }

                this.SetValue("Url", value);
            }
        }

        [TextContentField(SortOrder = 20)]
        public override string PageTitle
        {
            get { return this.GetValue("PageTitle", string.Empty); }
            set { this.SetValue("PageTitle", value); }
        }

        [TextContentField(DisplayName = "Open Graph Title", SortOrder = 24)]
        public override string OpenGraphTitle
        {
            get { return this.GetValue("OpenGraphTitle", string.Empty); }
            set { this.SetValue("OpenGraphTitle", value); }
        }

        [TextContentField(DisplayName = "Open Graph Url", SortOrder = 25)]
        public override string OpenGraphUrl
        {
            get { return this.GetValue("OpenGraphUrl", string.Empty); }
            set { this.SetValue("OpenGraphUrl", value); }
        }

        [FilePickerField(DisplayName = "Open Graph Image", ResourceType = "ImageFiles", SortOrder = 26)]
        public override string OpenGraphImage
        {
            get { return this.GetValue("OpenGraphImage", string.Empty); }
            set { this.SetValue("OpenGraphImage", value); }
        }

        [TextContentField(SortOrder = 30)]
        public override string MetaDescription
        {
            get { return this.GetValue("MetaDescription", string.Empty); }
            set { this.SetValue("MetaDescription", value); }
        }

        [TextContentField(SortOrder = 31)]
        public override string MetaKeywords
        {
            get { return this.GetValue("MetaKeywords", string.Empty); }
            set { this.SetValue("MetaKeywords", value); }
        }

        /// <summary>
        /// Stored as a Core field, unlike the text fields above, which use SetValue's default field
        /// type.
        /// </summary>
        [TextAreaContentField(SortOrder = 32, Tooltip = "Code entered in this field will be added to the head of the page. This field only supports JSON-LD data.", CheckForJson = true, HideForCreatableContent = true)]
        public override string StructuredPageData
        {
            get { return this.GetValue("StructuredPageData", string.Empty, fieldType: FieldType.Core); }
            set { this.SetValue("StructuredPageData", value, fieldType: FieldType.Core); }
        }

        [RichTextContentField(SortOrder = 40)]
        public virtual string Summary
        {
            get { return this.GetValue("Summary", string.Empty); }
            set { this.SetValue("Summary", value); }
        }



        [CheckBoxContentField(SortOrder = 110)]
        public override bool HideHeader
        {
            get { return this.GetValue("HideHeader", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("HideHeader", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [CheckBoxContentField(SortOrder = 111)]
        public override bool HideFooter
        {
            get { return this.GetValue("HideFooter", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("HideFooter", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [CheckBoxContentField(DisplayName = "Hide From Search Engines", SortOrder = 120)]
        public override bool DisallowInRobotsTxt
        {
            get { return this.GetValue("DisallowInRobotsTxt", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("DisallowInRobotsTxt", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [CheckBoxContentField(DisplayName = "Hide From Site Search", SortOrder = 122)]
        public override bool DisallowFromSiteSearch
        {
            get { return this.GetValue("DisallowFromSiteSearch", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("DisallowFromSiteSearch", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [CheckBoxContentField(SortOrder = 125)]
        public override bool ExcludeFromNavigation
        {
            get { return this.GetValue("ExcludeFromNavigation", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("ExcludeFromNavigation", value, fieldType: Data.Entities.FieldType.Core); }
        }

        /// <summary>
        /// Shares SortOrder 125 with ExcludeFromNavigation, so SortOrder alone does not fix which
        /// of the two comes first in the editor.
        /// </summary>
        [SharedField]
        [CheckBoxContentField(SortOrder = 125)]
        public virtual bool ExcludeFromSignInRequired
        {
            get { return this.GetValue("ExcludeFromSignInRequired", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("ExcludeFromSignInRequired", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [CheckBoxContentField(SortOrder = 126)]
        public override bool DisableCache
        {
            get { return this.GetValue("DisableCache", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("DisableCache", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [TextAreaContentField(DisplayName = "CSS", SortOrder = 130)]
        public virtual string Css
        {
            // When unset, Css returns an empty style element and JavaScript returns an empty
            // script element, not an empty string.
            get { return this.GetValue("Css", "<style></style>", fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("Css", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [TextAreaContentField(DisplayName = "JavaScript", SortOrder = 131)]
        public virtual string JavaScript
        {
            get { return this.GetValue("JavaScript", "<script></script>", fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("JavaScript", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [TextContentField]
        public virtual string CssClass
        {
            // The fallback comes from DefaultCssClass, so a subclass can give its pages a class
            // without storing one; in this class the fallback is empty.
            get { return this.GetValue("CssClass", this.DefaultCssClass, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("CssClass", value, fieldType: Data.Entities.FieldType.Core); }
        }

        protected virtual string DefaultCssClass => string.Empty;

        /// <summary>
        /// A computed value, not a field. It is empty here and can be overridden by subclasses.
        /// </summary>
        public virtual string DynamicCssClass => string.Empty;

        public override string NavigationViewDirectory => "~/Views/Pages/ContentPage/Navigation/";

        public override string CanonicalUrl
        {
            get
            {
                if (this.canonicalUrl.IsBlank())
                {
                    var website = SiteContext.Current.WebsiteDto;
                    var microsite = SiteContext.Current.Microsite.IsBlank()
                        ? string.Empty : "/" + SiteContext.Current.Microsite;
                    var domain = website.GetDefaultDomainName();
                    this.canonicalUrl = "https://" + domain + microsite +
                                   (this.Url.IsBlank() || this.Url.StartsWith("/") ? this.Url : "/" + this.Url);
                    return this.canonicalUrl;
                }
                else
                {
                    return this.canonicalUrl;
                }
            }
            set
            {
                this.canonicalUrl = value;
            }
        }

        public override Dictionary<string, string> AlternateLanguageUrls
        {
            // Loaded on first read. The service is resolved from DependencyLocator and asked for
            // URLs keyed by VariantKey, or by ContentKey when VariantKey is null, together with
            // this page's Url. The result goes through PrepareAlternateLanguageUrls and is cached.
            // Assigning a value replaces the cache, and assigning null makes the next read load it
            // again.
            get => this.alternateLanguageUrls ?? (this.alternateLanguageUrls = this.PrepareAlternateLanguageUrls(DependencyLocator.Current.GetInstance<IAlternateLanguageUrlsService>().GetForPage(this.VariantKey ?? this.ContentKey, this.Url)));
            set => this.alternateLanguageUrls = value;
        }

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// Rewrites each language's URL into an absolute one, built from the default domain and
        /// microsite the same way as CanonicalUrl. Reading CanonicalUrl here computes and caches it
        /// if that has not happened yet.
        /// </summary>
        private Dictionary<string, string> PrepareAlternateLanguageUrls(Dictionary<string, string> urls)
        {
            var website = SiteContext.Current.WebsiteDto;
            var domain = website.GetDefaultDomainName();
            var microsite = SiteContext.Current.Microsite.IsBlank()
                ? string.Empty
                : "/" + SiteContext.Current.Microsite;

            return urls.ToDictionary(url => url.Key, url =>
            {
                var newUrl = "https://" + domain + microsite + (url.Value.IsBlank() || url.Value.StartsWith("/") ? url.Value : "/" + url.Value);
                // If a language's absolute URL normalizes to the same value as the canonical URL,
                // its language code is appended as a query parameter. Example: canonical
                // ".../about" and entry "es" mapped to "/about" gives
                // ".../about?setContextLanguageCode=es", while "fr" mapped to "/a-propos" gets no
                // query.
                return UrlUtilities.NormalizeUrl(this.CanonicalUrl) == UrlUtilities.NormalizeUrl(newUrl) ? newUrl + "?setContextLanguageCode=" + url.Key : newUrl;
            });
        }

        #endregion
    }

    /// <summary>
    /// Binds the generic page validator to ContentPage and passes the page validation service
    /// through to it.
    /// </summary>
    public class ContentPageValidator : ContentPageValidator<ContentPage>
    {
        public ContentPageValidator(IPageValidationService pageValidationService)
            : base(pageValidationService)
        {
        }
    }
}
