/*
 * Checks Product.PrimaryImage: a product whose only image is a 360 image has no primary image, and
 * among Static images the lowest SortOrder wins whatever order they were added in.
 */
namespace Jalnotec.Tests.Data
{
    using Jalnotec.Data.Entities;
    using Xunit;

    public class ProductTests
    {
        [Fact]
        public void PrimaryImage_IsTheStaticImageWithTheLowestSortOrder_OrNullWithoutOne()
        {
            var product = new Product();
            product.ProductImages.Add(new ProductImage { Name = "spin", ImageType = "360", SortOrder = 0 });
            Assert.Null(product.PrimaryImage);

            product.ProductImages.Add(new ProductImage { Name = "second", ImageType = "Static", SortOrder = 2 });
            product.ProductImages.Add(new ProductImage { Name = "first", ImageType = "Static", SortOrder = 1 });
            Assert.Equal("first", product.PrimaryImage.Name);
        }
    }
}
