using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Brands.WebApi.V1
{
    /// <summary>
    /// Route names on the actions below are what resource-link pipelines look up, so renaming
    /// "BrandAlphabetV1" breaks the link built in GetBrandAlphabetMapper.
    /// </summary>
    [RoutePrefix("api/v1/brandalphabet")]
    public class BrandAlphabetV1Controller : BaseApiController
    {
        #region Constructors

        private readonly IBrandService brandService;
        private readonly IGetBrandAlphabetMapper getBrandAlphabetMapper;

        public BrandAlphabetV1Controller(
            ICookieManager cookieManager,
            IBrandService brandService,
            IGetBrandAlphabetMapper getBrandAlphabetMapper)
                : base(cookieManager)
        {
            this.brandService = brandService;
            this.getBrandAlphabetMapper = getBrandAlphabetMapper;
        }

        #endregion

        #region Route Actions

        /// <summary>
        /// Returns the brand alphabet.
        /// </summary>
        /// <param name="parameter">
        /// A <see cref="BrandAlphabetParameter"/> object containing all of the information needed to get a
        /// <see cref="BrandAlphabetModel"/>.
        /// </param>
        /// <returns>
        /// If successful will return a <see cref="BrandAlphabetModel"/> object.
        /// </returns>
        [HttpGet, Route("", Name = "BrandAlphabetV1")]
        [ResponseType(typeof(BrandAlphabetModel))]
        public async Task<IHttpActionResult> GetAsync([FromUri] BrandAlphabetParameter parameter)
        {
            // The mapper turns the API parameter into the service parameter, the service runs, and
            // the mapper shapes the result with its self link.
            return await ExecuteAsync(getBrandAlphabetMapper, brandService.GetBrandAlphabet, parameter);
        }

        #endregion
    }
}
