/*
 * When custom properties are requested, copies the category's custom properties onto the brand
 * category result built earlier in the same pipeline.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
    {
        /// <summary>
        /// Order 400 comes after CreateGetBrandCategoryResult (Order 100), which creates the
        /// GetBrandCategoryResult this pipe writes to.
        /// </summary>
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public CreateGetBrandCategoryResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandCategoryResultParameter parameter, CreateGetBrandCategoryResultResult result)
        {
            if (parameter.GetCustomProperties)
            {
                // The ICategory's Id and CustomProperties are put into a new Category, so the
                // shared helper receives a Category entity rather than the interface.
                var category = new Category { Id = parameter.Category.Id, CustomProperties = parameter.Category.CustomProperties };

                HandlerBase.CopyCustomPropertiesToResult(category, result.GetBrandCategoryResult);
            }

            return result;
        }
    }
}
