using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    /// <summary>
    /// A brand as the API returns it, copied by name from the brand result; HtmlContent comes from
    /// the brand's content when it is asked for.
    /// </summary>
    public class BrandModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Manufacturer { get; set; }

        public Guid? ContentManagerId { get; set; }

        public string HtmlContent { get; set; }

        public string ExternalUrl { get; set; }

        public string LogoSmallImagePath { get; set; }

        public string LogoLargeImagePath { get; set; }

        public string LogoAltText { get; set; }

        public string FeaturedImagePath { get; set; }

        public string FeaturedImageAltText { get; set; }

        public string DetailPagePath { get; set; }

        public Dictionary<string, string> AlternateLanguageUrls { get; set; }

        public string ProductListPagePath { get; set; }

        public string PageTitle { get; set; }

        public string MetaDescription { get; set; }

        public ICollection<ProductDto> TopSellerProducts { get; set; }
    }
}
