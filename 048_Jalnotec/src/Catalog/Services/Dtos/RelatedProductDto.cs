/*
 * Pairs a product DTO with a text label saying how that product relates to another product.
 */
namespace Jalnotec.Catalog.Services.Dtos
{
    public class RelatedProductDto
    {
        public RelatedProductDto()
        {
        }

        /// <summary>
        /// Stores both arguments as given, without checking for null.
        /// </summary>
        public RelatedProductDto(ProductDto productDto, string relatedProductType)
        {
            this.ProductDto = productDto;
            this.RelatedProductType = relatedProductType;
        }

        public string RelatedProductType { get; set; }
        public ProductDto ProductDto { get; set; }
    }
}
