/*
 * Sets the variant's image link to the medium image path of the product's first image by
 * SortOrder, reading the image rows without change tracking.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
  public sealed class PopulateImageLink : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>
  {
    public int Order => 200;

    public CreateProductRssFeedVariantResult Execute(
      IUnitOfWork unitOfWork,
      CreateProductRssFeedVariantParameter parameter,
      CreateProductRssFeedVariantResult result)
    {
      // The variant must already exist on the result, since InitializeProductRssFeedVariant (Order
      // 100) creates it. A product with no images leaves ImageLink null through FirstOrDefault.
      result.ProductRssFeedVariant.ImageLink = unitOfWork.GetRepository<ProductImage>().GetTableAsNoTracking().Where(p => p.ProductId == parameter.Product.Id).OrderBy(p => p.SortOrder).Select(r => r.MediumImagePath).FirstOrDefault();
      return result;
    }
  }
}
