// Stand-in for Katana's WS-Federation middleware (assembly Microsoft.Owin.Security.WsFederation, not served):
// only the options that the external sign-in's provider list reads, over Katana's authentication options.
// No WS-Federation middleware stands here, so no such options are made.
namespace Microsoft.Owin.Security.WsFederation
{
    public class WsFederationAuthenticationOptions : AuthenticationOptions
    {
        public WsFederationAuthenticationOptions()
            : base("Federation")
        {
        }

        public string Caption
        {
            get => this.Description.Caption;
            set => this.Description.Caption = value;
        }

        /// <summary>The address the provider answers to.</summary>
        public string Wreply { get; set; }
    }
}
