using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    /// <summary>
    /// Pipe in the item pipeline that sets the item price at order 500, after the variants are
    /// created at 200.
    /// </summary>
    public sealed class PopulatePrice : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            var quantity = 0.01M;
            // With variants, the lowest variant price string is used as is; otherwise the product
            // price, raised to 0.01 when zero or negative. Convert.ToDecimal parses with the
            // invariant culture, which matches how the variant prices were formatted.
            var unitPrice = result.Variants != null && result.Variants.Any() ? result.Variants.OrderBy(i => Convert.ToDecimal(i.Price.UnitPrice, CultureInfo.InvariantCulture)).First().Price.UnitPrice : (parameter.Product.BasicListPrice <= 0 ? quantity : parameter.Product.BasicListPrice).ToString(CultureInfo.InvariantCulture);
            result.ProductRssFeedItem.Price = new ProductRssFeedPrice { UnitPrice = unitPrice, Currency = parameter.CurrentWebsiteCurrency };

            return result;
        }
    }
}
