/*
 * Holds a list of external sign-in providers, each with a button caption and a URL; the list
 * starts empty rather than null.
 */
using System.Collections.Generic;

namespace Jalnotec.IdentityServer.Models
{
    public class ExternalProviderLinkCollectionModel
    {
        public ICollection<ExternalProviderLinkModel> ExternalProviders { get; set; } = new List<ExternalProviderLinkModel>();
    }

    public class ExternalProviderLinkModel
    {
        public string Caption { get; set; }

        public string Url { get; set; }
    }
}
