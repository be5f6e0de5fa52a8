/*
 * Serves the product list of one brand by wrapping the catalog's generic product collection
 * mapper. MapParameter takes the catalog's product parameter and appends the requested brand to
 * its BrandIds filter. MapResult takes the catalog's product collection model and swaps its URI
 * and page links for ones built on the BrandProductsV1 route from the current request's route
 * values. If the pipeline fails, the request ends with an HTTP 500.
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

  public class GetBrandProductCollectionMapper : IGetBrandProductCollectionMapper
  {
    private readonly IGetProductCollectionMapper getProductCollectionMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;

    public GetBrandProductCollectionMapper(IGetProductCollectionMapper getProductCollectionMapper, IGetResourceUrisPipeline brandPipeline)
    {
      this.getProductCollectionMapper = getProductCollectionMapper;
      this.brandPipeline = brandPipeline;
    }

    public virtual GetProductCollectionParameter MapParameter(BrandProductCollectionParameter apiParameter, HttpRequestMessage request)
    {
      // The catalog mapper fills every other field. apiParameter is read again below, so it must
      // not be null.
      var parameter = this.getProductCollectionMapper.MapParameter(apiParameter, request);

      // The list is created when the catalog mapper left it null, so the Add cannot fail.
      if (parameter.BrandIds == null)
      {
        parameter.BrandIds = new System.Collections.Generic.List<System.Guid>();
      }

      // The id is appended to any brand ids already present. A duplicate id is added again.
      parameter.BrandIds.Add(apiParameter.BrandId);

      return parameter;
    }

    public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
    {
      // The Uri and page links of the catalog model are replaced below.
      var collectionModel = this.getProductCollectionMapper.MapResult(serviceResult, request);

      // The request's route values go into the link. An empty object is used when there is no
      // request or route data.
      var result = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter
      {
        RouteName = "BrandProductsV1",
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

      // Pagination must have been set by the catalog mapper, because its links are assigned
      // directly.
      collectionModel.Uri = result.ResourceCollectionUri;
      collectionModel.Pagination.PrevPageUri = result.PrevPageResourceCollectionUri;
      collectionModel.Pagination.NextPageUri = result.NextPageResourceCollectionUri;

      return collectionModel;
    }
  }
}
