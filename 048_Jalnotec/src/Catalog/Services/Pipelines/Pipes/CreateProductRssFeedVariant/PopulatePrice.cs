/*
 * Sets the variant's price from the child product's list price and the website currency. The
 * item-level price pipe later compares these strings across variants to pick the lowest.
 */
using System.Globalization;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
    public sealed class PopulatePrice : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreateProductRssFeedVariantResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedVariantParameter parameter, CreateProductRssFeedVariantResult result)
        {
            // A zero or negative list price is raised to 0.01, so a variant price is always
            // positive. For example, 0 and -3 both become 0.01, while 12.5 stays 12.5.
            var quantity = parameter.Product.BasicListPrice <= 0 ? 0.01M : parameter.Product.BasicListPrice;
            // Formatted with the invariant culture, so the decimal separator is always a point
            // regardless of the request culture.
            var unitPrice = quantity.ToString(CultureInfo.InvariantCulture);
            // Currency is taken from the website context, not from the product.
            result.ProductRssFeedVariant.Price = new ProductRssFeedPrice { UnitPrice = unitPrice, Currency = parameter.CurrentWebsiteCurrency };
            return result;
        }
    }
}
