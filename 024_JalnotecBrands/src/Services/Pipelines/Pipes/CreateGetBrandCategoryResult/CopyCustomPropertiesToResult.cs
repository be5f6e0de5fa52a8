/*
 * Runs at order 400, after CreateGetBrandCategoryResult (100) has created the result it writes
 * into. Only when GetCustomProperties is set does it copy the category's custom properties onto
 * that result.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
	public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
	{
		public int Order => 400;

		public CreateGetBrandCategoryResultResult Execute(
			IUnitOfWork unitOfWork,
			CreateGetBrandCategoryResultParameter parameter,
			CreateGetBrandCategoryResultResult result)
		{
			if (parameter.GetCustomProperties)
			{
				// Wraps the ICategory's id and custom properties in a new Category so they can be
				// handed to the shared HandlerBase helper.
				var category = new Category
				{
					Id = parameter.Category.Id,
					CustomProperties = parameter.Category.CustomProperties,
				};

				HandlerBase.CopyCustomPropertiesToResult(category, result.GetBrandCategoryResult, null);
			}

			return result;
		}
	}
}
