/*
 * Runs first, at order 100, and creates the GetBrandCategoryResult that the pipes at 200, 300 and
 * 400 fill in. Those pipes write to result.GetBrandCategoryResult directly, so this pipe must run
 * before them. Name and short description are passed through the entity translation service.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
	public sealed class CreateGetBrandCategoryResult : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
	{
		private readonly IEntityTranslationService entityTranslationService;

		public int Order => 100;

		public CreateGetBrandCategoryResult(IEntityTranslationService entityTranslationService)
		{
			this.entityTranslationService = entityTranslationService;
		}

		public CreateGetBrandCategoryResultResult Execute(
			IUnitOfWork unitOfWork,
			CreateGetBrandCategoryResultParameter parameter,
			CreateGetBrandCategoryResultResult result)
		{
			// Builds a Category holding only the id and the two texts, so the translation service
			// receives an entity of that type for the category being translated.
			var category = new Category
			{
				Id = parameter.Category.Id,
				Name = parameter.Category.Name,
				ShortDescription = parameter.Category.ShortDescription,
			};

			// The type is fully qualified because this pipe class has the same name as the result
			// type.
			result.GetBrandCategoryResult = new Jalnotec.Brands.Services.Results.GetBrandCategoryResult
			{
				BrandId = parameter.Brand.Id,
				CategoryId = parameter.Category.Id,
				CategoryName = entityTranslationService.TranslateProperty(category, o => o.Name),
				CategoryShortDescription = entityTranslationService.TranslateProperty(category, o => o.ShortDescription),
				ContentManagerId = parameter.Category.ContentManagerId,
				GetHtmlContent = parameter.GetHtmlContent,
			};

			return result;
		}
	}
}
