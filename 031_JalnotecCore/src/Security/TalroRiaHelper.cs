using System;
using System.Linq;
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Core.Security
{
    /// <summary>
    /// The console's sign-in through the TalroRia identity service: enabled when the injected
    /// authentication options contribute its authentication type, and then reached through the token
    /// server's authorize request for the console's external client, naming TalroRia as the provider.
    /// </summary>
    public static class TalroRiaHelper
    {
        public static bool Enabled => DependencyLocator.Current.GetInstance<IInjectAuthenticationOptions>().AuthenticationTypes.Contains(TalroRiaConstants.SecurityOptions.TalroRiaAuthenticationType);

        public static string GetTalroRiaUrl(string siteUrl, string returnUrl)
        {
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(TalroRiaConstants.AuthorizeRequest.ClientId, TalroRiaConstants.SecurityOptions.ExternalAdminClientId);
            query.Add(TalroRiaConstants.AuthorizeRequest.Scope, TalroRiaConstants.SecurityOptions.AdminScope + " " + TalroRiaConstants.StandardScopes.OpenId);
            query.Add(TalroRiaConstants.AuthorizeRequest.RedirectUri, siteUrl + "/identity/" + TalroRiaConstants.SecurityOptions.AdminExternalCallback);
            query.Add(TalroRiaConstants.AuthorizeRequest.ResponseType, TalroRiaConstants.ResponseTypes.IdTokenToken);
            query.Add(TalroRiaConstants.AuthorizeRequest.AcrValues, TalroRiaConstants.KnownAcrValues.HomeRealm + TalroRiaConstants.SecurityOptions.TalroRiaAuthenticationType + (returnUrl.IsNotBlank() ? " returnurl:" + returnUrl : string.Empty));
            query.Add(TalroRiaConstants.AuthorizeRequest.Nonce, Guid.NewGuid().ToString());
            return new UriBuilder(siteUrl + "/identity/connect/authorize") { Query = query.ToString() }.ToString();
        }
    }
}
