/*
 * Defines the brand detail page content type, which has no stored URL of its own: Url always reads
 * empty and ignores assignment. Its canonical and alternate-language URLs are kept as per-request
 * values, which BrandController.Detail fills for the brand matched by the current request.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Brands.Content
{
    [SkipContentPageUrlValidation]
    public class BrandDetailPage : BrandPage, ICreatableOptionalContent, ICreatableContent
    {
        public override string Url
        {
            get => string.Empty;
            set
            {
            }
        }

        protected override string DefaultCssClass => "ma-brand-details";

        public override string CanonicalUrl
        {
            get => GetPerRequestValue<string>("CanonicalUrl");
            set => SetPerRequestValue("CanonicalUrl", value);
        }

        public override Dictionary<string, string> AlternateLanguageUrls
        {
            get => GetPerRequestValue<Dictionary<string, string>>("AlternateLanguageUrls");
            set => SetPerRequestValue("AlternateLanguageUrls", value);
        }
    }
}
