/*
 * Runs the filtered, sorted and paged cart line query once and stores the lines for the handlers
 * after it.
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

    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        public override int Order => 900;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            // Later handlers read CartLines, not CartLinesQuery, so a change to the query after
            // this point no longer affects the output.
            result.CartLines = result.CartLinesQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
