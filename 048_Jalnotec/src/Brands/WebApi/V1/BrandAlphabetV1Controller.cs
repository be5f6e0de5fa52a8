/*
 * Serves GET api/v1/brandalphabet by passing the bound query parameter, a mapper and the brand
 * service's GetBrandAlphabet method to ExecuteAsync, inherited from BaseApiController, which
 * produces the action result. The controller keeps no state beyond the injected service and
 * mapper.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Microsoft.AspNetCore.Mvc;
using HttpGetAttribute = Microsoft.AspNetCore.Mvc.HttpGetAttribute;
using RouteAttribute = Microsoft.AspNetCore.Mvc.RouteAttribute;

namespace Jalnotec.Brands.WebApi.V1
{
    [Route("api/v1/brandalphabet")]
    public class BrandAlphabetV1Controller : BaseApiController
    {
        private readonly IBrandService brandService;
        private readonly IGetBrandAlphabetMapper getBrandAlphabetMapper;

        public BrandAlphabetV1Controller(ICookieManager cookieManager, IBrandService brandService, IGetBrandAlphabetMapper getBrandAlphabetMapper)
            : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandAlphabetMapper = getBrandAlphabetMapper;
        }
        /// <summary>Get the alphabetized list of Brands</summary>
        [HttpGet]
        [Route("", Name = "BrandAlphabetV1")]
        [ResponseType(typeof(BrandAlphabetModel))]
        public Task<IActionResult> GetAsync([FromUri] BrandAlphabetParameter parameter)
        {
            // The generic arguments link the mapper, the query parameter, the service's parameter
            // and result types, and the response model.
            return this.ExecuteAsync<IGetBrandAlphabetMapper, BrandAlphabetParameter, GetBrandAlphabetParameter, GetBrandAlphabetResult, BrandAlphabetModel>(this.getBrandAlphabetMapper, this.brandService.GetBrandAlphabet, parameter);
        }
    }
}
