/*
 * Holds one currency both as the Currency entity, which is marked obsolete, and as CurrencyDto,
 * the replacement the attribute points to.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCurrencyResult : ResultBase
    {
        [System.ObsoleteAttribute("Use GetCurrencyResult.CurrencyDto")]
        public Currency Currency { get; set; }

        public CurrencyDto CurrencyDto { get; set; }
    }
}
