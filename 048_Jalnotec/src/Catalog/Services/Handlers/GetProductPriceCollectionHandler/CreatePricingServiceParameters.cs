/*
 * Builds one pricing service parameter per validated product, keyed by product id, for the pricing
 * step that follows. When a product has a configuration data set and the request carries a
 * configuration, each section option row is marked selected or not by whether its id is in that
 * configuration. A blank unit of measure is normalized to an empty string, and a missing quantity
 * defaults to 1.
 */
using System;
using System.Data;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetProductPriceCollectionHandler
{
    [DependencyName("CreatePricingServiceParameters")]
    public sealed class CreatePricingServiceParameters : HandlerBase<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>
    {
        private readonly IProductUtilities _productUtilities;

        public CreatePricingServiceParameters(IProductUtilities productUtilities)
        {
            _productUtilities = productUtilities;
        }

        /// <summary>
        /// An order of 600 runs this after ValidateContext (500), which fills
        /// GetProductPriceParameterProducts, and before GetProductPricing (700), which reads
        /// PricingServiceParameters.
        /// </summary>
        public override int Order => 600;

        public override GetProductPriceCollectionResult Execute(IUnitOfWork unitOfWork, GetProductPriceCollectionParameter parameter, GetProductPriceCollectionResult result)
        {
            foreach (var getProductPriceParameter in result.GetProductPriceParameterProducts)
            {
                var productPriceParameter = getProductPriceParameter.Key;
                var product = getProductPriceParameter.Value;
                var configDataSet = _productUtilities.GetConfigDataSet(product);
                // The Contains check on the table guards the indexer below, which is why it can
                // use the null-forgiving operator.
                if (configDataSet != null && productPriceParameter.Configuration != null && configDataSet.Tables.Contains("SectionOption"))
                {
                    foreach (DataRow row in configDataSet.Tables["SectionOption"]!.Rows)
                    {
                        // Every row is rewritten, so a selection already in the data set is
                        // cleared unless the request names it. For example, a configuration {A}
                        // with rows A and B gives A = true and B = false.
                        row["Selected"] = productPriceParameter.Configuration.Contains((Guid)row["SectionOptionId"]);
                    }
                }

                // Assigning through the indexer means that when two price parameters name the same
                // product, only the last one's quantity, unit and configuration are kept.
                result.PricingServiceParameters[product.Id] = new PricingServiceParameter(product.Id)
                {
                    Product = product,
                    UnitOfMeasure = productPriceParameter.UnitOfMeasure.IsBlank() ? string.Empty : productPriceParameter.UnitOfMeasure,
                    QtyOrdered = productPriceParameter.QtyOrdered ?? 1.0M,
                    ConfigDataSet = configDataSet
                };
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
