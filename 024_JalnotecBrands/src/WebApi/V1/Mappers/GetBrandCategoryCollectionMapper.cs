/*
 * Translates a brand-category collection request between the web API and the service layer in both
 * directions. MapParameter builds a service parameter from the API parameter and reads the
 * comma-separated Expand value to switch on HTML content and custom properties. MapResult hands
 * each item to the single-category mapper, then asks the resource URI pipeline for the
 * collection's own URI and its previous and next page links. A pipeline result other than Success
 * ends the request with an HTTP 500.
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
  using Jalnotec.Core.Pipelines.GetResourceUris;
  using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.WebApi;

  public class GetBrandCategoryCollectionMapper : IGetBrandCategoryCollectionMapper
  {
    private readonly IGetBrandCategoryMapper getBrandCategoryMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;
    private readonly IObjectToObjectMapper objectToObjectMapper;

    public GetBrandCategoryCollectionMapper(IGetBrandCategoryMapper getBrandCategoryMapper, IGetResourceUrisPipeline brandPipeline, IObjectToObjectMapper objectToObjectMapper)
    {
      this.getBrandCategoryMapper = getBrandCategoryMapper;
      this.brandPipeline = brandPipeline;
      this.objectToObjectMapper = objectToObjectMapper;
    }

    public virtual GetBrandCategoryCollectionParameter MapParameter(BrandCategoryCollectionParameter apiParameter, HttpRequestMessage request)
    {
      // A new parameter is returned even when apiParameter is null, so the service always receives
      // an object with default values.
      var parameter = new GetBrandCategoryCollectionParameter();

      if (apiParameter != null)
      {
        this.objectToObjectMapper.Map(apiParameter, parameter);

        // Tokens are lowercased but not trimmed. "HtmlContent,Properties" sets both flags, but
        // "htmlcontent, properties" sets only GetHtmlContent because the second token is "
        // properties". A blank Expand leaves both flags as the object copy left them.
        if (!apiParameter.Expand.IsBlank())
        {
          var expandValues = apiParameter.Expand.ToLower().Split(',');

          parameter.GetHtmlContent = expandValues.Contains("htmlcontent");
          parameter.GetCustomProperties = expandValues.Contains("properties");
        }
      }

      return parameter;
    }

    public virtual BrandCategoryCollectionModel MapResult(GetBrandCategoryCollectionResult serviceResult, HttpRequestMessage request)
    {
      var collectionModel = new BrandCategoryCollectionModel
      {
        Pagination = new PaginationModel(serviceResult),
      };

      foreach (var getBrandCategoryResult in serviceResult.GetBrandCategoryResults)
      {
        // Each item goes through GetBrandCategoryMapper.MapResult, which makes its own URI
        // pipeline call and can throw before the collection is finished.
        collectionModel.BrandCategories.Add(this.getBrandCategoryMapper.MapResult(getBrandCategoryResult, request));
      }

      // Only the brand's Id is passed as a route value, so serviceResult.Brand must not be null.
      // Page, PageSize and TotalPages let the pipeline build the previous and next links.
      var result = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter
      {
        RouteName = "BrandCategoriesV1",
        RouteValues = new
        {
          serviceResult.Brand.Id,
        },
        Request = request,
        Page = serviceResult.Page,
        PageSize = serviceResult.PageSize,
        NumberOfPages = serviceResult.TotalPages,
      });

      // A failed lookup discards the items already mapped and returns status 500 with the
      // pipeline's message.
      if (result.ResultCode != ResultCode.Success)
      {
        throw new HttpException(500, result.Message);
      }

      collectionModel.Uri = result.ResourceCollectionUri;
      // Pagination was already filled from serviceResult in the initializer, so only its two links
      // are set here.
      collectionModel.Pagination.PrevPageUri = result.PrevPageResourceCollectionUri;
      collectionModel.Pagination.NextPageUri = result.NextPageResourceCollectionUri;

      return collectionModel;
    }
  }
}
