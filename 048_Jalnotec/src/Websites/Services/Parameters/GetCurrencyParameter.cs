/*
 * Parameter for one currency, whose id must be given at construction.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetCurrencyParameter : ParameterBase
    {
        public GetCurrencyParameter(Guid currencyId)
        {
            this.CurrencyId = currencyId;
        }

        public Guid CurrencyId { get; set; }
    }
}
