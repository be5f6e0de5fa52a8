/*
 * Tagged with the dependency name UPS, this rating service wraps the UPS pipeline. It packs the
 * address, order, packages and carrier into one parameter, runs the pipeline, checks its result
 * and hands back the rate result. Any exception on that path becomes an Error result whose single
 * message holds the exception text, so callers get a result instead of a throw.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.RatingService.Ups.Pipelines;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;

namespace Jalnotec.RatingService.Ups
{
	[DependencyName("UPS")]
	public sealed class RatingServiceUps : IRatingService
	{
		private readonly IUpsRatingPipeline _upsRatingPipeline;

		public const string RateShipmentExceptionName = "UPS Rating Service unexpected exception";

		public RatingServiceUps(IUpsRatingPipeline getRateShipmentPipeline)
		{
			_upsRatingPipeline = getRateShipmentPipeline;
		}

		public bool SupportsMultiCurrency => false;

		public RateShipmentResult RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier)
		{
			try
			{
				var result = _upsRatingPipeline.GetUpsRating(new UpsRatingParameter
				{
					ShipFromAddress = shipFromAddress,
					CustomerOrder = customerOrder,
					Packages = packages,
					Carrier = carrier
				});

				// This check runs before the result is returned, so anything it throws is caught
				// below and reported as an error result.
				PipelineHelper.VerifyResults(result);

				return result.RateShipmentResult;
			}
			catch (Exception exception)
			{
				var rateShipmentResult = new RateShipmentResult();

				rateShipmentResult.ResultCode = ResultCode.Error;
				rateShipmentResult.Messages = new List<global::Jalnotec.Core.Services.ResultMessage>()
				{
					new global::Jalnotec.Core.Services.ResultMessage()
					{
						Name = RateShipmentExceptionName,
						Message = exception.ToString()
					}
				};

				return rateShipmentResult;
			}
		}
	}
}
