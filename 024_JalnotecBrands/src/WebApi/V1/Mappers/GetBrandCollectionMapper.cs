/*
 * Translates the brand list request between the web API and the service layer. MapParameter builds
 * the service parameter from the API parameter and reads the comma-separated Expand value to
 * switch on HTML content and custom properties. MapResult maps each brand through the single-brand
 * mapper, then gets the list's URI and its previous and next page links from the resource URI
 * pipeline on the BrandsV1 route. A pipeline result other than Success ends the request with an
 * HTTP 500.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
  using System;
  using System.Linq;
  using System.Net.Http;
  using System.Web;
  using Jalnotec.Brands.Services.Parameters;
  using Jalnotec.Brands.Services.Results;
  using Jalnotec.Brands.WebApi.V1.ApiModels;
  using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
  using Jalnotec.Core.Extensions;
  using Jalnotec.Core.Pipelines.GetResourceUris;
  using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.WebApi;

  public class GetBrandCollectionMapper : IGetBrandCollectionMapper
  {
    private readonly IGetBrandMapper getBrandMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;
    private readonly IObjectToObjectMapper objectToObjectMapper;

    public GetBrandCollectionMapper(IGetBrandMapper getBrandMapper, IGetResourceUrisPipeline brandPipeline, IObjectToObjectMapper objectToObjectMapper)
    {
      this.getBrandMapper = getBrandMapper;
      this.brandPipeline = brandPipeline;
      this.objectToObjectMapper = objectToObjectMapper;
    }

    public virtual GetBrandCollectionParameter MapParameter(BrandCollectionParameter apiParameter, HttpRequestMessage request)
    {
      // A new parameter is returned even for a null apiParameter, so the service never receives
      // null.
      var parameter = new GetBrandCollectionParameter();

      if (apiParameter != null)
      {
        this.objectToObjectMapper.Map(apiParameter, parameter);

        // Tokens are lowercased but not trimmed. "Properties,HtmlContent" sets both flags, but
        // "properties, htmlcontent" sets only GetCustomProperties. A blank Expand leaves the flags
        // as copied.
        if (!apiParameter.Expand.IsBlank())
        {
          var expandValues = apiParameter.Expand.ToLower().Split(',');

          parameter.GetHtmlContent = expandValues.Contains("htmlcontent");
          parameter.GetCustomProperties = expandValues.Contains("properties");
        }
      }

      return parameter;
    }

    public virtual BrandCollectionModel MapResult(GetBrandCollectionResult serviceResult, HttpRequestMessage request)
    {
      var collectionModel = new BrandCollectionModel
      {
        Pagination = new PaginationModel(serviceResult),
      };

      foreach (var getBrandResult in serviceResult.GetBrandResults)
      {
        // GetBrandMapper.MapResult makes one URI pipeline call per brand and can throw partway
        // through the list.
        collectionModel.Brands.Add(this.getBrandMapper.MapResult(getBrandResult, request));
      }

      // The route values come from the request's route data. If the request or its route data is
      // missing, an empty object is used, and the paging numbers still allow page links to be
      // built.
      var result = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter
      {
        RouteName = "BrandsV1",
        RouteValues = request?.GetRouteData()?.Values ?? (object)new { },
        Request = request,
        Page = serviceResult.Page,
        PageSize = serviceResult.PageSize,
        NumberOfPages = serviceResult.TotalPages,
      });

      // A failure here discards the brands already mapped.
      if (result.ResultCode != ResultCode.Success)
      {
        throw new HttpException(500, result.Message);
      }

      collectionModel.Uri = result.ResourceCollectionUri;
      // Pagination came from serviceResult in the initializer, so only its links are added here.
      collectionModel.Pagination.PrevPageUri = result.PrevPageResourceCollectionUri;
      collectionModel.Pagination.NextPageUri = result.NextPageResourceCollectionUri;

      return collectionModel;
    }
  }
}
