/*
 * Website request input whose four flags ask for countries, states, languages and currencies
 * alongside the website.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetWebsiteParameter : ParameterBase
    {
        public bool GetCountries { get; set; }

        public bool GetStates { get; set; }

        public bool GetLanguages { get; set; }

        public bool GetCurrencies { get; set; }
    }
}
