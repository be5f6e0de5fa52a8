/*
 * Pairs one Country entity with a state collection result, which the constructor creates up front
 * so that it starts non-null.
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
