/*
 * Flags read by the GetWebsite handlers; each defaults to false, so each optional collection is
 * skipped unless its flag is set.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetWebsiteParameter : ParameterBase
    {
        public bool GetCountries { get; set; }

        public bool GetStates { get; set; }

        public bool GetLanguages { get; set; }

        public bool GetCurrencies { get; set; }
    }
}
