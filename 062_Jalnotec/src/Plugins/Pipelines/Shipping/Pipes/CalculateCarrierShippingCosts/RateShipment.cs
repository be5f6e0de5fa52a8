/*
 * Rates the order's packages with the carrier's rating service and places the returned shipping
 * costs on the result. It reads the ship-from address and the Packages set by CreatePackages, and
 * it stops with an error result when rating fails.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.Core.Services;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
	public sealed class RateShipment : IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly IRatingServiceFactory ratingServiceFactory;

		public RateShipment(IRatingServiceFactory ratingServiceFactory)
		{
			this.ratingServiceFactory = ratingServiceFactory;
		}

		public int Order => 300;

		public CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
		{
			// The rating service is chosen per carrier, like the packager in CreatePackages.
			var ratingService = this.ratingServiceFactory.GetRatingService(parameter.Carrier);

			var rateShipmentResult = ratingService.RateShipment(result.ShipFromAddress, parameter.CustomerOrder, result.Packages, parameter.Carrier); 

			// Any code other than Success ends the pipe through the error helper with the
			// service's subcode and message, and ShippingCosts is not set.
			if (rateShipmentResult.ResultCode != ResultCode.Success)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, rateShipmentResult.SubCode, rateShipmentResult.Message);
			}

			// These costs are what ExecuteShipViaRules filters afterwards.
			result.ShippingCosts = rateShipmentResult.ShippingCosts;

			return result;
		}
	}
}
