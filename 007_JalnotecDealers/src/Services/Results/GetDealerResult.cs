/*
 * Holds the single dealer a lookup found, for the dealer mapper to turn into an API model.
 */
namespace Jalnotec.Dealers.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Dealers.Services.Dtos;

    public class GetDealerResult : ResultBase
    {
        public DealerDto Dealer { get; set; }
    }
}
