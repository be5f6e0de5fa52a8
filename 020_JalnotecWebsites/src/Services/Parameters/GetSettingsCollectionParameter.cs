/*
 * Settings-list input; its nullable flag lets callers leave the authenticated choice unset.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetSettingsCollectionParameter : ParameterBase
    {
        public bool? ClientRequestedAuthenticatedSettings { get; set; }
    }
}
