/*
 * Settings request parameter whose nullable flag can be left unset.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetSettingsCollectionParameter : ParameterBase
    {
        public bool? ClientRequestedAuthenticatedSettings { get; set; }
    }
}
