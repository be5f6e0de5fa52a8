/*
 * Serves the products of one brand within a category by wrapping the catalog's generic product
 * collection mapper. MapParameter takes the catalog's product parameter and adds the requested
 * brand to its BrandIds filter. MapResult takes the catalog's product collection model and
 * replaces its URI and page links with ones built on the BrandCategoryProductsV1 route from the
 * current request's route values. If the pipeline fails, the request ends with an HTTP 500.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
  using System.Net.Http;
  using System.Web;
  using Jalnotec.Brands.WebApi.V1.ApiModels;
  using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Catalog.WebApi.V1.ApiModels;
  using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
  using Jalnotec.Core.Extensions;
  using Jalnotec.Core.Pipelines.GetResourceUris;
  using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.WebApi;

  public class GetBrandCategoryProductCollectionMapper : IGetBrandCategoryProductCollectionMapper
  {
    private readonly IGetProductCollectionMapper getProductCollectionMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;

    public GetBrandCategoryProductCollectionMapper(IGetProductCollectionMapper getProductCollectionMapper, IGetResourceUrisPipeline brandPipeline)
    {
      this.getProductCollectionMapper = getProductCollectionMapper;
      this.brandPipeline = brandPipeline;
    }

    public virtual GetProductCollectionParameter MapParameter(BrandCategoryProductsCollectionParameter apiParameter, HttpRequestMessage request)
    {
      // Every field except the brand filter comes from the catalog mapper. apiParameter is read
      // again below, so it must not be null.
      var parameter = this.getProductCollectionMapper.MapParameter(apiParameter, request);

      // The catalog mapper can leave BrandIds null, and the list is needed before the Add.
      if (parameter.BrandIds == null)
      {
        parameter.BrandIds = new System.Collections.Generic.List<System.Guid>();
      }

      // The id is appended rather than replacing the list, so brand ids already present stay. An
      // id that is already in the list appears twice.
      parameter.BrandIds.Add(apiParameter.BrandId);

      return parameter;
    }

    public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
    {
      // The Uri and page links that the catalog mapper sets are overwritten below.
      var collectionModel = this.getProductCollectionMapper.MapResult(serviceResult, request);

      // The route values of the current request carry its ids into the link. When there is no
      // request or no route data, an empty anonymous object is used instead.
      var result = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter
      {
        RouteName = "BrandCategoryProductsV1",
        RouteValues = request?.GetRouteData()?.Values ?? (object)new { },
        Request = request,
        Page = serviceResult.Page,
        PageSize = serviceResult.PageSize,
        NumberOfPages = serviceResult.TotalPages,
      });

      // Status 500 carries the pipeline's message.
      if (result.ResultCode != ResultCode.Success)
      {
        throw new HttpException(500, result.Message);
      }

      // The catalog mapper must have set Pagination, because its links are assigned without a null
      // check.
      collectionModel.Uri = result.ResourceCollectionUri;
      collectionModel.Pagination.PrevPageUri = result.PrevPageResourceCollectionUri;
      collectionModel.Pagination.NextPageUri = result.NextPageResourceCollectionUri;

      return collectionModel;
    }
  }
}
