/*
 * Carries state between pipes: the request being built and the rating outcome, which starts as an
 * empty result rather than null.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.RatingService.Ups.Dtos;

namespace Jalnotec.RatingService.Ups.Pipelines.Results
{
	public class UpsRatingResult : PipeResultBase
	{
		public RateRequest RateRequest { get; set; }

		public RateShipmentResult RateShipmentResult { get; set; } = new RateShipmentResult();
	}
}
