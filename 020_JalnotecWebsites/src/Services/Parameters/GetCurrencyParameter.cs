/*
 * Input for one currency; the id comes through the only constructor, so there is no parameterless
 * construction.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetCurrencyParameter : ParameterBase
    {
        public GetCurrencyParameter(Guid currencyId)
        {
            this.CurrencyId = currencyId;
        }

        public Guid CurrencyId { get; set; }
    }
}
