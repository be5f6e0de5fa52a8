/*
 * Exposes an account's ship-to collection over HTTP at api/v1/accounts/{accountId}/shiptos, read
 * with GET and changed with PATCH. Each action pairs a mapper with a method of the ship-to service
 * and hands both, together with the bound request input, to the inherited Execute method. The
 * controller itself holds no logic beyond routing, binding and authorization attributes.
 */
namespace Jalnotec.Account.WebApi.V1
{
    using System;
    using System.Web.Http;
    using System.Web.Http.Description;

    using Jalnotec.Account.Services;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// Set on the class, so both the GET and PATCH actions carry this authorization attribute.
    /// </summary>
    [RememberUserAuthorize]
    [RoutePrefix("api/v1/accounts")]
    public class AccountShipTosV1Controller : BaseApiController
    {
        protected IAccountShipToService AccountShipToService { get; }

        protected IGetAccountShipToCollectionMapper GetUserShipToCollectionMapper { get; }

        protected IPatchAccountShipToCollectionMapper PatchUserShipToCollectionMapper { get; }

        /// <summary>
        /// Dependencies arrive through constructor injection and are kept in get-only properties,
        /// while the cookie manager goes to the base controller.
        /// </summary>
        public AccountShipTosV1Controller(
            ICookieManager cookieManager,
            IAccountShipToService userService,
            IGetAccountShipToCollectionMapper getUserShipToCollectionMapper,
            IPatchAccountShipToCollectionMapper patchUserShipToCollectionMapper)
            : base(cookieManager)
        {
            this.AccountShipToService = userService;
            this.GetUserShipToCollectionMapper = getUserShipToCollectionMapper;
            this.PatchUserShipToCollectionMapper = patchUserShipToCollectionMapper;
        }

        [HttpGet]
        [Route("{accountId}/shiptos")]
        [ResponseType(typeof(AccountShipToCollectionModel))]
        public IHttpActionResult Get([FromUri] AccountShipToCollectionParameter parameter)
        {
            // FromUri binds the parameter object from route values and the query string. The
            // service method is passed as a method group, so Execute, not this action, decides
            // when it is invoked.
            return this.Execute(this.GetUserShipToCollectionMapper, this.AccountShipToService.GetUserShipToCollection, parameter);
        }

        [HttpPatch]
        [Route("{accountId}/shiptos")]
        [ResponseType(typeof(AccountShipToCollectionModel))]
        public IHttpActionResult Patch([FromUri]Guid accountId, [FromBody]AccountShipToCollectionModel parameter)
        {
            // The body model is both the bound input and the declared response type. The PATCH
            // mapper and the service's update method travel together into Execute.
            return this.Execute(this.PatchUserShipToCollectionMapper, this.AccountShipToService.UpdateUserShipToCollection, parameter);
        }
    }
}
