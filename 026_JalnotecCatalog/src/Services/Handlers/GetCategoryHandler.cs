/*
 * Loads a category by the parameter's id and sets it on the result. It then either returns a
 * not-found error result, or copies its custom properties and hands control to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers
{
    [DependencyName("GetCategoryHandler")]
    public class GetCategoryHandler : HandlerBase<GetCategoryParameter, GetCategoryResult>
    {
        public override int Order => 500;

        public override GetCategoryResult Execute(IUnitOfWork unitOfWork, GetCategoryParameter parameter, GetCategoryResult result)
        {
            var category = unitOfWork.GetRepository<Jalnotec.Data.Entities.Category>().Get(parameter.CategoryId);
            result.Category = category;
            // A missing category ends the chain here, and result.Category has already been set, so
            // it stays null in the error result.
            if (category == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound);
            }

            HandlerBase.CopyCustomPropertiesToResult(result.Category, result);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
