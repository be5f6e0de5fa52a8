/*
 * Paging parameter for currency collections with an optional currency id.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetCurrencyCollectionParameter : PagingParameterBase
    {
        public Guid? CurrencyId { get; set; }
    }
}
