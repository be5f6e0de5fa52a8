/*
 * Serves the saved payment profiles over an authorized REST route: list, add, read one, update and
 * remove. Each action passes the same three things to the base class's ExecuteAsync: the mapper
 * injected for that action, the matching service method wrapped as a typed Func, and the incoming
 * URI parameter or body model. The service's parameter and result types are named only in those
 * Func declarations, so swapping a service method means changing that Func's type arguments with
 * it.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Account.WebApi.V1
{
    /// <summary>
    /// No account identifier appears in any of these URLs, and [Authorize] rejects anonymous
    /// callers before any action runs.
    /// </summary>
    [RoutePrefix("api/v1/accounts/current/paymentprofiles")]
    [Authorize]
    public class AccountPaymentProfilesV1Controller : BaseApiController
    {
        private readonly IAccountPaymentProfileService paymentProfileService;
        private readonly IDeleteAccountPaymentProfileMapper deleteAccountPaymentProfileMapper;
        private readonly IGetAccountPaymentProfileCollectionMapper getAccountPaymentProfileCollectionMapper;
        private readonly IGetAccountPaymentProfileMapper getAccountPaymentProfileMapper;
        private readonly IPatchAccountPaymentProfileMapper patchAccountPaymentProfileMapper;
        private readonly IPostAccountPaymentProfileMapper postAccountPaymentProfileMapper;

        /// <summary>
        /// The cookie manager is used only to build the base controller. The service and the five
        /// mappers, one per action, are kept for the actions.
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

        [ResponseType(typeof(AccountPaymentProfileCollectionModel))]
        [Route("", Name = "AccountPaymentProfilesV1")]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] AccountPaymentProfileCollectionParameter parameter)
        {
            // The explicit Func fixes the service call's input and output types, here
            // GetAccountPaymentProfileCollectionParameter in and
            // GetAccountPaymentProfileCollectionResult out. The route name lets links to this list
            // be generated by name.
            return ExecuteAsync(
                getAccountPaymentProfileCollectionMapper,
                new Func<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>(paymentProfileService.GetAccountPaymentProfileCollection),
                parameter);
        }

        [ResponseType(typeof(AccountPaymentProfileModel))]
        [Route("")]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody] AccountPaymentProfileModel model)
        {
            return ExecuteAsync(postAccountPaymentProfileMapper, new Func<AddAccountPaymentProfileParameter, AddAccountPaymentProfileResult>(paymentProfileService.AddAccountPaymentProfile), model);
        }

        /// <summary>
        /// Through [FromUri], the {AccountPaymentProfileId} segment binds to a property of that
        /// name on the parameter object if it has one, alongside any query-string values.
        /// </summary>
        [ResponseType(typeof(AccountPaymentProfileModel))]
        [Route("{AccountPaymentProfileId}", Name = "AccountPaymentProfileV1")]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync([FromUri] AccountPaymentProfileParameter parameter)
        {
            return ExecuteAsync(getAccountPaymentProfileMapper, new Func<GetAccountPaymentProfileParameter, GetAccountPaymentProfileResult>(paymentProfileService.GetAccountPaymentProfile), parameter);
        }

        /// <summary>
        /// Only the body model is passed on, because the AccountPaymentProfileId route value is not
        /// bound to any parameter of this action. This differs from the GET and DELETE actions,
        /// which bind that value through [FromUri].
        /// </summary>
        [ResponseType(typeof(AccountPaymentProfileModel))]
        [Route("{AccountPaymentProfileId}")]
        [HttpPatch]
        public Task<IHttpActionResult> PatchAsync([FromBody] AccountPaymentProfileModel model)
        {
            return ExecuteAsync(patchAccountPaymentProfileMapper, new Func<UpdateAccountPaymentProfileParameter, UpdateAccountPaymentProfileResult>(paymentProfileService.UpdateAccountPaymentProfile), model);
        }

        [ResponseType(typeof(AccountPaymentProfileModel))]
        [Route("{AccountPaymentProfileId}")]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync([FromUri] AccountPaymentProfileParameter parameter)
        {
            return ExecuteAsync(deleteAccountPaymentProfileMapper, new Func<RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult>(paymentProfileService.RemoveAccountPaymentProfile), parameter);
        }
    }
}
