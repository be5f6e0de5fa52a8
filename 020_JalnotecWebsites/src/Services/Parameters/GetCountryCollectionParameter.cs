/*
 * Paged country-list input with an optional single-country id and a flag for states.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetCountryCollectionParameter : PagingParameterBase
    {
        public Guid? CountryId { get; set; }

        public bool GetStates { get; set; }
    }
}
