/*
 * Converts a sign-in POST into a new-session parameter, and the session result back into a
 * SessionModel. The get-session mapper handles the whole result side.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    public class PostSessionMapper : IPostSessionMapper
    {
        #region Dependencies

        protected readonly IGetSessionMapper GetSessionMapper;

        public PostSessionMapper(IGetSessionMapper getSessionMapper)
        {
            this.GetSessionMapper = getSessionMapper;
        }

        #endregion

        public virtual AddSessionParameter MapParameter(SessionModel apiParameter, HttpRequestMessage request)
        {
            // When token authentication is enabled in SecuritySettings, the user name comes from
            // the request through GetUsername and the body's UserName is ignored; otherwise the
            // body's UserName is used. The setting is read from the dependency locator on every
            // call.
            var requirement = DependencyLocator.Current.GetInstance<SecuritySettings>().EnableTokenAuthentication
                ? request.GetUsername()
                : apiParameter.UserName;

            // The password always comes from the body, in either mode.
            var serviceParameter = new AddSessionParameter(requirement, apiParameter.Password)
            {
                RememberMe = apiParameter.RememberMe,
                KeepMeSignedIn = apiParameter.KeepMeSignedIn
            };

            return serviceParameter;
        }

        public virtual SessionModel MapResult(AddSessionResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.GetSessionMapper.MapResult(serviceResult.GetSessionResult, request);

            return apiResult;
        }
    }
}
