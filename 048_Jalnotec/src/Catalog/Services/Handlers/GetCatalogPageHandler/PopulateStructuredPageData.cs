/*
 * Builds schema.org Product JSON-LD for a product detail page and stores it as a string in
 * result.StructuredPageData, running as one step of the catalog-page handler chain. It acts only
 * when the page has a product, the website's CMS type matches, the product detail page enables
 * structured data and the caller asks for it. It reloads the product through the product service
 * to get pricing, availability and brand, then fills a nested dictionary and serializes it. Every
 * path, including each early exit, ends by passing the same result to the next handler.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler
{
  using System.Runtime.InteropServices;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Catalog.Content;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.Catalog;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities;
  using Jalnotec.WebFramework.Content;
  using Jalnotec.WebFramework.Content.Interfaces;
  using Newtonsoft.Json;

  [DependencyName("PopulateStructuredPageData")]
  public sealed class PopulateStructuredPageData : HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
  {
    private readonly IContentHelper contentHelper;
    private readonly IProductService productService;
    private readonly ICatalogPathBuilder catalogPathBuilder;

    public PopulateStructuredPageData(IContentHelper contentHelper, IProductService productService, ICatalogPathBuilder catalogPathBuilder)
    {
      this.contentHelper = contentHelper;
      this.productService = productService;
      this.catalogPathBuilder = catalogPathBuilder;
    }

    public override int Order => 1000;

    public override GetCatalogPageResult Execute(IUnitOfWork unitOfWork, GetCatalogPageParameter parameter, GetCatalogPageResult result)
    {
      // The CMS check compares the website's CmsType string with the name of the enum's default
      // member, so any other CMS type skips structured data entirely.
      if (result.Product == null || SiteContext.Current.WebsiteDto.CmsType != default(CmsType).ToString())
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      var pageResult = this.contentHelper.GetPage<ProductDetailPage>();
      // The page flag is copied before the caller's SetStructuredPageData flag is tested, so the
      // result reports the page setting even when no JSON-LD is built.
      result.EnableStructuredPageData = pageResult.Page?.EnableStructuredPageData ?? false;

      if (pageResult.Page?.EnableStructuredPageData != true || !parameter.SetStructuredPageData)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      // The call asks for exactly this one product, scoped to the current category and with brand
      // data loaded; a failure or any count other than one leaves StructuredPageData unset.
      var productResult = this.productService.GetProductCollection(new GetProductCollectionParameter { ProductIds = new List<Guid> { result.Product.Id }, CategoryId = result.Category?.Id, GetBrand = true });
      if (productResult.ResultCode != ResultCode.Success || productResult.ProductDtos.Count != 1)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      var productDto = productResult.ProductDtos.First();
      // A missing Availability or Pricing object counts as real-time data, so the non-real-time
      // branches below can dereference both without null checks.
      var containsRealTimeData = (productDto.Availability?.RequiresRealTimeInventory ?? true) || (productDto.Pricing?.RequiresRealTimePrice ?? true);

      // Products with real-time stock or price get JSON-LD only on SEO catalog calls, where
      // placeholder tokens replace the live values.
      if (containsRealTimeData && !parameter.IsSeoCatalogCall)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      var jsonLd = new Dictionary<string, object>
      {
        { "@context", "https://schema.org" },
        { "@type", "Product" },
        { "productID", productDto.Id },
        { "name", productDto.ShortDescription },
        { "image", new[] { productDto.SmallImagePath, productDto.MediumImagePath, productDto.LargeImagePath } },
        { "mpn", productDto.ManufacturerItem },
        { "sku", productDto.Sku },
        { "url", result.CanonicalPath }
      };

      // Availability maps OutOfStock and LowStock to their schema.org values and every other
      // message type to InStock; price is the unit net price unless real-time, and the currency
      // comes from the current site context.
      jsonLd.Add("offer", new Dictionary<string, object> { { "@type", "Offer" }, { "availability", containsRealTimeData ? "-{availability}-" : productDto.Availability.MessageType == Catalog.Services.Dtos.AvailabilityMessageType.OutOfStock ? "https://schema.org/OutOfStock" :
        productDto.Availability.MessageType == Catalog.Services.Dtos.AvailabilityMessageType.LowStock ? "https://schema.org/LimitedAvailability" : "https://schema.org/InStock" }, { "price", containsRealTimeData ? "-{price}-" : (object)productDto.Pricing.UnitNetPrice }, { "priceCurrency", SiteContext.Current.CurrencyDto.CurrencyCode }, { "url", result.CanonicalPath } });

      // Brand data is added only when both the reloaded DTO and the product entity have a brand,
      // because the URL is built from the entity's brand with the product line and category.
      if (productDto.Brand != null && result.Product.Brand != null)
      {
        jsonLd.Add("brand", new Dictionary<string, object> { { "@type", "Brand" }, { "identifier", productDto.Brand.Id }, { "name", productDto.Brand.Name }, { "url", this.catalogPathBuilder.MakeBrandCatalogUrlPath(result.Product.Brand, result.ProductLine, result.Category) } });
      }

      if (result.Category != null)
      {
        jsonLd.Add("category", this.catalogPathBuilder.MakeCatalogUrlPath(result.Category));
      }

      // Json.NET writes the dictionary keys in the order they were added, nesting the offer and
      // brand dictionaries as objects.
      result.StructuredPageData = JsonConvert.SerializeObject(jsonLd);

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
