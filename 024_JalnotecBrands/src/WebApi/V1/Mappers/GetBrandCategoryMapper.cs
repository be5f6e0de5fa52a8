/*
 * Maps a single brand category between the API models and the service layer. MapParameter seeds
 * the brand and category ids, always requests subcategories, and then applies the object copy and
 * the Expand flags. MapResult copies the service result into a BrandCategoryModel, adds the URI
 * built from the BrandCategoryV1 route, and passes the featured image path through the URL
 * helper's CDN handling. The collection mapper calls MapResult once for each item.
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
  using Jalnotec.Core.WebApi.Interfaces;

  public class GetBrandCategoryMapper : IGetBrandCategoryMapper
  {
    private readonly IObjectToObjectMapper objectToObjectMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;
    private readonly IUrlHelper urlHelper;

    public GetBrandCategoryMapper(IObjectToObjectMapper objectToObjectMapper, IGetResourceUrisPipeline brandPipeline, IUrlHelper urlHelper)
    {
      this.objectToObjectMapper = objectToObjectMapper;
      this.brandPipeline = brandPipeline;
      this.urlHelper = urlHelper;
    }

    /// <summary>
    /// apiParameter is dereferenced without a check, so it must not be null.
    /// </summary>
    public virtual GetBrandCategoryParameter MapParameter(BrandCategoryParameter apiParameter, HttpRequestMessage request)
    {
      var parameter = new GetBrandCategoryParameter
      {
        BrandId = apiParameter.BrandId,
        CategoryId = apiParameter.CategoryId,
        GetSubCategories = true,
      };

      // The copy runs after the initializer, so it can overwrite the seeded ids and
      // GetSubCategories.
      this.objectToObjectMapper.Map(apiParameter, parameter);

      if (!apiParameter.Expand.IsBlank())
      {
        // Matching is exact per token after lowercasing, so a space after a comma stops that token
        // from matching.
        var expandValues = apiParameter.Expand.ToLower().Split(',');

        parameter.GetHtmlContent = expandValues.Contains("htmlcontent");
        parameter.GetCustomProperties = expandValues.Contains("properties");
      }

      return parameter;
    }

    public virtual BrandCategoryModel MapResult(GetBrandCategoryResult serviceResult, HttpRequestMessage request)
    {
      // The flag is set on the injected mapper before every Map call, so each copy includes HTML
      // content only if this result was fetched with it.
      this.objectToObjectMapper.PopulateHtmlContent = serviceResult.GetHtmlContent;

      var brandCategoryModel = this.objectToObjectMapper.Map<GetBrandCategoryResult, BrandCategoryModel>(serviceResult);

      // The brand id and category id of the result identify the single-category route.
      var result = this.brandPipeline.GetResourceUri(new GetResourceUriParameter
      {
        RouteName = "BrandCategoryV1",
        RouteValues = new
        {
          serviceResult.BrandId,
          serviceResult.CategoryId,
        },
        Request = request,
      });

      // Status 500 carries the pipeline's message to the caller.
      if (result.ResultCode != ResultCode.Success)
      {
        throw new HttpException(500, result.Message);
      }

      brandCategoryModel.Uri = result.ResourceUri;
      // The path from the copy is replaced with a CDN link when the helper's CDN setting allows
      // it.
      brandCategoryModel.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(brandCategoryModel.FeaturedImagePath);

      return brandCategoryModel;
    }
  }
}
