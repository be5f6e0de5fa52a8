/*
 * Exposes the current account's payment profiles over HTTP as list, create, read, update and
 * delete actions under one route prefix, with no account identifier in the path. Each action is a
 * single expression that hands three things to the base controller's ExecuteAsync helper: a
 * matching mapper, a method of the payment profile service and the bound request value. The five
 * generic arguments on each call name, in order, the mapper interface, the request type, the
 * service parameter type, the service result type and the response model. The only state is the
 * service and the five mappers, all set once in the constructor.
 */
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Account.WebApi.V1
{
    /// <summary>
    /// [Authorize] on the class covers every action below, so none of them can be reached without
    /// an authenticated user.
    /// </summary>
    [Authorize]
    [Route("api/v1/accounts/current/paymentprofiles")]
    public class AccountPaymentProfilesV1Controller : BaseApiController
    {
        /// <summary>
        /// Single service whose collection, get, add, update and remove methods back the five
        /// actions, each paired with exactly one of the mapper fields below.
        /// </summary>
        private readonly IAccountPaymentProfileService paymentProfileService;
        private readonly IGetAccountPaymentProfileCollectionMapper getAccountPaymentProfileCollectionMapper;
        private readonly IGetAccountPaymentProfileMapper getAccountPaymentProfileMapper;
        private readonly IPostAccountPaymentProfileMapper postAccountPaymentProfileMapper;
        private readonly IPatchAccountPaymentProfileMapper patchAccountPaymentProfileMapper;
        private readonly IDeleteAccountPaymentProfileMapper deleteAccountPaymentProfileMapper;

        /// <summary>
        /// Every dependency comes through the constructor, and the cookie manager is not kept here
        /// but passed straight to the base controller.
        /// </summary>
        public AccountPaymentProfilesV1Controller(
            ICookieManager cookieManager,
            IAccountPaymentProfileService paymentProfileService,
            IGetAccountPaymentProfileCollectionMapper getAccountPaymentProfileCollectionMapper,
            IGetAccountPaymentProfileMapper getAccountPaymentProfileMapper,
            IPostAccountPaymentProfileMapper postAccountPaymentProfileMapper,
            IPatchAccountPaymentProfileMapper patchAccountPaymentProfileMapper,
            IDeleteAccountPaymentProfileMapper deleteAccountPaymentProfileMapper)
            : base(cookieManager)
        {
            this.paymentProfileService = paymentProfileService;
            this.getAccountPaymentProfileCollectionMapper = getAccountPaymentProfileCollectionMapper;
            this.getAccountPaymentProfileMapper = getAccountPaymentProfileMapper;
            this.postAccountPaymentProfileMapper = postAccountPaymentProfileMapper;
            this.patchAccountPaymentProfileMapper = patchAccountPaymentProfileMapper;
            this.deleteAccountPaymentProfileMapper = deleteAccountPaymentProfileMapper;
        }

        /// <summary>
        /// The route name "AccountPaymentProfilesV1" lets URL generation target this collection
        /// endpoint by name.
        /// </summary>
        [HttpGet]
        [Route("", Name = "AccountPaymentProfilesV1")]
        [ResponseType(typeof(AccountPaymentProfileCollectionModel))]
        public Task<IActionResult> GetCollectionAsync([FromUri] AccountPaymentProfileCollectionParameter parameter) =>
            this.ExecuteAsync<IGetAccountPaymentProfileCollectionMapper, AccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult, AccountPaymentProfileCollectionModel>(
                getAccountPaymentProfileCollectionMapper, paymentProfileService.GetAccountPaymentProfileCollection, parameter);

        /// <summary>
        /// The new profile is read from the request body, and the same model type is declared as
        /// the response, so a create answers with a profile model.
        /// </summary>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(AccountPaymentProfileModel))]
        public Task<IActionResult> PostAsync([FromBody] AccountPaymentProfileModel model) =>
            this.ExecuteAsync<IPostAccountPaymentProfileMapper, AccountPaymentProfileModel, AddAccountPaymentProfileParameter, AddAccountPaymentProfileResult, AccountPaymentProfileModel>(
                postAccountPaymentProfileMapper, paymentProfileService.AddAccountPaymentProfile, model);

        /// <summary>
        /// The profile id comes from the {AccountPaymentProfileId} segment and is bound by name
        /// into the parameter object; the route name "AccountPaymentProfileV1" allows links to a
        /// single profile.
        /// </summary>
        [HttpGet]
        [Route("{AccountPaymentProfileId}", Name = "AccountPaymentProfileV1")]
        [ResponseType(typeof(AccountPaymentProfileModel))]
        public Task<IActionResult> GetAsync([FromUri] AccountPaymentProfileParameter parameter) =>
            this.ExecuteAsync<IGetAccountPaymentProfileMapper, AccountPaymentProfileParameter, GetAccountPaymentProfileParameter, GetAccountPaymentProfileResult, AccountPaymentProfileModel>(
                getAccountPaymentProfileMapper, paymentProfileService.GetAccountPaymentProfile, parameter);

        /// <summary>
        /// Shares the single-profile URL with the read and delete actions, so only the HTTP verb
        /// selects this one; the model comes from the body and goes through the patch mapper to
        /// UpdateAccountPaymentProfile.
        /// </summary>
        [HttpPatch]
        [Route("{AccountPaymentProfileId}")]
        [ResponseType(typeof(AccountPaymentProfileModel))]
        public Task<IActionResult> PatchAsync([FromBody] AccountPaymentProfileModel model) =>
            this.ExecuteAsync<IPatchAccountPaymentProfileMapper, AccountPaymentProfileModel, UpdateAccountPaymentProfileParameter, UpdateAccountPaymentProfileResult, AccountPaymentProfileModel>(
                patchAccountPaymentProfileMapper, paymentProfileService.UpdateAccountPaymentProfile, model);

        /// <summary>
        /// Binds the id from the path like GetAsync, but uses its own mapper and
        /// RemoveAccountPaymentProfile, and still declares a profile model as the response type.
        /// </summary>
        [HttpDelete]
        [Route("{AccountPaymentProfileId}")]
        [ResponseType(typeof(AccountPaymentProfileModel))]
        public Task<IActionResult> DeleteAsync([FromUri] AccountPaymentProfileParameter parameter) =>
            this.ExecuteAsync<IDeleteAccountPaymentProfileMapper, AccountPaymentProfileParameter, RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult, AccountPaymentProfileModel>(
                deleteAccountPaymentProfileMapper, paymentProfileService.RemoveAccountPaymentProfile, parameter);
    }
}
