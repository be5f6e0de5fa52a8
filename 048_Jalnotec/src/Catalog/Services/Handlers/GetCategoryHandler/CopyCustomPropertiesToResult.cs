/*
 * Loads nothing itself: it passes the category already on the result to the inherited
 * CopyCustomPropertiesToResult helper, then continues the handler chain.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetCategoryHandler
{
    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetCategoryParameter, GetCategoryResult>
    {
        /// <summary>
        /// Order 600 follows GetCategory (Order 500), which is the handler that sets
        /// result.Category.
        /// </summary>
        public override int Order => 600;

        public override GetCategoryResult Execute(IUnitOfWork unitOfWork, GetCategoryParameter parameter, GetCategoryResult result)
        {
            // If the lookup in GetCategory failed, that handler returned before calling the chain,
            // so this step does not run for a missing category.
            CopyCustomPropertiesToResult(result.Category, result);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
