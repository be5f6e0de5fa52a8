/*
 * For a catalog page that has both a brand and a category, this looks up the images set for that
 * brand on the category and on each of its subcategories. It writes one BrandCategoryImageDto per
 * matching category into result.BrandCategoryImageDtos, keyed by category id. It reads
 * result.SubCategories, so that list must already be set when it runs. Pages without a brand or a
 * category pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;

/// <summary>
/// Populates the BrandCategoryImageDtos property in the <see cref="GetCatalogPageResult" />.
/// </summary>
[DependencyName("PopulateBrandCategoryImageDtos")]
public sealed class PopulateBrandCategoryImageDtos :
    HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
{
    /// <summary>
    /// The translation service is Lazy, so it is only resolved when a category actually has an
    /// image row.
    /// </summary>
    private readonly Lazy<IEntityTranslationService> entityTranslationService;
    private readonly CatalogGeneralSettings catalogGeneralSettings;

    public PopulateBrandCategoryImageDtos(
        Lazy<IEntityTranslationService> entityTranslationService,
        CatalogGeneralSettings catalogGeneralSettings)
    {
        this.entityTranslationService = entityTranslationService;
        this.catalogGeneralSettings = catalogGeneralSettings;
    }

    public override int Order => 750;

    public override GetCatalogPageResult Execute(IUnitOfWork unitOfWork, GetCatalogPageParameter parameter, GetCatalogPageResult result)
    {
        if (result.Brand == null || result.Category == null)
        {
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        // The ids are the subcategories plus the page's own category, with duplicates removed by
        // Union. This lets a single query load every image row the page needs.
        var categoryIds = result.SubCategories.Select(o => o.Id).Union(new[]
        {
                result.Category.Id
            }).ToArray();
        // The rows are loaded once, without change tracking, and matched in memory for each
        // category below.
        var brandCategoryImages = unitOfWork.GetRepository<BrandCategoryImage>().GetTableAsNoTracking()
            .Where(o => o.BrandId == result.Brand.Id)
            .WhereContains(o => o.CategoryId, categoryIds)
            .ToList();
        
        this.SetBrandCategoryImageDto(brandCategoryImages, result.Category, result);
        
        foreach (var subCategory in result.SubCategories)
        {
            this.SetBrandCategoryImageDto(brandCategoryImages, subCategory, result);
        }

        return this.NextHandler.Execute(unitOfWork, parameter, result);
    }

    private void SetBrandCategoryImageDto(ICollection<BrandCategoryImage> brandCategoryImages, ICategory category, GetCatalogPageResult result)
    {
        // If several rows exist for one category, only the first is used. A category with no row
        // gets no entry.
        var brandCategoryImage = brandCategoryImages.FirstOrDefault(o => o.CategoryId == category.Id);
        if (brandCategoryImage == null)
        {
            return;
        }

        // A manually set image path wins over the dynamic one.
        var smallImagePath = !brandCategoryImage.ManualImagePath.IsBlank() ? brandCategoryImage.ManualImagePath : brandCategoryImage.DynamicImagePath;
        // The alt text follows the same rule as the path: the manual text if it is set, otherwise
        // the dynamic text. Either one is passed through the entity translation service.
        var smallImageAltText = brandCategoryImage.ManualImageAltText.IsBlank() ? this.entityTranslationService.Value.TranslateProperty(brandCategoryImage, o => o.DynamicImageAltText) : this.entityTranslationService.Value.TranslateProperty(brandCategoryImage, o => o.ManualImageAltText);
        if (smallImagePath.IsBlank())
        {
            smallImagePath = this.catalogGeneralSettings.NotFoundMediumImagePath;
        }

        if (smallImagePath.IsNotBlank())
        {
            // The indexer overwrites any entry already stored for this category. When the
            // translated alt text is blank, the category's own ImageAltText is used instead.
            result.BrandCategoryImageDtos[category.Id] = new BrandCategoryImageDto
                                                                  {
                                                                      SmallImagePath =
                                                                          smallImagePath,
                                                                      ImageAltText =
                                                                          (smallImageAltText
                                                                               .IsBlank() 
                                                                               ? category.ImageAltText
                                                                               : smallImageAltText)
                                                                  };
        }
    }
}
