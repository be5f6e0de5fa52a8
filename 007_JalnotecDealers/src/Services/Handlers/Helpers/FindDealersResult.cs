/*
 * Pairs one page of dealer DTOs with Count, the total matches across all pages.
 */
using System.Collections.Generic;
using Jalnotec.Dealers.Services.Dtos;

namespace Jalnotec.Dealers.Services.Handlers.Helpers
{
    public class FindDealersResult
    {
        public IList<DealerDto> Dealers { get; set; }

        public int Count { get; set; }
    }
}
