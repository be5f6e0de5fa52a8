/*
 * Provides one shared static map from three API version keys, such as admin-v1, to the display
 * title paired with each.
 */
using System.Collections.Generic;

namespace Jalnotec.Swagger
{
  public static class ApiConfig
    {
        public static readonly Dictionary<string, string> Versions = new Dictionary<string, string>
        {
            { "storefront-v1", "Storefront API V1" },
            { "storefront-v2", "Storefront API V2" },
            { "admin-v1", "Admin API V1" }
        };
    }
}
