/*
 * Runs at order 200 and fills the featured image path and alt text of the brand category result
 * created earlier. The image row comes from the parameter, or else from the database by brand and
 * category id. When neither is found, an empty row is used so the fallback rules below still
 * apply.
 */
using System.Linq;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
	public sealed class PopulateFeaturedImageFields : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
	{
		private readonly CatalogGeneralSettings catalogGeneralSettings;
		private readonly IEntityTranslationService entityTranslationService;

		public int Order => 200;

		public PopulateFeaturedImageFields(CatalogGeneralSettings catalogGeneralSettings, IEntityTranslationService entityTranslationService)
		{
			this.catalogGeneralSettings = catalogGeneralSettings;
			this.entityTranslationService = entityTranslationService;
		}

		public CreateGetBrandCategoryResultResult Execute(
			IUnitOfWork unitOfWork,
			CreateGetBrandCategoryResultParameter parameter,
			CreateGetBrandCategoryResultResult result)
		{
			// The image is chosen in this order: the one supplied, then the database lookup, then
			// an empty object. The later property reads therefore never meet a null row.
			var brandCategoryImage = parameter.BrandCategoryImage
				?? GetBrandCategoryImage(unitOfWork, parameter.Brand, parameter.Category)
				?? new BrandCategoryImage();

			// A manual image path takes priority over the dynamic one. For example, a blank manual
			// path with a dynamic path uses the dynamic path, and if both are blank the catalog's
			// not-found medium image is used.
			result.GetBrandCategoryResult.FeaturedImagePath = brandCategoryImage.ManualImagePath.IsBlank() ? brandCategoryImage.DynamicImagePath : brandCategoryImage.ManualImagePath;
			if (result.GetBrandCategoryResult.FeaturedImagePath.IsBlank())
			{
				result.GetBrandCategoryResult.FeaturedImagePath = catalogGeneralSettings.NotFoundMediumImagePath;
			}

			// Alt text follows the same manual-before-dynamic rule, translated through the entity
			// translation service. Unlike the path, it has no not-found fallback.
			result.GetBrandCategoryResult.FeaturedImageAltText = brandCategoryImage.ManualImageAltText.IsBlank()
				? entityTranslationService.TranslateProperty(brandCategoryImage, o => o.DynamicImageAltText)
				: entityTranslationService.TranslateProperty(brandCategoryImage, o => o.ManualImageAltText);

			return result;
		}

		/// <summary>
		/// Returns the first image row matching both the brand id and the category id, or null when
		/// none exists.
		/// </summary>
		private static BrandCategoryImage GetBrandCategoryImage(IUnitOfWork unitOfWork, Brand brand, ICategory category)
		{
			return unitOfWork.GetRepository<BrandCategoryImage>().GetTable()
				.FirstOrDefault(o => o.BrandId == brand.Id && o.CategoryId == category.Id);
		}
	}
}
