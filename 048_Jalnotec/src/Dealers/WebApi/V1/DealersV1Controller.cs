/*
 * Exposes dealer lookups as HTTP GET endpoints under api/v1/dealers. Each action passes three
 * things to the base controller's ExecuteAsync: a mapper, a dealer service method wrapped as a
 * typed delegate, and the request input. The constructor keeps the service and both mappers for
 * the actions to use, and hands the cookie manager to the base class.
 */
using System;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Dealers.Services;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.Services.Results;
using Jalnotec.Dealers.WebApi.V1.ApiModels;
using Jalnotec.Dealers.WebApi.V1.Mappers.Interfaces;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace Jalnotec.Dealers.WebApi.V1
{
    [RoutePrefix("api/v1/dealers")]
    public class DealersV1Controller : BaseApiController
    {
        private IDealerService dealerService;
        private IGetDealerCollectionMapper getDealerCollectionMapper;
        private IGetDealerMapper getDealerMapper;

        #region Constructors
        public DealersV1Controller(
            ICookieManager cookieManager,
            IDealerService dealerService,
            IGetDealerCollectionMapper getDealerCollectionMapper,
            IGetDealerMapper getDealerMapper) : base(cookieManager)
        {
            this.dealerService = dealerService;
            this.getDealerCollectionMapper = getDealerCollectionMapper;
            this.getDealerMapper = getDealerMapper;
        }
        #endregion
        #region Public Methods

        [Route("", Name = "DealersV1")]
        [ResponseType(typeof(DealerCollectionModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] DealerCollectionParameter parameter)
        {
            // Wrapping the method group in an explicit Func fixes the parameter and result types
            // that the generic ExecuteAsync call works with. The query-string values are bound
            // into the parameter by FromUri.
            return await this.ExecuteAsync(this.getDealerCollectionMapper, new Func<GetDealerCollectionParameter, GetDealerCollectionResult>(this.dealerService.GetDealerCollection), parameter);
        }

        [Route("{dealerId}", Name = "DealerV1")]
        [ResponseType(typeof(DealerModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetAsync(string dealerId)
        {
            // The dealerId route segment is passed as a raw string, and the mapper turns it into
            // the service parameter.
            return await this.ExecuteAsync(this.getDealerMapper, new Func<GetDealerParameter, GetDealerResult>(this.dealerService.GetDealer), dealerId);
        }
        #endregion
    }
}
