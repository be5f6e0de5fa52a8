/*
 * Holds a product's content for the v2 API as seven strings copied straight from ContentDto.
 * Nothing is formatted, trimmed or checked, so empty or null values in the DTO reach the model
 * unchanged.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using Jalnotec.Catalog.Services.V2.Dtos.Product;

    /// <summary>
    /// A product's page content: HTML, titles and meta data, copied from its content DTO.
    /// </summary>
    public class ContentModel
    {
        public ContentModel()
        {
        }

        /// <summary>
        /// A null contentDto throws NullReferenceException on the first assignment; each string is
        /// copied by reference, so a null field stays null.
        /// </summary>
        public ContentModel(ContentDto contentDto)
        {
            this.HtmlContent = contentDto.HtmlContent;
            this.PageTitle = contentDto.PageTitle;
            this.MetaDescription = contentDto.MetaDescription;
            this.MetaKeywords = contentDto.MetaKeywords;
            this.OpenGraphTitle = contentDto.OpenGraphTitle;
            this.OpenGraphUrl = contentDto.OpenGraphUrl;
            this.OpenGraphImage = contentDto.OpenGraphImage;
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
