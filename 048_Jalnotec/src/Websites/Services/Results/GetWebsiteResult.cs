/*
 * Holds one Website entity together with nested country, state, language and currency collection
 * results.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetWebsiteResult : ResultBase
    {
        /// <summary>
        /// All four nested results are created here, each with its own empty lists, so they can be
        /// filled without null checks; Website itself starts null.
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
