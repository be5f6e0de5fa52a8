/*
 * Serves an account's ship-to entries as one collection that can be read or updated, with the
 * account id as a route segment. Both actions forward a mapper, an account ship-to service method
 * and the bound input to the base controller's synchronous Execute helper. On each call the five
 * type arguments name the mapper, request type, service parameter, service result and response
 * model, in that order.
 */
using System;
using System.Security.Claims;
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
using Jalnotec.Core.WebApi.Interfaces;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Account.WebApi.V1
{
    /// <summary>
    /// RememberUserAuthorize sits on the class, so it guards both actions.
    /// </summary>
    [RememberUserAuthorize]
    [Route("api/v1/accounts")]
    public class AccountShipTosV1Controller : BaseApiController
    {
        /// <summary>
        /// One service backs both actions: GetUserShipToCollection for reads and
        /// UpdateUserShipToCollection for writes.
        /// </summary>
        private readonly IAccountShipToService userService;
        private readonly IGetAccountShipToCollectionMapper getUserShipToCollectionMapper;
        private readonly IPatchAccountShipToCollectionMapper patchUserShipToCollectionMapper;

        public AccountShipTosV1Controller(
            ICookieManager cookieManager,
            IAccountShipToService userService,
            IGetAccountShipToCollectionMapper getUserShipToCollectionMapper,
            IPatchAccountShipToCollectionMapper patchUserShipToCollectionMapper)
            : base(cookieManager)
        {
            this.userService = userService;
            this.getUserShipToCollectionMapper = getUserShipToCollectionMapper;
            this.patchUserShipToCollectionMapper = patchUserShipToCollectionMapper;
        }

        /// <summary>
        /// The {accountId} segment binds by name into AccountShipToCollectionParameter, together
        /// with any query-string values.
        /// </summary>
        [HttpGet]
        [Route("{accountId}/shiptos")]
        [ResponseType(typeof(AccountShipToCollectionModel))]
        public IActionResult Get([FromUri] AccountShipToCollectionParameter parameter) =>
            this.Execute<IGetAccountShipToCollectionMapper, AccountShipToCollectionParameter, GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult, AccountShipToCollectionModel>(
                this.getUserShipToCollectionMapper, this.userService.GetUserShipToCollection, parameter);

        /// <summary>
        /// Uses the same URL as Get, so only the PATCH verb selects this action; the collection to
        /// store comes from the body and the response uses the same model type.
        /// </summary>
        [HttpPatch]
        [Route("{accountId}/shiptos")]
        [ResponseType(typeof(AccountShipToCollectionModel))]
        public IActionResult Patch([FromUri] Guid accountId, [FromBody] AccountShipToCollectionModel parameter) =>
            this.Execute<IPatchAccountShipToCollectionMapper, AccountShipToCollectionModel, UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult, AccountShipToCollectionModel>(
                patchUserShipToCollectionMapper, userService.UpdateUserShipToCollection, parameter);
    }
}
