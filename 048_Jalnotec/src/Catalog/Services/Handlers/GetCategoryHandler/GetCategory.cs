/*
 * Looks up one category by id together with its custom properties and stores it on the result for
 * the handlers that follow. A category that is missing or belongs to another website ends the
 * chain with a DataNotFound error.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.GetCategoryHandler
{
    [DependencyName("GetCategory")]
    public sealed class GetCategory : HandlerBase<GetCategoryParameter, GetCategoryResult>
    {
        public override int Order => 500;

        public override GetCategoryResult Execute(IUnitOfWork unitOfWork, GetCategoryParameter parameter, GetCategoryResult result)
        {
            // The read is untracked, and CustomProperties is eagerly included so the later copy
            // step can read them without another query.
            var category = unitOfWork.GetRepository<Category>()
                .GetTableAsNoTracking()
                .Include(o => o.CustomProperties)
                .FirstOrDefault(o => o.Id == parameter.CategoryId);
            // A category from another website is reported as not found rather than forbidden, so
            // callers cannot tell it exists.
            if (category == null || category.WebsiteId != SiteContext.Current.WebsiteDto.Id)
            {
                return CreateErrorServiceResult<GetCategoryResult>(result, SubCode.DataNotFound, string.Format(MessageProvider.Current.Not_Found, nameof(Category)));
            }

            // Later handlers, such as CopyCustomPropertiesToResult at Order 600, read the category
            // from here.
            result.Category = category;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
