/*
 * Shared constants for the identity server's client IDs, scopes, callbacks and secrets, plus two
 * process-wide values, IssuerUri and RequireSsl, that can each be assigned only once.
 */
namespace Jalnotec.IdentityServer.Options
{
    public static class SecurityOptions
    {
        public const string ClientId = "braretia";
        public const string ClientSecret = "CLIENT_SECRET_PLACEHOLDER";

        public const string MobileId = "mobile";

        public const string SpireClientId = "spire";
        public const string DefaultSpireClientSecret = "SPIRE_CLIENT_SECRET_PLACEHOLDER";

        public const string ExternalClientId = "ext";
        public const string ExternalCallback = "externalcallback";
        public const string Scope = "iscapi";

        public const string AdminClientId = "braretia_admin";
        public const string ExternalAdminClientId = "braretia_admin_ext";
        public const string AdminExternalCallback = "adminexternalcallback";
        public const string AdminScope = "braretia_admin_api";
        public const string AdminClientSecret = "<admin-client-secret>";
        public const string TalroRiaAuthenticationType = "TalroRia";

        /// <summary>
        /// Tracks whether IssuerUri was assigned, because a null issuerUri cannot tell "never set"
        /// apart from "set to null".
        /// </summary>
        private static bool issuerUriWasSet;
        private static string issuerUri;

        public static string IssuerUri
        {
            get
            {
                return issuerUri;
            }

            set
            {
                // A second assignment throws even if it repeats the same value, so startup must
                // set the issuer in one place; reads before that return null.
                if (issuerUriWasSet)
                {
                    throw new System.InvalidOperationException("IssuerUri may only be set once.");
                }

                issuerUriWasSet = true;
                issuerUri = value;
            }
        }

        /// <summary>
        /// Same write-once pattern as IssuerUri; until it is assigned, RequireSsl reads false.
        /// </summary>
        private static bool requireSslWasSet;
        private static bool requireSsl;

        public static bool RequireSsl
        {
            get
            {
                return requireSsl;
            }

            set
            {
                // Assigning false also counts as set, so a later attempt to switch SSL on throws.
                if (requireSslWasSet)
                {
                    throw new System.InvalidOperationException("RequireSsl may only be set once.");
                }

                requireSslWasSet = true;
                requireSsl = value;
            }
        }

        public const string Schema = "identity";
    }
}
