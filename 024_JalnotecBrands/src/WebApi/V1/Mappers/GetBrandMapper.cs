/*
 * Maps a single brand between the API models and the service layer. MapParameter seeds the brand
 * id, applies the object copy, and turns Expand tokens into requests for top sellers, HTML content
 * and custom properties. MapResult copies the service result into a BrandModel, adds its URI from
 * the BrandV1 route, and passes the featured and logo image paths through the URL helper's CDN
 * handling. GetBrandCollectionMapper calls MapResult once for each brand.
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

  public class GetBrandMapper : IGetBrandMapper
  {
    private readonly IObjectToObjectMapper objectToObjectMapper;
    private readonly IGetResourceUrisPipeline brandPipeline;
    /// <summary>
    /// Unlike the other two fields, this one is protected, so derived mappers can use the same URL
    /// helper.
    /// </summary>
    protected readonly IUrlHelper urlHelper;

    public GetBrandMapper(IObjectToObjectMapper objectToObjectMapper, IGetResourceUrisPipeline brandPipeline, IUrlHelper urlHelper)
    {
      this.objectToObjectMapper = objectToObjectMapper;
      this.brandPipeline = brandPipeline;
      this.urlHelper = urlHelper;
    }

    /// <summary>
    /// apiParameter is dereferenced without a check, so it must not be null.
    /// </summary>
    public virtual GetBrandParameter MapParameter(BrandParameter apiParameter, HttpRequestMessage request)
    {
      var parameter = new GetBrandParameter
      {
        BrandId = apiParameter.BrandId,
      };

      // The copy runs after the initializer and can overwrite BrandId.
      this.objectToObjectMapper.Map(apiParameter, parameter);

      if (!apiParameter.Expand.IsBlank())
      {
        // "topsellerproducts" is accepted here in addition to the two tokens the other mappers
        // read, and matching is exact after lowercasing.
        var expandValues = apiParameter.Expand.ToLower().Split(',');

        parameter.GetTopSellers = expandValues.Contains("topsellerproducts");
        parameter.GetHtmlContent = expandValues.Contains("htmlcontent");
        parameter.GetCustomProperties = expandValues.Contains("properties");
      }

      return parameter;
    }

    public virtual BrandModel MapResult(GetBrandResult serviceResult, HttpRequestMessage request)
    {
      // The flag on the shared mapper is set before every copy, so HTML content follows this
      // result's own request.
      this.objectToObjectMapper.PopulateHtmlContent = serviceResult.GetHtmlContent;

      var brandModel = this.objectToObjectMapper.Map<GetBrandResult, BrandModel>(serviceResult);

      // The brand's Id alone identifies the single-brand route.
      var result = this.brandPipeline.GetResourceUri(new GetResourceUriParameter
      {
        RouteName = "BrandV1",
        RouteValues = new
        {
          serviceResult.Id,
        },
        Request = request,
      });

      // Status 500 carries the pipeline's message.
      if (result.ResultCode != ResultCode.Success)
      {
        throw new HttpException(500, result.Message);
      }

      brandModel.Uri = result.ResourceUri;
      // Each of the three image paths is handled separately. A path is replaced only as the
      // helper's CDN setting decides.
      brandModel.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(brandModel.FeaturedImagePath);
      brandModel.LogoLargeImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(brandModel.LogoLargeImagePath);
      brandModel.LogoSmallImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(brandModel.LogoSmallImagePath);

      return brandModel;
    }
  }
}
