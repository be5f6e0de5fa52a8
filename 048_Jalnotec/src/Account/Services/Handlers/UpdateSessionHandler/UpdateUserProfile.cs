/*
 * Writes preferences from the request onto the signed-in user's stored profile. Each value is
 * mirrored onto the session's profile DTO so the current request sees it too. It covers
 * HasRfqUpdates and DashboardIsHomepage. When asked, it also sets a default customer with its
 * fulfillment method and warehouse.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("UpdateUserProfile")]
	public sealed class UpdateUserProfile : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly Lazy<ICustomerService> _customerService;

		public UpdateUserProfile(Lazy<ICustomerService> customerService)
		{
			this._customerService = customerService;
		}

		/// <summary>
		/// BillToId and ShipToId are read from the parameter rather than the session, so this step
		/// does not depend on SetBillTo or SetShipTo having run.
		/// </summary>
		public override int Order => 1100;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			var userProfileDto = SiteContext.Current.UserProfileDto;
			if (userProfileDto == null)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// Each change below is assigned to both this entity and the DTO in one chained
			// assignment, which keeps the two in step.
			var userProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);

			// HasRfqUpdates can only be cleared here. A value of true is ignored, and no value
			// leaves the setting as it was.
			if (parameter.HasRfqUpdates.HasValue && !parameter.HasRfqUpdates.Value)
			{
				userProfile.HasRfqUpdates = userProfileDto.HasRfqUpdates = false;
			}

			if (parameter.DashboardIsHomepage.HasValue)
			{
				userProfile.DashboardIsHomepage = userProfileDto.DashboardIsHomepage = parameter.DashboardIsHomepage.Value;
			}

			// A default customer is saved only when IsDefaultCustomer is set and both a bill-to id
			// and a ship-to id are given. With only a bill-to id nothing is saved and no error is
			// raised.
			if (parameter.IsDefaultCustomer)
			{
				if (parameter.BillToId.HasValue)
				{
					if (parameter.ShipToId.HasValue)
					{
						// The ship-to is checked against the bill-to from the request. A failed
						// result or a null ShipTo each end the chain with an error before the
						// default is changed. The preference changes above have already been
						// applied by then.
						var shipToResult = this._customerService.Value.GetShipTo(new GetShipToParameter
						{
							BillToId = parameter.BillToId.Value,
							ShipToId = parameter.ShipToId.Value
						});
						if (shipToResult.ResultCode != ResultCode.Success)
						{
							return this.CreateErrorServiceResult<UpdateSessionResult>(result, shipToResult.SubCode, shipToResult.Message);
						}

						var shipTo = shipToResult.ShipTo;
						if (shipTo == null)
						{
							return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, MessageProvider.Current.Customer_ShipToNotFound));
						}

						userProfile.DefaultCustomer = shipTo;
						userProfile.DefaultCustomerId = shipTo.Id;
						// A null fulfillment method keeps the session's default. The warehouse
						// changes only for PickUp with a PickUpWarehouseId: PickUp with an id
						// stores that id, while Ship keeps the previous DefaultWarehouseId.
						userProfile.DefaultFulfillmentMethod = parameter.FulfillmentMethod ?? userProfileDto.DefaultFulfillmentMethod;
						userProfile.DefaultWarehouseId = parameter.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) && parameter.PickUpWarehouseId.HasValue
							? parameter.PickUpWarehouseId
							: userProfile.DefaultWarehouseId;
					}
				}
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
