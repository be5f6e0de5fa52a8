/*
 * Asks the product utilities which of the loaded styled children are restricted for the current
 * bill-to, ship-to and user profile, and stores their ids on the result. Removing those children
 * is left to FilterOutRestrictedChildren, and the cache pipes also read these ids.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class GetRestrictedStyledChildrenIds : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private IProductUtilities _productUtilities;

        public GetRestrictedStyledChildrenIds(IProductUtilities productUtilities)
        {
            this._productUtilities = productUtilities;
        }

        public int Order => 300;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            // This reads StyledChildren, so it relies on GetStyledChildren (Order 200) having
            // filled it.
            result.RestrictedStyledChildrenIds = this._productUtilities.GetRestrictedProductIds(result.StyledChildren, parameter.SiteContext.BillTo, parameter.SiteContext.ShipTo, parameter.SiteContext.UserProfileDto);
            return result;
        }
    }
}
