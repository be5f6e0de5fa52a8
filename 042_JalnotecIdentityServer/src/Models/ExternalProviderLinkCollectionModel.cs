/*
 * Carries a list of external provider links, starting as an empty list.
 */
using System.Collections.Generic;

namespace Jalnotec.IdentityServer.Models
{
    public class ExternalProviderLinkCollectionModel
    {
        public ICollection<ExternalProviderLinkModel> ExternalProviders { get; set; } = new List<ExternalProviderLinkModel>();
    }
}
