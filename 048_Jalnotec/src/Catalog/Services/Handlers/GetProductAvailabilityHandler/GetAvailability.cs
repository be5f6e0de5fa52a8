/*
 * Works out the availability of the one product that earlier handlers loaded, using the catalog
 * pipeline's batch PopulateAvailabilities with a single-item list. It needs result.Product and
 * result.QtyOnHand from GetQtyOnHand (Order 500) and result.GetProductSettingsResult from
 * GetProductSettings (Order 600). Its own Order of 700 puts it after both. A pipeline failure ends
 * the chain with that call's code and message.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductAvailabilityHandler
{
    [DependencyName("GetAvailability")]
    public sealed class GetAvailability : HandlerBase<GetProductAvailabilityParameter, GetProductAvailabilityResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;

        public override int Order => 700;

        public GetAvailability(ICatalogPipeline catalogPipeline)
        {
            this._catalogPipeline = catalogPipeline;
        }

        public override GetProductAvailabilityResult Execute(IUnitOfWork unitOfWork, GetProductAvailabilityParameter parameter, GetProductAvailabilityResult result)
        {
            // The current site context and the earlier settings result go to the pipeline, so
            // settings are not fetched again here.
            var populateAvailabilitiesResult = this._catalogPipeline.PopulateAvailabilities(new PopulateAvailabilitiesParameter(SiteContext.Current, GetProductAvailabilityParameterDtos(parameter, result), result.GetProductSettingsResult));
            if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductAvailabilityResult>(result, populateAvailabilitiesResult.SubCode, populateAvailabilitiesResult.Message);
            }

            // The pipeline returns a dictionary keyed by product id; the entry for this request's
            // product is read.
            populateAvailabilitiesResult.PopulateAvailabilitiesDtos.TryGetValue(result.Product.Id, out var value);
            result.Availability = value.AvailabilityDto;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Builds the one-item input list from the result of earlier handlers. The nested
        /// GetProductAvailabilityParameter is a new object that carries only the caller's
        /// Configuration, not the rest of the original parameter.
        /// </summary>
        private static List<ProductAvailabilityParameterDto> GetProductAvailabilityParameterDtos(GetProductAvailabilityParameter parameter, GetProductAvailabilityResult result) =>
            new List<ProductAvailabilityParameterDto> {
                new ProductAvailabilityParameterDto {
                    Product = result.Product,
                    AvailableQty = result.QtyOnHand,
                    GetProductAvailabilityParameter = new GetProductAvailabilityParameter { Configuration = parameter.Configuration }
                }
            };
    }
}
