/*
 * Fills in availability for a parent product's styled children as a step of the product-styles
 * pipeline at order 1100, after ValidateContext (100) and PopulateImages (1000). It builds
 * availability inputs from the children that have inventory and calls the catalog pipeline's
 * PopulateAvailabilities. It then stores that call's result, or turns a failure into an error
 * result.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class PopulateAvailabilities : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        /// <summary>
        /// Lazy, so the catalog pipeline is resolved on first use of Value, which does not happen
        /// when ExcludeAvailability skips this step.
        /// </summary>
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public PopulateAvailabilities(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 1100;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (parameter.ExcludeAvailability)
            {
                return result;
            }

            var populateAvailabilitiesResult = this.catalogPipeline.Value.PopulateAvailabilities(new PopulateAvailabilitiesParameter(
                parameter.SiteContext,
                GetProductAvailabilityParameterDtos(result),
                parameter.GetProductSettingsResult));

            if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
            {
                // Carries the inner call's sub-code and message into the styles result.
                return PipelineHelper.CreateErrorPipelineResult(result, populateAvailabilitiesResult.SubCode, populateAvailabilitiesResult.Message);
            }

            result.PopulateAvailabilitiesResult = populateAvailabilitiesResult;
            return result;
        }

        /// <summary>
        /// Reads result.GetInventoryResult, which must already be set. A child with no inventory
        /// entry is left out: with children A, B and C and inventories only for A and C, two inputs
        /// are built, each carrying its QtyOnHand.
        /// </summary>
        private static List<ProductAvailabilityParameterDto> GetProductAvailabilityParameterDtos(PopulateProductStylesResult result)
        {
            var productAvailabilityParameterDtos = new List<ProductAvailabilityParameterDto>();

            foreach (var styledChild in result.StyledChildren)
            {
                if (result.GetInventoryResult.Inventories.TryGetValue(styledChild.Id, out var inventory))
                {
                    productAvailabilityParameterDtos.Add(new ProductAvailabilityParameterDto
                    {
                        Product = styledChild,
                        AvailableQty = inventory.QtyOnHand
                    });
                }
            }

            return productAvailabilityParameterDtos;
        }
    }
}
