/*
 * Builds the list of a bill-to customer's carts (customer orders), each with a price summary.
 * Execute resolves the bill-to through the customer service. It then passes one query, in order,
 * through GetCartsQuery, ApplyFiltering, ApplySort and ApplyPaging before ExecuteQuery runs it.
 * ApplyFiltering can write an error onto the shared result, which Execute checks before going on.
 * Filtering by order total and sorting by grand total load the carts into memory, because
 * CustomerOrderUtilities computes those totals per cart. Each loaded cart gets a CartPriceDto
 * keyed by its Id, and the result goes on to the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;

    [DependencyName("GetCartCollectionHandler")]
    public class GetCartCollectionHandler : HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
    {
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly ICustomerService CustomerService;
        protected readonly IUserProfileUtilities UserProfileUtilities;

        /// <summary>
        /// The services are kept in protected fields so that subclasses overriding the virtual
        /// query steps can use them.
        /// </summary>
        public GetCartCollectionHandler(ICustomerService customerService, IUserProfileUtilities userProfileUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            CustomerService = customerService;
            CustomerOrderUtilities = customerOrderUtilities;
            UserProfileUtilities = userProfileUtilities;
        }

        public override int Order => 500;

        public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
        {
            var getBillToResult = CustomerService.GetBillTo(
                new GetBillToParameter
                {
                    BillToId = parameter.BillToId
                });

            // A failed bill-to lookup returns at once with its sub-code and message, so the next
            // handler is never called.
            if (getBillToResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
            }

            var cartsQuery = GetCartsQuery(unitOfWork, parameter, getBillToResult.BillTo.Id);
            cartsQuery = ApplyFiltering(unitOfWork, parameter, result, cartsQuery);
            // ApplyFiltering reports failure only by setting result.ResultCode, so this check must
            // come right after it; the returned query is then ignored.
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            cartsQuery = ApplySort(parameter, cartsQuery);
            cartsQuery = ApplyPaging(unitOfWork, parameter, result, cartsQuery);

            // Carts already filtered or sorted in memory are enumerated again here into a new
            // list.
            result.Carts = ExecuteQuery(cartsQuery);

            foreach (var cart in result.Carts)
            {
                // Assigning through the indexer overwrites an existing entry instead of throwing,
                // so a repeated cart Id keeps only its last price set.
                result.CartPrices[cart.Id] = new CartPriceDto
                {
                    OrderSubTotal = CustomerOrderUtilities.GetOrderSubTotal(cart),
                    OrderGrandTotal = CustomerOrderUtilities.GetOrderTotal(cart),
                    ShippingAndHandling = CustomerOrderUtilities.GetShippingAndHandling(cart),
                    TotalTax = CustomerOrderUtilities.GetTotalTax(cart)
                };
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual IQueryable<CustomerOrder> GetCartsQuery(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, Guid billToId)
        {
            // Starts from every CustomerOrder of the resolved bill-to; any narrowing by status is
            // left to ApplyFiltering.
            return unitOfWork.GetRepository<CustomerOrder>().GetTable().Where(o => o.Customer.Id.Equals(billToId));
        }

        protected virtual IQueryable<CustomerOrder> ApplyFiltering(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result, IQueryable<CustomerOrder> cartsQuery)
        {
            // Orders whose customer or ship-to is inactive are always dropped, before any optional
            // filter.
            cartsQuery = cartsQuery.Where(o => o.Customer.IsActive && o.ShipTo.IsActive);

            // Read with ?. so a missing context gives null here; the lambdas below use it only in
            // the branches that build them.
            var userProfile = SiteContext.Current?.UserProfile;

            if (parameter.Status != null)
            {
                cartsQuery = cartsQuery.Where(o => o.Status.Equals(parameter.Status));

                if (parameter.Status.EqualsIgnoreCase("AwaitingApproval"))
                {
                    // Administrators get awaiting-approval carts of the context bill-to; other
                    // users get only carts they approve or initiated.
                    if (SiteContext.Current.IsUserInRole("Administrator"))
                    {
                        cartsQuery = cartsQuery.Where(o => o.Customer.Id.Equals(SiteContext.Current.BillTo.Id));

                        // A single page of size 1 is requested only to learn TotalCount, that is,
                        // whether the user has any assigned ship-to other than the bill-to.
                        var shipToCollectionResult = CustomerService.GetShipToCollection(
                            new GetShipToCollectionParameter
                            {
                                AssignedOnly = true,
                                ExcludeBillTo = true,
                                ExcludeShowAll = true,
                                Page = 1,
                                PageSize = 1
                            });

                        if (shipToCollectionResult.ResultCode != ResultCode.Success)
                        {
                            // The failure is copied onto the shared result, and the partly
                            // filtered query is returned for Execute to ignore.
                            result.ResultCode = shipToCollectionResult.ResultCode;
                            result.SubCode = shipToCollectionResult.SubCode;
                            result.Messages.Add(new ResultMessage { Message = shipToCollectionResult.Message });

                            return cartsQuery;
                        }

                        if (shipToCollectionResult.TotalCount > 0)
                        {
                            // With assigned ship-tos, the administrator is limited to carts whose
                            // ship-to lists their profile; with none, all bill-to carts remain.
                            cartsQuery = cartsQuery.Where(o => o.ShipTo.UserProfiles.Any(x => x.Id == userProfile.Id));
                        }
                    }
                    else
                    {
                        cartsQuery = cartsQuery.Where(o => (o.ApproverUserProfileId != null && o.ApproverUserProfileId == userProfile.Id) ||
                                                           (o.InitiatedByUserProfileId != null && o.InitiatedByUserProfileId == userProfile.Id));
                    }
                }

                if (parameter.Status.EqualsIgnoreCase("Saved"))
                {
                    // Saved carts are further limited to those placed under the current user name.
                    cartsQuery = cartsQuery.Where(o => o.PlacedByUserName.Equals(userProfile.UserName));
                }
            }

            if (!parameter.OrderNumber.IsBlank())
            {
                cartsQuery = cartsQuery.Where(o => o.OrderNumber.Equals(parameter.OrderNumber));
            }

            // Guid.Empty counts as no ship-to filter.
            if (parameter.ShipToId != null && parameter.ShipToId != Guid.Empty)
            {
                cartsQuery = cartsQuery.Where(o => o.ShipTo.Id.Equals(parameter.ShipToId.Value));
            }

            if (parameter.FromDate.HasValue)
            {
                var fromDate = parameter.FromDate.Value;

                cartsQuery = cartsQuery.Where(o => o.OrderDate >= fromDate);
            }

            if (parameter.ToDate.HasValue)
            {
                // One day is added so the whole ToDate day passes. A ToDate at midnight of day D
                // becomes midnight of D+1, and <= also keeps an order at exactly that instant.
                var toDate = parameter.ToDate.Value.AddDays(1);

                cartsQuery = cartsQuery.Where(o => o.OrderDate <= toDate);
            }

            // Without an operator, the carts stay a database query.
            if (parameter.OrderTotalOperator.IsBlank())
            {
                return cartsQuery;
            }

            // Totals are computed in code, so the query runs here, and sorting and paging then
            // work on this list.
            var carts = cartsQuery.ToList();

            // Operators match regardless of case, and an unknown operator leaves the list
            // unfiltered but still in memory. For example, "less than" with OrderTotal 100 keeps a
            // cart totalling 99.99 and drops one at 100.
            if (parameter.OrderTotalOperator.Equals("Less Than", StringComparison.OrdinalIgnoreCase))
            {
                carts = carts.Where(o => CustomerOrderUtilities.GetOrderTotal(o) < parameter.OrderTotal).ToList();
            }
            else if (parameter.OrderTotalOperator.Equals("Greater Than", StringComparison.OrdinalIgnoreCase))
            {
                carts = carts.Where(o => CustomerOrderUtilities.GetOrderTotal(o) > parameter.OrderTotal).ToList();
            }
            else if (parameter.OrderTotalOperator.Equals("Equal To", StringComparison.OrdinalIgnoreCase))
            {
                carts = carts.Where(o => CustomerOrderUtilities.GetOrderTotal(o) == parameter.OrderTotal).ToList();
            }

            cartsQuery = carts.AsQueryable();

            return cartsQuery;
        }

        protected virtual IQueryable<CustomerOrder> ApplySort(GetCartCollectionParameter parameter, IQueryable<CustomerOrder> cartsQuery)
        {
            // With no Sort given, the newest modification comes first.
            if (parameter.Sort.IsBlank())
            {
                return cartsQuery.OrderByDescending(x => x.ModifiedOn);
            }

            if (parameter.Sort.ContainsCaseInsensitive("ordergrandtotal"))
            {
                // The direction check is case-sensitive, so "ordergrandtotal desc" sorts
                // ascending.
                var sortDescending = parameter.Sort.EndsWith("DESC");
                var carts = cartsQuery.ToList();

                // Each total is computed once per cart into a dictionary keyed by Id; ToDictionary
                // throws on a repeated Id.
                var dict = carts.ToDictionary(cart => cart.Id, cart => CustomerOrderUtilities.GetOrderTotal(cart));

                return sortDescending ? carts.OrderByDescending(x => dict[x.Id]).AsQueryable() : carts.OrderBy(x => dict[x.Id]).AsQueryable();
            }

            if (parameter.Sort.ContainsCaseInsensitive("initiatedbyusername"))
            {
                var sortDescending = parameter.Sort.EndsWith("DESC");

                // Rewrites the key to the profile navigation path and also changes the caller's
                // parameter object.
                parameter.Sort = "InitiatedByUserProfile.UserName" + (sortDescending ? " DESC" : string.Empty);
            }

            // Any other Sort string is passed unchanged to the string-based OrderBy.
            return cartsQuery.OrderBy(parameter.Sort);
        }

        protected virtual ICollection<CustomerOrder> ExecuteQuery(IQueryable<CustomerOrder> cartsQuery)
        {
            // Runs the final query; subclasses can override this to change how it is executed.
            return cartsQuery.ToList();
        }
    }
}
