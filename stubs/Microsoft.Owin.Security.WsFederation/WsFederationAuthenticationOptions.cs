// Stand-in for Katana's WS-Federation middleware (assembly Microsoft.Owin.Security.WsFederation, whose
// package needs the unserved Owin): only the options that the external sign-in's provider list reads.
// No WS-Federation middleware stands here, so no such options are made.
namespace Microsoft.Owin.Security.WsFederation
{
    public class WsFederationAuthenticationOptions
    {
        public string AuthenticationType { get; set; } = "Federation";

        public string Caption { get; set; }

        /// <summary>The address the provider answers to.</summary>
        public string Wreply { get; set; }
    }
}
