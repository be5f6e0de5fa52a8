/*
 * Single-currency result with an entity and a DTO; the entity property is marked Obsolete,
 * pointing users to CurrencyDto.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCurrencyResult : ResultBase
    {
        [Obsolete("Use GetCurrencyResult.CurrencyDto")]
        public Currency Currency { get; set; }

        public CurrencyDto CurrencyDto { get; set; }
    }
}
