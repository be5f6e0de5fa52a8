/*
 * Pairs a caption string with a URL string for one external provider link.
 */
namespace Jalnotec.IdentityServer.Models
{
    public class ExternalProviderLinkModel
    {
        public string Caption { get; set; }

        public string Url { get; set; }
    }
}
