/*
 * Converts a session PATCH between the API session model and the service layer. MapParameter
 * copies the body onto an update parameter, fills a missing user name by looking it up from
 * UserProfileId through the authentication service, and sets IsDefaultCustomer from the bill-to's
 * IsDefault flag. MapResult reuses the get-session mapper for the session itself, then adds two
 * fields that only an update returns: whether a restricted product was removed from the cart, and
 * the cart-reminder unsubscribe email.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;

    public class PatchSessionMapper : IPatchSessionMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IGetSessionMapper GetSessionMapper;
        protected readonly IAuthenticationService AuthenticationService;

        public PatchSessionMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetSessionMapper getSessionMapper,
            IAuthenticationService authenticationService)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.GetSessionMapper = getSessionMapper;
            this.AuthenticationService = authenticationService;
        }
        #endregion

        public virtual UpdateSessionParameter MapParameter(SessionModel apiParameter, HttpRequestMessage httpRequestMessage)
        {
            var serviceParameter = new UpdateSessionParameter();
            // The call's result is discarded, so the copied values reach the caller only through
            // serviceParameter itself.
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);

            if (apiParameter != null)
            {
                // A profile id with a null or empty UserName triggers the lookup; a UserName that
                // is supplied is kept.
                if (apiParameter.UserProfileId.HasValue && string.IsNullOrEmpty(apiParameter.UserName))
                {
                    serviceParameter.UserName = this.AuthenticationService.GetIdentityUserNameById(apiParameter.UserProfileId.Value);
                }
            }

            // A null body, a missing BillTo or a null IsDefault each give false.
            serviceParameter.IsDefaultCustomer = apiParameter?.BillTo?.IsDefault == true;

            return serviceParameter;
        }

        public virtual SessionModel MapResult(UpdateSessionResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.GetSessionMapper.MapResult(serviceResult.GetSessionResult, request);
            apiResult.IsRestrictedProductRemovedFromCart = serviceResult.IsRestrictedProductRemovedFromCart;
            apiResult.CartReminderUnsubscribeEmail = serviceResult.CartReminderUnsubscribeEmail;

            return apiResult;
        }
    }
}
