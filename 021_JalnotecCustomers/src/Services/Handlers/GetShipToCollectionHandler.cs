/*
 * Builds the list of ship-to choices for a bill-to as labelled GetShipToResult entries. Execute
 * resolves the user and bill-to through the customer helper and loads customer settings through
 * the handler factory. It then builds one repository query, narrows, expands, sorts and optionally
 * pages it, and materialises it once. Entries are added in a fixed order: an optional Show All
 * entry, the bill-to's own address, an optional Create New entry, then the remaining ship-tos.
 * GetApprovalCount and its label wrapper can prefix each ship-to label with its number of orders
 * awaiting approval.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Handlers.Helpers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetShipToCollectionHandler")]
    public class GetShipToCollectionHandler : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ICustomerHelper CustomerHelper;
        protected readonly IAuthenticationService AuthenticationService;

        public GetShipToCollectionHandler(
            IHandlerFactory handlerFactory,
            ICustomerHelper customerHelper,
            IAuthenticationService authenticationService)
        {
            this.HandlerFactory = handlerFactory;
            this.CustomerHelper = customerHelper;
            this.AuthenticationService = authenticationService;
        }

        public override int Order => 500;

        public override GetShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            // An error from resolving the user and bill-to ends the call here, before any entry is
            // added and without calling the next handler.
            var userAndBillToResult = this.CustomerHelper.GetUserAndBillTo(unitOfWork, result, parameter.BillToId);
            if (userAndBillToResult.ErrorResult != null)
            {
                return this.CreateErrorServiceResult(result, userAndBillToResult.ErrorResult.SubCode, userAndBillToResult.ErrorResult.Message);
            }

            result.BillTo = userAndBillToResult.BillTo;

            if (!parameter.ExcludeShowAll)
            {
                // The Show All entry is not a stored row: its ShipTo is a new Customer with the
                // bill-to's customer number and the sequence "-1".
                result.GetShipToResults.Add(new GetShipToResult
                {
                    Label = this.CustomerHelper.T("Show All"),
                    BillTo = result.BillTo,
                    ShipTo = new Customer
                    {
                        CustomerNumber = result.BillTo.CustomerNumber,
                        CustomerSequence = "-1"
                    }
                });
            }

            // Settings are fetched once here and shared by every PopulateShipToValidation call
            // below.
            var settings = this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            // AssignedOnly selects the user's assigned ship-tos; otherwise the user's available
            // ship-tos on the current website are queried.
            IQueryable<Customer> shipTos = parameter.AssignedOnly ? unitOfWork.GetTypedRepository<ICustomerRepository>().GetAssignedShipTos(userAndBillToResult.BillTo, userAndBillToResult.UserProfile.Id) : unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(userAndBillToResult.BillTo, userAndBillToResult.UserProfile.Id, SiteContext.Current.WebsiteDto.Id);

            if (parameter.ExcludeBillTo)
            {
                shipTos = shipTos.Where(o => o.Id != userAndBillToResult.BillTo.Id);
            }

            // A non-blank Filter keeps rows where any of the nine listed fields contains it, e.g.
            // "Main" matches an Address1 of "12 Main St" or a City of "Mainz".
            if (!parameter.Filter.IsBlank())
            {
                shipTos = shipTos.Where(b => b.CustomerSequence.Contains(parameter.Filter) ||
                    b.ErpSequence.Contains(parameter.Filter) ||
                    b.CompanyName.Contains(parameter.Filter) ||
                    b.FirstName.Contains(parameter.Filter) ||
                    b.LastName.Contains(parameter.Filter) ||
                    b.Address1.Contains(parameter.Filter) ||
                    b.Address2.Contains(parameter.Filter) ||
                    b.City.Contains(parameter.Filter) ||
                    b.PostalCode.Contains(parameter.Filter));
            }

            if (parameter.GetCountry)
            {
                shipTos = shipTos.Expand(x => x.Country);
            }

            if (parameter.GetState)
            {
                shipTos = shipTos.Expand(x => x.State);
            }

            // Without Sort the rows are ordered by CustomerSequence; otherwise Sort is a string
            // passed to the dynamic LINQ OrderBy.
            shipTos = parameter.Sort.IsBlank()
                ? shipTos.OrderBy(x => x.CustomerSequence)
                : shipTos.OrderBy(parameter.Sort);

            // With no PageSize every matching row is loaded. Paging happens before the bill-to is
            // searched for, so the bill-to only counts when it is on the fetched page.
            if (parameter.PageSize != null)
            {
                shipTos = this.ApplyPaging(unitOfWork, parameter, result, shipTos);
            }

            var sTos = shipTos.ToList();

            // This lookup only succeeds when the query returned the bill-to itself among its
            // ship-tos.
            var billToShipTo = sTos.FirstOrDefault(o => o.Id == userAndBillToResult.BillTo.Id);

            // The billing-address entry uses the loaded row as both bill-to and ship-to. It is
            // marked default only when the user's DefaultCustomerId has a value equal to its Id.
            if (!parameter.ExcludeBillTo &&
                (billToShipTo != null))
            {
                result.GetShipToResults.Add(new GetShipToResult
                {
                    Label = this.CustomerHelper.T("Use Billing Address"),
                    BillTo = billToShipTo,
                    ShipTo = billToShipTo,
                    Validation = parameter.GetValidation ? this.CustomerHelper.PopulateShipToValidation(unitOfWork, settings, userAndBillToResult.BillTo, userAndBillToResult.BillTo, false) : null,
                    IsDefault = SiteContext.Current.UserProfile.DefaultCustomerId.HasValue ? SiteContext.Current.UserProfile.DefaultCustomerId == billToShipTo.Id : false
                });
            }

            // Create New is added only when the setting allows it and validation was requested.
            // Its ShipTo is an in-memory Customer seeded with the bill-to's customer number and
            // country, then by SetShipToInitialValues.
            if (settings.AllowCreateNewShipToAddress &&
                parameter.GetValidation)
            {
                var createNew = new Customer
                {
                    CustomerNumber = userAndBillToResult.BillTo.CustomerNumber,
                    Country = result.BillTo.Country
                };
                this.CustomerHelper.SetShipToInitialValues(userAndBillToResult.BillTo, createNew);

                result.GetShipToResults.Add(new GetShipToResult
                {
                    IsNew = true,
                    Label = this.CustomerHelper.T("Create New"),
                    BillTo = userAndBillToResult.BillTo,
                    ShipTo = createNew,
                    Validation = parameter.GetValidation ? this.CustomerHelper.PopulateShipToValidation(unitOfWork, settings, userAndBillToResult.BillTo, createNew, true) : null
                });
            }

            // The bill-to is skipped because it already has its own entry above or was excluded by
            // the query.
            foreach (var shipTo in sTos.Where(o => o.Id != userAndBillToResult.BillTo.Id))
            {
                var label = this.CustomerHelper.FormatAddress(shipTo);
                // With three awaiting orders the label becomes "(3) " followed by the formatted
                // address; with none it stays unchanged.
                if (parameter.GetApprovalCounts)
                {
                    label = this.GetApprovalCountLabel(unitOfWork, result.BillTo, shipTo) + label;
                }

                result.GetShipToResults.Add(new GetShipToResult
                {
                    Label = label,
                    BillTo = result.BillTo,
                    ShipTo = shipTo,
                    Validation = parameter.GetValidation ? this.CustomerHelper.PopulateShipToValidation(unitOfWork, settings, result.BillTo, shipTo) : null,
                    IsDefault = SiteContext.Current.UserProfile.DefaultCustomerId.HasValue ? SiteContext.Current.UserProfile.DefaultCustomerId == shipTo.Id : false
                });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Zero yields an empty string, so ship-tos without pending orders get no prefix.
        /// </summary>
        private string GetApprovalCountLabel(IUnitOfWork unitOfWork, Customer billTo, Customer shipTo)
        {
            var approvalCount = this.GetApprovalCount(unitOfWork, billTo, shipTo);
            if (approvalCount == 0)
            {
                return string.Empty;
            }

            return $"({approvalCount}) ";
        }

        /// <summary>
        /// Counts AwaitingApproval orders whose Customer is the bill-to and whose ShipTo is the
        /// ship-to. Only orders the current user approves or initiated are counted, unless the user
        /// is in the Administrator role, which counts them all. The role check runs once before the
        /// query, and each call issues one count.
        /// </summary>
        protected virtual int GetApprovalCount(IUnitOfWork unitOfWork, Customer billTo, Customer shipTo)
        {
            var currentUserProfile = SiteContext.Current.UserProfile;
            var isAdministrator = this.AuthenticationService.IsUserInRole(currentUserProfile.UserName, "Administrator");

            return unitOfWork.GetRepository<CustomerOrder>().GetTable()
                .Count(
                    co => (co.ApproverUserProfileId != null && co.ApproverUserProfileId == currentUserProfile.Id ||
                            co.InitiatedByUserProfile != null && co.InitiatedByUserProfile.Id.Equals(currentUserProfile.Id) || isAdministrator)
                        && co.Status == "AwaitingApproval" && co.Customer != null && co.Customer.Id.Equals(billTo.Id)
                        && co.ShipTo != null && co.ShipTo.Id.Equals(shipTo.Id));
        }
    }
}
