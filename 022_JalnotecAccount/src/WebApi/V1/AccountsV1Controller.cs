/*
 * Serves account endpoints under api/v1/accounts, plus one settings route: reading settings,
 * listing and fetching accounts, creating and updating accounts, and importing and updating VMI
 * users. Every action awaits the inherited ExecuteAsync with a matching mapper, a method group
 * from the account service and the action's input, so routing, binding and authorization
 * attributes are the only logic here. Authorization is set per action rather than on the class, so
 * settings and account creation carry no authorization attribute in this class.
 */
namespace Jalnotec.Account.WebApi.V1
{
    using System;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    using Jalnotec.Account.Services;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;

    [RoutePrefix("api/v1/accounts")]
    public class AccountsV1Controller : BaseApiController
    {
        protected IAccountService AccountService { get; }

        protected IGetAccountSettingsMapper GetAccountSettingsMapper { get; }

        protected IGetAccountCollectionMapper GetAccountCollectionMapper { get; }

        protected IGetAccountMapper GetAccountMapper { get; }

        protected IPostAccountMapper PostAccountMapper { get; }

        protected IPostImportVmiUsersMapper PostImportVmiUsersMapper { get; }

        protected IPatchAccountMapper PatchAccountMapper { get; }

        protected IPatchVmiUserMapper PatchVmiUserMapper { get; }

        /// <summary>
        /// Each of the seven mappers serves exactly one action, and the account service is shared
        /// by all of them. The cookie manager is handed to the base controller.
        /// </summary>
        public AccountsV1Controller(
            ICookieManager cookieManager,
            IAccountService accountService,
            IGetAccountSettingsMapper getAccountSettingsMapper,
            IGetAccountCollectionMapper getAccountCollectionMapper,
            IGetAccountMapper getAccountMapper,
            IPostAccountMapper postAccountMapper,
            IPostImportVmiUsersMapper postImportVmiUsersMapper,
            IPatchAccountMapper patchAccountMapper,
            IPatchVmiUserMapper patchVmiUserMapper)
            : base(cookieManager)
        {
            this.AccountService = accountService;
            this.GetAccountSettingsMapper = getAccountSettingsMapper;
            this.GetAccountCollectionMapper = getAccountCollectionMapper;
            this.GetAccountMapper = getAccountMapper;
            this.PostAccountMapper = postAccountMapper;
            this.PostImportVmiUsersMapper = postImportVmiUsersMapper;
            this.PatchAccountMapper = patchAccountMapper;
            this.PatchVmiUserMapper = patchVmiUserMapper;
        }

        /// <summary>
        /// The leading tilde overrides the class route prefix, so this action answers at
        /// api/v1/settings/account instead of under accounts.
        /// </summary>
        [HttpGet]
        [Route("~/api/v1/settings/account")]
        [ResponseType(typeof(AccountSettingsModel))]
        public async Task<IHttpActionResult> GetSettingsAsync()
        {
            // Settings take no input, so an empty string fills the parameter slot of ExecuteAsync.
            return await this.ExecuteAsync(this.GetAccountSettingsMapper, this.AccountService.GetSettings, string.Empty);
        }

        /// <summary>
        /// The route name AccountsV1 lets URL generation refer to this collection route by name.
        /// </summary>
        [HttpGet]
        [RememberUserAuthorize]
        [Route("", Name = "AccountsV1")]
        [ResponseType(typeof(AccountCollectionModel))]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] AccountCollectionParameter parameter)
        {
            // The collection parameter is bound from the query string and passed unchanged to
            // GetAccountCollection.
            return await this.ExecuteAsync(this.GetAccountCollectionMapper, this.AccountService.GetAccountCollection, parameter);
        }

        /// <summary>
        /// Authorize requires an authenticated caller, and the route name AccountV1 lets other code
        /// build links to a single account.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("{accountid}", Name = "AccountV1")]
        [ResponseType(typeof(AccountModel))]
        public async Task<IHttpActionResult> GetAsync(string accountId)
        {
            // The accountId route value goes to GetAccount as a raw string, with no route
            // constraint checking its format.
            return await this.ExecuteAsync(this.GetAccountMapper, this.AccountService.GetAccount, accountId);
        }

        [HttpPost]
        [Route("")]
        [ResponseType(typeof(AccountModel))]
        public async Task<IHttpActionResult> PostAsync([FromBody] AccountModel model)
        {
            // Account creation passes the body model straight to AddAccount through the post
            // mapper.
            return await this.ExecuteAsync(this.PostAccountMapper, this.AccountService.AddAccount, model);
        }

        /// <summary>
        /// Only callers in the VMI_Admin role reach this import. The Authorize filter refuses
        /// everyone else before the action runs.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "VMI_Admin")]
        [Route("vmi/import")]
        [ResponseType(typeof(VmiUserImportCollectionModel))]
        public async Task<IHttpActionResult> PostVmiAsync([FromBody] VmiUserImportCollectionModel model)
        {
            return await this.ExecuteAsync(this.PostImportVmiUsersMapper, this.AccountService.ImportVmiUsers, model);
        }

        [HttpPatch]
        [Authorize]
        [Route("{accountid}")]
        [ResponseType(typeof(AccountModel))]
        public async Task<IHttpActionResult> PatchAsync(string accountId, [FromBody] AccountModel model)
        {
            // The body model is what reaches UpdateAccount through the patch mapper.
            return await this.ExecuteAsync(this.PatchAccountMapper, this.AccountService.UpdateAccount, model);
        }

        /// <summary>
        /// The guid constraint means only a GUID-shaped last segment matches this route. Any other
        /// value falls through to no match here.
        /// </summary>
        [HttpPatch]
        [Authorize(Roles = "VMI_Admin")]
        [Route("vmi/{vmiUserId:guid}")]
        [ResponseType(typeof(VmiUserModel))]
        public async Task<IHttpActionResult> PatchVmiAsync([FromBody] VmiUserModel model)
        {
            // The VMI user to change is taken from the body model passed to UpdateVmiUser.
            return await this.ExecuteAsync(this.PatchVmiUserMapper, this.AccountService.UpdateVmiUser, model);
        }
    }
}
