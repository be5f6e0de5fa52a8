/*
 * Paging parameter for country collections, with an optional id filter and a states flag.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetCountryCollectionParameter : PagingParameterBase
    {
        public Guid? CountryId { get; set; }

        public bool GetStates { get; set; }
    }
}
