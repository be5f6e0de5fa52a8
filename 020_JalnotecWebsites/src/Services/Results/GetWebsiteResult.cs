/*
 * Website result that bundles the Website entity with nested country, state, language and currency
 * collection results.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetWebsiteResult : ResultBase
    {
        /// <summary>
        /// Creating all four nested results here keeps them non-null, so a handler can fill any of
        /// them and callers read the untouched ones as empty rather than null.
        /// </summary>
        public GetWebsiteResult()
        {
            this.GetCountryCollectionResult = new GetCountryCollectionResult();
            this.GetStateCollectionResult = new GetStateCollectionResult();
            this.GetLanguageCollectionResult = new GetLanguageCollectionResult();
            this.GetCurrencyCollectionResult = new GetCurrencyCollectionResult();
        }

        public Website Website { get; set; }

        public GetCountryCollectionResult GetCountryCollectionResult { get; set; }

        public GetStateCollectionResult GetStateCollectionResult { get; set; }

        public GetLanguageCollectionResult GetLanguageCollectionResult { get; set; }

        public GetCurrencyCollectionResult GetCurrencyCollectionResult { get; set; }
    }
}
