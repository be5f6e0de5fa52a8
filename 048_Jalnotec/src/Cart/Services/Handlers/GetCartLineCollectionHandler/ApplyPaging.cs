/*
 * Narrows the sorted cart line query with the inherited ApplyPaging before the query is run, first
 * giving the parameter a page size when it has none.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        public override int Order => 800;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            // A null PageSize is set to the number of lines the query matches at this point, e.g.
            // 12 lines give 12. This runs a count and changes the shared parameter, so later
            // handlers see the new value.
            if (parameter.PageSize == null)
            {
                parameter.PageSize = result.CartLinesQuery.Count();
            }

            result.CartLinesQuery = this.ApplyPaging(unitOfWork, parameter, result, result.CartLinesQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
