/*
 * Holds string constants for OpenID Connect authorize requests: the query parameter names, the
 * response type, the openid scope, the acr prefix and the admin client settings.
 */
namespace Jalnotec.Core.Security
{
    public static class TalroRiaConstants
    {
        public static class AuthorizeRequest
        {
            public const string Scope = "scope";
            public const string ResponseType = "response_type";
            public const string ClientId = "client_id";
            public const string RedirectUri = "redirect_uri";
            public const string Nonce = "nonce";
            public const string AcrValues = "acr_values";
        }

        public static class KnownAcrValues
        {
            /// <summary>
            /// Prefix inside acr_values that marks a home realm hint. The identity provider name
            /// follows the colon.
            /// </summary>
            public const string HomeRealm = "idp:";
        }

        public static class ResponseTypes
        {
            /// <summary>
            /// A space-separated pair that asks for both an id token and an access token in one
            /// authorize response.
            /// </summary>
            public const string IdTokenToken = "id_token token";
        }

        public static class SecurityOptions
        {
            /// <summary>
            /// These names identify the admin client, its API scope, its callback and the
            /// authentication type. Changing a value here means the matching configuration must
            /// change as well.
            /// </summary>
            public const string ExternalAdminClientId = "braretia_admin_ext";
            public const string AdminScope = "braretia_admin_api";
            public const string AdminExternalCallback = "adminexternalcallback";
            public const string TalroRiaAuthenticationType = "TalroRia";
        }
        
        public static class StandardScopes
        {
            public const string OpenId = "openid";
        }
    }
}
