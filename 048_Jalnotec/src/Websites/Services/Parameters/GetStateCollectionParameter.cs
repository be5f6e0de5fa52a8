/*
 * Paging parameter for state collections, with an optional state id, one optional country id and a
 * list of country ids.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    public class GetStateCollectionParameter : PagingParameterBase
    {
        public Guid? StateId { get; set; }

        public Guid? CountryId { get; set; }

        /// <summary>
        /// Null unless set, since the class never initializes it.
        /// </summary>
        public List<Guid> CountryIds { get; set; }
    }
}
