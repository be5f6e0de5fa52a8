/*
 * Single-country result; the constructor creates an empty nested state-collection result, so
 * GetStateCollectionResult is non-null unless reassigned.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCountryResult : ResultBase
    {
        public GetCountryResult()
        {
            this.GetStateCollectionResult = new GetStateCollectionResult();
        }

        public Country Country { get; set; }

        public GetStateCollectionResult GetStateCollectionResult { get; set; }
    }
}
