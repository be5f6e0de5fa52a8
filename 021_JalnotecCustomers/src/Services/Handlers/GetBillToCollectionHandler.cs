/*
 * Lists the bill-tos available to the signed-in user on the current website, each expanded into a
 * full GetBillToResult. The query is narrowed by optional eager loads, a text filter, a sort and
 * paging before it is materialized. Customer settings are fetched once and passed into every
 * per-customer GetBillTo call, which then reuses them instead of fetching them again. Each result
 * is marked IsDefault when it matches the bill-to behind the user's active default customer.
 */
using Jalnotec.Common;
using Jalnotec.Common.DynamicLinq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("GetBillToCollectionHandler")]
    public class GetBillToCollectionHandler : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public GetBillToCollectionHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            UserProfile userProfile = SiteContext.Current.UserProfile;
            // With no signed-in profile, the request fails as forbidden before any query runs.
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.UserNotFound, MessageProvider.Current.Forbidden);
            }

            IQueryable<Customer> billTos = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(SiteContext.Current.WebsiteDto, userProfile.Id);

            // The empty check runs before filtering. A user with no bill-tos gets an error, but a
            // filter that matches nothing yields an empty list.
            if (!billTos.Any())
            {
                return this.CreateErrorServiceResult(result, SubCode.CustomerBillToNotFound, MessageProvider.Current.Customer_BillToNotFound);
            }

            if (parameter.GetState)
            {
                billTos = billTos.Expand(x => x.State);
            }

            if (parameter.GetCountry)
            {
                billTos = billTos.Expand(x => x.Country);
            }

            if (parameter.GetUserProfiles)
            {
                billTos = billTos.Expand(x => x.UserProfiles);
            }

            if (!parameter.Filter.IsBlank())
            {
                // The filter is a substring match across nine text columns. A row matches if any
                // one of them contains the filter.
                billTos = billTos.Where(b => (b.CustomerNumber.Contains(parameter.Filter)
                                           || b.ErpNumber.Contains(parameter.Filter)
                                           || b.CompanyName.Contains(parameter.Filter)
                                           || b.FirstName.Contains(parameter.Filter)
                                           || b.LastName.Contains(parameter.Filter)
                                           || b.Address1.Contains(parameter.Filter)
                                           || b.Address2.Contains(parameter.Filter)
                                           || b.City.Contains(parameter.Filter)
                                           || b.PostalCode.Contains(parameter.Filter)));
            }

            // A non-blank Sort string is applied as a dynamic ordering expression. Otherwise rows
            // are ordered by CustomerNumber. The ordering is set before paging so that pages
            // follow a fixed order.
            billTos = !parameter.Sort.IsBlank() ? billTos.OrderBy(parameter.Sort) : billTos.OrderBy(x => x.CustomerNumber);
            if (parameter.PageSize.HasValue)
            {
                // Paging is only applied when PageSize has a value. Without it, every matching
                // bill-to is returned.
                billTos = this.ApplyPaging(unitOfWork, parameter, result, billTos);
            }

            GetCustomerSettingsResult getCustomerSettingsResult = HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            List<GetBillToResult> returnList = new List<GetBillToResult>();
            foreach (Customer customer in billTos.ToList())
            {
                // Each id comes from this user's available list, and SkipUserBillToValidation is
                // set for it. State, country and profiles are turned off per item whatever the
                // collection flags say.
                GetBillToParameter getBillToParameter = new GetBillToParameter
                {
                    BillToId = customer.Id,
                    GetShipTos = parameter.GetShipTos,
                    GetValidation = parameter.GetValidation,
                    GetUserProfiles = false,
                    GetState = false,
                    GetCountry = false,
                    CustomerSettings = getCustomerSettingsResult,
                    SkipUserBillToValidation = true
                };

                GetBillToResult getBillToResult = HandlerFactory.GetHandler<IHandler<GetBillToParameter, GetBillToResult>>().Execute(unitOfWork, getBillToParameter, new GetBillToResult());

                // One failing item aborts the whole collection with that item's subcode and
                // message, and results already built are dropped.
                if (getBillToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
                }

                // set IsDefault flag for the user's default BillTo
                if (userProfile.DefaultCustomer != null && userProfile.DefaultCustomer.IsActive)
                {
                    // The default bill-to id is DefaultCustomer.ParentId when set. Otherwise it is
                    // DefaultCustomer's own Id if that is a ship-to, and otherwise null. For
                    // example, a ship-to default with parent P gives P. A default with no parent
                    // that is not a ship-to gives null, and no result is flagged.
                    Guid? defaultBillToId = userProfile.DefaultCustomer.ParentId ?? (userProfile.DefaultCustomer.IsShipTo ? userProfile.DefaultCustomer.Id : (Guid?)null);

                    if (defaultBillToId.HasValue)
                    {
                        getBillToResult.IsDefault = getBillToResult.BillTo.Id.Equals(defaultBillToId.Value);
                    }
                }

                returnList.Add(getBillToResult);
            }

            result.GetBillToResults = returnList;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
