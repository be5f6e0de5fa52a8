/*
 * Exposes account endpoints under api/v1/accounts, plus absolute routes for an authentication
 * check and the account settings. Every action except the authentication check passes a request
 * value, its own mapper and one IAccountService method to the inherited ExecuteAsync.
 * ExecuteAsync's five type arguments name the mapper, the incoming value, the service parameter,
 * the service result and the response model. The controller keeps no per-request state, and the
 * injected service and mappers are read-only after construction. Access is set per action through
 * Authorize, role-restricted Authorize and RememberUserAuthorize attributes.
 */
using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Account.WebApi.V1
{
  using System.Threading.Tasks;
  using System.Web.Http;
  using System.Web.Http.Description;

  using Jalnotec.Account.Services.Parameters;
  using Jalnotec.Account.Services.Results;
  using Jalnotec.Account.WebApi.V1.ApiModels;
  using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
  using Jalnotec.Core.Attributes;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.WebApi;

  using Microsoft.AspNetCore.Authorization;
  using Microsoft.AspNetCore.Mvc;

  [Route("api/v1/accounts")]
  public class AccountsV1Controller : BaseApiController
  {
    /// <summary>
    /// Each mapper below is used by exactly one action, so a new endpoint needs its own mapper
    /// field and constructor parameter.
    /// </summary>
    private readonly IAccountService accountService;
    private readonly IGetAccountSettingsMapper getAccountSettingsMapper;
    private readonly IGetAccountCollectionMapper getAccountCollectionMapper;
    private readonly IGetAccountMapper getAccountMapper;
    private readonly IPostAccountMapper postAccountMapper;
    private readonly IPostImportVmiUsersMapper postImportVmiUsersMapper;
    private readonly IPatchAccountMapper patchAccountMapper;
    private readonly IPatchVmiUserMapper patchVmiUserMapper;

    /// <summary>
    /// The cookie manager is only forwarded to BaseApiController, and every other dependency is
    /// stored in a field.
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
      this.accountService = accountService;
      this.getAccountSettingsMapper = getAccountSettingsMapper;
      this.getAccountCollectionMapper = getAccountCollectionMapper;
      this.getAccountMapper = getAccountMapper;
      this.postAccountMapper = postAccountMapper;
      this.postImportVmiUsersMapper = postImportVmiUsersMapper;
      this.patchAccountMapper = patchAccountMapper;
      this.patchVmiUserMapper = patchVmiUserMapper;
    }

    /// <summary>
    /// Determines whether or not the current user is authenticated.
    /// </summary>
    [HttpGet, Route("/account/isauthenticated")]
    public IActionResult IsAuthenticated()
    {
      // The leading slash makes this route absolute, so it is not prefixed with api/v1/accounts.
      // Null-conditional access gives false instead of throwing when there is no user or identity.
      return Json(new { isAuthenticated = User?.Identity?.IsAuthenticated ?? false });
    }

    /// <summary>
    /// Gets the account settings.
    /// </summary>
    [HttpGet, Route("~/api/v1/settings/account")]
    [ResponseType(typeof(AccountSettingsModel))]
    public Task<IActionResult> GetSettingsAsync()
    {
      // The ~/ route escapes the controller prefix. This action takes no request input, so
      // string.Empty fills the string input slot.
      return this.ExecuteAsync<IGetAccountSettingsMapper, string, GetSettingsParameter, GetAccountSettingsResult, AccountSettingsModel>(
        this.getAccountSettingsMapper, this.accountService.GetSettings, string.Empty);
    }

    /// <summary>
    /// Gets an account collection.
    /// </summary>
    [HttpGet, Route("", Name = "AccountsV1")]
    [RememberUserAuthorize]
    [ResponseType(typeof(AccountCollectionModel))]
    public Task<IActionResult> GetCollectionAsync([FromUri] AccountCollectionParameter parameter)
    {
      // Query-string values bind into AccountCollectionParameter, and the route name AccountsV1
      // lets URLs for it be generated by name.
      return this.ExecuteAsync<IGetAccountCollectionMapper, AccountCollectionParameter, GetAccountCollectionParameter, GetAccountCollectionResult, AccountCollectionModel>(
        this.getAccountCollectionMapper, this.accountService.GetAccountCollection, parameter);
    }

    /// <summary>
    /// Gets an account.
    /// </summary>
    [HttpGet, Authorize, Route(@"{accountid}", Name = "AccountV1")]
    [ResponseType(typeof(AccountModel))]
    public Task<IActionResult> GetAsync(string accountId)
    {
      // The accountid route segment binds to accountId by name, case-insensitively, and that
      // string is the value handed to ExecuteAsync.
      return this.ExecuteAsync<IGetAccountMapper, string, GetAccountParameter, GetAccountResult, AccountModel>(
        this.getAccountMapper, this.accountService.GetAccount, accountId);
    }

    /// <summary>
    /// Creates an account.
    /// </summary>
    [HttpPost, Route("")]
    [ResponseType(typeof(AccountModel))]
    public Task<IActionResult> PostAsync([FromBody] AccountModel model)
    {
      // This action carries no authorization attribute of its own. The same AccountModel type
      // serves as both the request body and the response.
      return this.ExecuteAsync<IPostAccountMapper, AccountModel, AddAccountParameter, AddAccountResult, AccountModel>(
        this.postAccountMapper, this.accountService.AddAccount, model);
    }

    /// <summary>
    /// Imports VMI users.
    /// </summary>
    [HttpPost, Route("vmi/import")]
    [Authorize(Roles = "VMI_Admin")]
    [ResponseType(typeof(VmiUserImportCollectionModel))]
    public Task<IActionResult> PostVmiAsync([FromBody] VmiUserImportCollectionModel model)
    {
      // Only callers in the VMI_Admin role are admitted. VmiUserImportCollectionModel is both the
      // request body and the response type.
      return this.ExecuteAsync<IPostImportVmiUsersMapper, VmiUserImportCollectionModel, ImportVmiUsersParameter, ImportVmiUsersResult, VmiUserImportCollectionModel>(
        this.postImportVmiUsersMapper, this.accountService.ImportVmiUsers, model);
    }

    /// <summary>
    /// Updates an account.
    /// </summary>
    [HttpPatch, Authorize, Route(@"{accountid}")]
    [ResponseType(typeof(AccountModel))]
    public Task<IActionResult> PatchAsync(string accountId, [FromBody] AccountModel model)
    {
      // This action requires an authenticated user, and the body model goes through the patch
      // mapper to UpdateAccount.
      return this.ExecuteAsync<IPatchAccountMapper, AccountModel, UpdateAccountParameter, UpdateAccountResult, AccountModel>(
        this.patchAccountMapper, this.accountService.UpdateAccount, model);
    }

    /// <summary>
    /// Updates a VMI user.
    /// </summary>
    [HttpPatch, Authorize(Roles = "VMI_Admin"), Route(@"vmi/{vmiUserId:guid}")]
    [ResponseType(typeof(VmiUserModel))]
    public Task<IActionResult> PatchVmiAsync([FromBody] VmiUserModel model)
    {
      // The :guid constraint makes this route match only when the segment parses as a GUID. Role
      // checks allow only VMI_Admin callers.
      return this.ExecuteAsync<IPatchVmiUserMapper, VmiUserModel, UpdateVmiUserParameter, UpdateVmiUserResult, VmiUserModel>(
        this.patchVmiUserMapper, this.accountService.UpdateVmiUser, model);
    }
  }
}
