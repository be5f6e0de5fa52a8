/*
 * Fills a BrandGallery widget's view model with brand logo entries. Prepare gets a fresh drop from
 * the overridable CreateViewModel and hands it to PopulateViewModel. That step queries the brand
 * service for the current website, keeps brands that have a small logo, and turns each into a
 * pipeline result. It drops failed results and stores the final list on the widget's Drop.
 * Subclasses can swap the drop type or the population step through the two virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Services;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Brands.Content
{
  public class BrandGalleryPreparer : GenericPreparer<BrandGallery>
  {
    private readonly IUnitOfWork unitOfWork;
    private readonly IBrandPipeline brandPipeline;
    private readonly IBrandService brandService;

    public BrandGalleryPreparer(SecuritySettings securitySettings, ITranslationLocalizer translationLocalizer, IUrlHelper urlHelper, IUnitOfWorkFactory unitOfWorkFactory, IBrandPipeline brandPipeline, IBrandService brandService)
      : base(translationLocalizer, securitySettings, urlHelper)
    {
      this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
      this.brandPipeline = brandPipeline;
      this.brandService = brandService;
    }

    public override void Prepare(BrandGallery contentItem)
    {
      BrandGalleryDrop viewModel = this.CreateViewModel();
      this.PopulateViewModel(viewModel, contentItem);
      contentItem.Drop = viewModel;
    }

    protected virtual BrandGalleryDrop CreateViewModel()
    {
      return new BrandGalleryDrop();
    }

    protected virtual void PopulateViewModel(BrandGalleryDrop model, BrandGallery brandGallery)
    {
      int numberOfBrandsToDisplay = brandGallery.NumberOfBrandsToDisplay;
      GetBrandCollectionParameter collectionParameter = new GetBrandCollectionParameter();
      collectionParameter.WebsiteId = new Guid?(SiteContext.Current.WebsiteDto.Id);
      // Randomize is requested only for the Random display type; SelectBrands always asks for a
      // fixed, non-random set.
      collectionParameter.Randomize = brandGallery.BrandsToDisplay == BrandsToDisplayType.Random;
      IList<Guid> brandIds;
      // Brand IDs are passed only in SelectBrands mode; any other mode sends an empty ID list.
      if (brandGallery.BrandsToDisplay != BrandsToDisplayType.SelectBrands)
      {
        brandIds = Enumerable.Empty<Guid>().ToList();
      }
      else
      {
        brandIds = brandGallery.Brands;
      }
      collectionParameter.BrandIds = brandIds;
      // Asks for the first page, sized by NumberOfBrandsToDisplay. The logo and result-code
      // filters run after the page is fetched, so they can only shrink what came back.
      collectionParameter.Page = new int?(0);
      collectionParameter.PageSize = new int?(numberOfBrandsToDisplay);
      // The query is lazy: the pipeline runs once per brand with a non-blank small logo, only when
      // ToList below enumerates it, and non-Success results are discarded.
      IEnumerable<CreateGetBrandResultResult> brandResults = this.brandService.GetBrandCollection(collectionParameter).Brands.Where(o => o.LogoSmallImagePath.IsNotBlank()).Select(o => this.brandPipeline.CreateGetBrandResult(new CreateGetBrandResultParameter()
      {
        Brand = o
      })).Where(o => o.ResultCode == ResultCode.Success);
      // Hand-picked brands keep the editor's order by their index in Brands. With Brands = [B, A]
      // and results A, B, A gets index 1 and B gets 0, so B comes first. An ID missing from the
      // list gets IndexOf -1 and sorts ahead of every listed brand.
      if (brandGallery.BrandsToDisplay == BrandsToDisplayType.SelectBrands)
        brandResults = brandResults.OrderBy(o => brandGallery.Brands.IndexOf(o.GetBrandResult.Id));
      // Alt text falls back to the brand name whenever LogoAltText is blank.
      model.BrandList = brandResults.Select(o => new BrandDrop()
      {
        Url = o.GetBrandResult.DetailPagePath,
        LogoPath = o.GetBrandResult.LogoSmallImagePath,
        LogoAltText = o.GetBrandResult.LogoAltText.IsNotBlank() ? o.GetBrandResult.LogoAltText : o.GetBrandResult.Name
      }).ToList();
    }
  }
}
