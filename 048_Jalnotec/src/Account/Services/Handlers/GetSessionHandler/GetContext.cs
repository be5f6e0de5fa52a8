/*
 * Copies the language, currency, device type and persona of the current site context into the
 * session result and records whether the caller is signed in. GetUserInfo and GetCustomerInfo read
 * IsAuthenticated and RememberMe from here to decide whether to load user and customer data. This
 * handler's Order of 500 is below theirs.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Account.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetContext")]
    public sealed class GetContext : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        private IAuthenticationService authenticationService;

        public GetContext(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order => 500;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            result.GetLanguageResult = new GetLanguageResult
            {
                LanguageDto = SiteContext.Current.LanguageDto
            };

            result.GetCurrencyResult = new GetCurrencyResult
            {
                CurrencyDto = SiteContext.Current.CurrencyDto
            };

            result.DeviceType = SiteContext.Current.DeviceType;
            result.PersonaDto = SiteContext.Current.PersonaDto;
            // GetUserInfo may later reset this to false when the profile is missing or is not
            // allowed for the website.
            result.IsAuthenticated = this.authenticationService.IsAuthenticated();
            // RememberMe is true only when a remembered profile exists and the shopper is not
            // signed in, so later handlers prefer the signed-in session.
            result.RememberMe = !result.IsAuthenticated && SiteContext.Current.RememberedUserProfileDto != null;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
