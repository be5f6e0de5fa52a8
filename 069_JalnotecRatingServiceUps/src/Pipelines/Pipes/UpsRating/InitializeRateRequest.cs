/*
 * Fills the result's RateRequest with the opening part of a UPS rating call: credentials copied
 * from the carrier, and a request header with a fixed request option, pickup type and customer
 * classification. The customer context carries the order's ERP number and falls back to its order
 * number. The ship-from address, the packages and the unit of work are not read here.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.RatingService.Ups.Dtos;
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos;
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos;
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsSecurityDtos;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;
using Jalnotec.RatingService.Ups.Pipelines.Results;

namespace Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating
{
	public sealed class InitializeRateRequest : IPipe<UpsRatingParameter, UpsRatingResult>
	{
		/// <summary>
		/// These values go unchanged into every request this pipe builds, and no carrier or order
		/// value overrides them.
		/// </summary>
		public const string DefaultRequestOption = "Shop";
		public const string DefaultPickupType = "01";
		public const string DefaultCustomerClassification = "04";

		public int Order => 100;

		public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
		{
			// Whitespace counts as missing, so an ERP number of "  " sends the order number as the
			// customer context instead.
			var rateRequest = new RateRequest
			{
				UpsSecurity = new UpsSecurity
				{
					UserNameToken = new UserNameToken
					{
						UserName = parameter.Carrier.UserName,
						Password = parameter.Carrier.Password
					},
					ServiceAccessToken = new ServiceAccessToken
					{
						AccessLicenseNumber = parameter.Carrier.AccessKey
					}
				},
				UpsRateRequest = new UpsRateRequest
				{
					UpsRequest = new UpsRequest
					{
						RequestOption = DefaultRequestOption,
						TransactionReference = new TransactionReference
						{
							CustomerContext = !string.IsNullOrWhiteSpace(parameter.CustomerOrder.ErpOrderNumber) ? parameter.CustomerOrder.ErpOrderNumber : parameter.CustomerOrder.OrderNumber
						}
					},
					PickupType = new CodeDescriptionType
					{
						Code = DefaultPickupType
					},
					CustomerClassification = new CodeDescriptionType
					{
						Code = DefaultCustomerClassification
					}
				}
			};

			// Any RateRequest already on the result is replaced by the new one.
			result.RateRequest = rateRequest;

			return result;
		}
	}
}
