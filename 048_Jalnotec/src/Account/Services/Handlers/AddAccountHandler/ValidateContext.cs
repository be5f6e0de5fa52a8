/*
 * Checks that the request may create an account at all. Non-guest sign-ups must pass reCAPTCHA for
 * the "CreateAccount" action, and the role lists must load. In administration mode, the signed-in
 * user must also hold one of the roles allowed to add users. Any failed check returns an error
 * result before later handlers run.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.ReCaptcha;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly IReCaptchaService reCaptchaService;

        public ValidateContext(Lazy<IAccountPipeline> accountPipeline, IReCaptchaService reCaptchaService)
        {
            this.accountPipeline = accountPipeline;
            this.reCaptchaService = reCaptchaService;
        }

        public override int Order => 600;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // Guests skip the reCAPTCHA check; it applies to both self-registration and
            // administration whenever IsGuest is false.
            if (!parameter.IsGuest && !this.reCaptchaService.ValidateRequest("CreateAccount"))
            {
                return this.CreateErrorServiceResult(result, SubCode.RequiredField, MessageProvider.Current.ReCaptcha_RequiredErrorMessage);
            }

            // GetRoles runs for every request reaching this point, unlike ValidateApprover, which
            // fetches roles only for administrators.
            GetRolesResult getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            if (result.IsUserAdministration)
            {
                // The forbidden case shares SubCode.RequiredField with the reCAPTCHA failure; only
                // the message differs.
                if (!getRolesResult.RolesThatCanAddUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
                {
                    return this.CreateErrorServiceResult(result, SubCode.RequiredField, MessageProvider.Current.Forbidden);
                }
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
