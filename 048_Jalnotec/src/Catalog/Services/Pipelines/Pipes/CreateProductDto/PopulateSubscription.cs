/*
 * Copies the product entity's subscription settings field by field into a new
 * ProductSubscriptionDto on result.ProductDto, with no lookups or conditions.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateSubscription : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        public int Order
        {
            get
            {
                return 1000;
            }
        }

        /// <summary>
        /// Sets ProductSubscription on every call, whether or not the product is sold by
        /// subscription, and replaces any value an earlier pipe left. It dereferences
        /// parameter.Product and result.ProductDto, so both must be non-null when it runs.
        /// </summary>
        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            Product product = parameter.Product;
            // Every field is copied as is, with SubscriptionAllMonths and the twelve month flags
            // side by side; nothing here reconciles them.
            result.ProductDto.ProductSubscription = new ProductSubscriptionDto
            {
                SubscriptionAddToInitialOrder = product.SubscriptionAddToInitialOrder,
                SubscriptionFixedPrice = product.SubscriptionFixedPrice,
                SubscriptionShipViaId = product.SubscriptionShipViaId,
                SubscriptionCyclePeriod = product.SubscriptionCyclePeriod,
                SubscriptionPeriodsPerCycle = product.SubscriptionPeriodsPerCycle,
                SubscriptionTotalCycles = product.SubscriptionTotalCycles,
                SubscriptionAllMonths = product.SubscriptionAllMonths,
                SubscriptionJanuary = product.SubscriptionJanuary,
                SubscriptionFebruary = product.SubscriptionFebruary,
                SubscriptionMarch = product.SubscriptionMarch,
                SubscriptionApril = product.SubscriptionApril,
                SubscriptionMay = product.SubscriptionMay,
                SubscriptionJune = product.SubscriptionJune,
                SubscriptionJuly = product.SubscriptionJuly,
                SubscriptionAugust = product.SubscriptionAugust,
                SubscriptionSeptember = product.SubscriptionSeptember,
                SubscriptionOctober = product.SubscriptionOctober,
                SubscriptionNovember = product.SubscriptionNovember,
                SubscriptionDecember = product.SubscriptionDecember
            };

            return result;
        }
    }
}
