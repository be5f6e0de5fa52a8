/*
 * Creates the new job order that the requested quantities will be added to, at Order 600. It
 * copies the loaded job through the customer order utilities and gives the copy a fresh order
 * number from the configured prefix and format. The copy is marked as a "Job" in "Cart" status and
 * linked back to the source job through ShipmentQuoteNumber. The current user is recorded as
 * placer and initiator. The unit of work is saved, and the copy is placed in GetCartResult for the
 * line, RFQ and VAT handlers that follow.
 */
namespace Jalnotec.JobQuote.Services.Handlers.UpdateJobQuoteHandler
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Data.Entities.Dtos;

    [DependencyName("CreateNewOrder")]
    public sealed class CreateNewOrder : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        private readonly Lazy<ICustomerOrderUtilities> _customerOrderUtilities;
        private readonly OrderManagementGeneralSettings _orderGeneralSettings;
        public CreateNewOrder(Lazy<ICustomerOrderUtilities> customerOrderUtilities, OrderManagementGeneralSettings orderGeneralSettings)
        {
            this._customerOrderUtilities = customerOrderUtilities;
            this._orderGeneralSettings = orderGeneralSettings;
        }

        public override int Order => 600;

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            // The profile entity is fetched from the repository so the navigation properties below
            // get an entity rather than the context DTO. It is null when the context has no user
            // profile.
            var placedByUserProfile = SiteContext.Current.UserProfileDto == null ? null : unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);

            var newJob = this._customerOrderUtilities.Value.Copy(result.GetJobQuoteResult.Cart, false);
            newJob.CurrencyId = result.GetJobQuoteResult.Cart.CurrencyId;
            // The order number comes from the order repository using the order management
            // settings' prefix and format.
            newJob.OrderNumber = unitOfWork.GetTypedRepository<ICustomerOrderRepository>().GetNextOrderNumber(this._orderGeneralSettings.OrderNumberPrefix, this._orderGeneralSettings.OrderNumberFormat);
            newJob.Type = "Job";
            newJob.Status = "Cart";
            // Holds the source job's order number. GetOrderLineQtySold finds submitted orders for
            // a job through this value.
            newJob.ShipmentQuoteNumber = result.GetJobQuoteResult.Cart.OrderNumber;
            newJob.PlacedByUserProfile = placedByUserProfile;
            // The ids and user name come straight from the context DTO, while the navigation
            // properties use the loaded entity.
            newJob.PlacedByUserProfileId = SiteContext.Current.UserProfileDto.Id;
            newJob.PlacedByUserName = SiteContext.Current.UserProfileDto.UserName;
            newJob.InitiatedByUserProfile = placedByUserProfile;
            newJob.InitiatedByUserProfileId = SiteContext.Current.UserProfileDto.Id;

            // The new job is saved before any line is added to it.
            unitOfWork.Save();

            // Only Cart is set on the new GetCartResult, and the later handlers treat
            // GetCartResult.Cart as the target job.
            result.GetCartResult = new GetCartResult { Cart = newJob };

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
