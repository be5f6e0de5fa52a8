/*
 * Replaces result.CartsQuery with an ordered version and always hands control to the next handler,
 * so later handlers, paging among them, work on the sorted query.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Sorts the filtered query before ApplyPaging (800) takes its page, as 009's single-class handler
    /// did: newest change first unless the parameter names a sort.
    /// </summary>
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public ApplySort(ICustomerOrderUtilities customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        /// <summary>
        /// Order 700 sets this handler's place in the chain; moving it past ApplyPaging would
        /// change which carts land on a page.
        /// </summary>
        public override int Order => 700;

        public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
        {
            result.CartsQuery = this.Sort(parameter, result.CartsQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private IQueryable<CustomerOrder> Sort(GetCartCollectionParameter parameter, IQueryable<CustomerOrder> cartsQuery)
        {
            if (parameter.Sort.IsBlank())
            {
                return cartsQuery.OrderByDescending(x => x.ModifiedOn);
            }

            // The grand-total sort loads every matching cart with ToList and computes each total
            // once into a dictionary keyed by cart Id, where ToDictionary throws on a repeated Id.
            // It then sorts in memory and wraps the list with AsQueryable, so paging runs over the
            // loaded list.
            if (parameter.Sort.ContainsCaseInsensitive("ordergrandtotal"))
            {
                // EndsWith here is case-sensitive: "OrderGrandTotal DESC" sorts high to low, while
                // "ordergrandtotal desc" sorts low to high.
                var sortDescending = parameter.Sort.EndsWith("DESC");
                var carts = cartsQuery.ToList();
                var totals = carts.ToDictionary(cart => cart.Id, cart => this.customerOrderUtilities.GetOrderTotal(cart));

                return sortDescending ? carts.OrderByDescending(x => totals[x.Id]).AsQueryable() : carts.OrderBy(x => totals[x.Id]).AsQueryable();
            }

            if (parameter.Sort.ContainsCaseInsensitive("initiatedbyusername"))
            {
                var sortDescending = parameter.Sort.EndsWith("DESC");

                // Rewrites parameter.Sort itself, keeping only a trailing DESC. For example,
                // "InitiatedByUserName DESC" becomes "InitiatedByUserProfile.UserName DESC", and
                // later handlers see the new value.
                parameter.Sort = "InitiatedByUserProfile.UserName" + (sortDescending ? " DESC" : string.Empty);
            }

            // Any other sort text goes to the dynamic LINQ OrderBy exactly as given.
            return cartsQuery.OrderBy(parameter.Sort);
        }
    }
}
