/*
 * Narrows the carts query built by earlier handlers according to the search parameters and the
 * current user, then hands it to the next handler. Most filters are added as Where clauses on the
 * IQueryable and stay deferred until ExecuteQuery (Order 900) lists the carts, with ApplyPaging
 * (Order 800) in between. The order-total and subtotal filters are the exception. They load the
 * query into memory, so every filter added after them, and the paging, runs on that list.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering :
        HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
    {
        private ICustomerService customerService;

        private ICustomerOrderUtilities customerOrderUtilities;

                public ApplyFiltering(ICustomerService customerService, ICustomerOrderUtilities customerOrderUtilities)
        {
                        this.customerService = customerService;
                        this.customerOrderUtilities = customerOrderUtilities;
        }

                public override int Order
        {
            get
            {
                return 600;
            }
        }

                public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
        {
            // Applied on every call, before any parameter is read, so carts whose customer or
            // ship-to is inactive never show.
            result.CartsQuery = result.CartsQuery.Where(o => o.Customer.IsActive && o.ShipTo.IsActive);
            // Falls back to the remembered profile when no user profile is set; the approval and
            // saved filters below compare against this profile.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            if (parameter.Status != null)
            {
                result.CartsQuery = result.CartsQuery.Where(o => o.Status == parameter.Status);
                // The status equality above already holds; this compare ignores case and picks the
                // extra rules for approval carts.
                if (parameter.Status.EqualsIgnoreCase("AwaitingApproval"))
                {
                    // Page size 1 because only TotalCount is read, to learn whether the user has
                    // any assigned ship-tos.
                    var getShipToCollectionParameter = new GetShipToCollectionParameter()
                    {
                      AssignedOnly = true,
                      ExcludeBillTo = true,
                      ExcludeShowAll = true,
                      Page = 1,
                      PageSize = 1
                    };

                    var serviceResult = customerService.GetShipToCollection(getShipToCollectionParameter);
                    if (serviceResult.ResultCode != ResultCode.Success)
                    {
                        return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
                    }

                    // With at least one assigned ship-to, only carts whose ship-to lists this user
                    // profile remain; with none, this step adds no filter.
                    if (serviceResult.TotalCount > 0)
                    {
                        result.CartsQuery = result.CartsQuery.Where(o => o.ShipTo.UserProfiles.Any(x => x.Id == userProfile.Id));
                    }

                    // Administrators keep every approval cart left so far; other users see only
                    // carts they approve or initiated.
                    if (!SiteContext.Current.IsUserInRole("Administrator"))
                    {
                        result.CartsQuery = result.CartsQuery.Where( o => o.ApproverUserProfileId == userProfile.Id || o.InitiatedByUserProfileId == userProfile.Id);
                    }
                }
                else if (parameter.Status.EqualsIgnoreCase("Saved"))
                {
                    result.CartsQuery = result.CartsQuery.Where(o => o.PlacedByUserName == userProfile.UserName);
                }
            }

            if (!parameter.OrderNumber.IsBlank())
            {
                result.CartsQuery = result.CartsQuery.Where(o => o.OrderNumber == parameter.OrderNumber);
            }

            // An empty Guid is treated like no ship-to and adds no filter.
            if (parameter.ShipToId != null && parameter.ShipToId.Value != Guid.Empty)
            {
                result.CartsQuery = result.CartsQuery.Where(o => o.ShipToId == parameter.ShipToId.Value);
            }

            if (parameter.FromDate != null)
            {
                var fromDate = parameter.FromDate.Value;
                result.CartsQuery = result.CartsQuery.Where(o => o.OrderDate >= fromDate);
            }

            if (parameter.ToDate != null)
            {
                // One day is added so that the whole ToDate day counts: a ToDate of the 10th at
                // midnight gives an upper bound of the 11th at midnight.
                var toDate = parameter.ToDate.Value.AddDays(1);                
                result.CartsQuery = result.CartsQuery.Where(o => o.OrderDate <= toDate);
            }

            if (!parameter.OrderTotalOperator.IsBlank())
            {
                // Loads every matching cart so that GetOrderTotal can be computed per cart in
                // memory. An operator other than the three below leaves the list unfiltered but
                // still loaded.
                var filteredResult = result.CartsQuery.ToList();
                if (parameter.OrderTotalOperator.Equals("Less Than", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderTotal(o) < parameter.OrderTotal).ToList();
                }
                else if (parameter.OrderTotalOperator.Equals("Greater Than", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderTotal(o) > parameter.OrderTotal).ToList();
                }
                else if (parameter.OrderTotalOperator.Equals("Equal To", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderTotal(o) == parameter.OrderTotal).ToList();
                }

                // AsQueryable wraps the list, so later Where calls and paging run in memory rather
                // than in the data store.
                result.CartsQuery = filteredResult.AsQueryable();
            }

            if (!parameter.OrderSubtotalOperator.IsBlank())
            {
                // Same in-memory pattern as the total filter, using GetOrderSubTotal and
                // OrderSubtotal.
                var filteredResult = result.CartsQuery.ToList();
                if (parameter.OrderSubtotalOperator.Equals("Less Than", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderSubTotal(o) < parameter.OrderSubtotal).ToList();
                }
                else if (parameter.OrderSubtotalOperator.Equals("Greater Than", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderSubTotal(o) > parameter.OrderSubtotal).ToList();
                }
                else if (parameter.OrderSubtotalOperator.Equals("Equal To", StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult = filteredResult.Where(o => this.customerOrderUtilities.GetOrderSubTotal(o) == parameter.OrderSubtotal).ToList();
                }

                result.CartsQuery = filteredResult.AsQueryable();
            }

            if (parameter.VmiLocationId != null)
            {
                result.CartsQuery = result.CartsQuery.Where(o => o.VmiLocationId == parameter.VmiLocationId.Value);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
