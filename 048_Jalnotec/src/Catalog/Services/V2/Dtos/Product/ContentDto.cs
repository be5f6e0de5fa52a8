/*
 * Gathers a product's page content: SEO and Open Graph text resolved through the translation entry
 * keyed by product Id, the Open Graph image taken unchanged, and HTML produced by the supplied
 * provider from the product's content manager.
 */
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.V2.Utilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Results;
    using Jalnotec.Public.Core.Extensions;

    public class ContentDto
    {
        protected ContentDto()
        {
        }

        /// <summary>
        /// Unlike the sibling DTOs there is no overload without product data. getProductDataResult
        /// is dereferenced directly, so it must be non-null.
        /// </summary>
        public ContentDto(Product product, GetProductDataResult getProductDataResult, IHtmlContentProvider htmlContentProvider)
        {
            var translations = getProductDataResult.TranslationProperties.NullableGetValueOrDefault(product.Id, null);

            PageTitle = translations.GetTranslation(product, o => o.PageTitle);
            MetaDescription = translations.GetTranslation(product, o => o.MetaDescription);
            MetaKeywords = translations.GetTranslation(product, o => o.MetaKeywords);
            OpenGraphTitle = translations.GetTranslation(product, o => o.OpenGraphTitle);
            OpenGraphUrl = translations.GetTranslation(product, o => o.OpenGraphUrl);
            // The image path is copied from the entity and is not translated.
            OpenGraphImage = product.OpenGraphImage;

            // HTML is rendered only when the product has a content manager Id. The contents are
            // looked up by that Id, and an empty list is substituted when none are found, so the
            // provider always gets a non-null Contents. Without an Id the result is an empty
            // string.
            HtmlContent = product.ContentManagerId.HasValue
                ? htmlContentProvider.GetHtmlContent(new ContentManager { Id = product.ContentManagerId.Value, Contents = getProductDataResult.ProductContents.NullableGetValueOrDefault(product.ContentManagerId, null) ?? new List<Content>() })
                : string.Empty;
        }

        public string HtmlContent { get; set; }

        public string PageTitle { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string OpenGraphTitle { get; set; }

        public string OpenGraphUrl { get; set; }

        public string OpenGraphImage { get; set; }
    }
}
