/*
 * Paged state-list input that can target one state id, one country id, or a list of country ids;
 * all three may be left null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetStateCollectionParameter : PagingParameterBase
    {
        public Guid? StateId { get; set; }

        public Guid? CountryId { get; set; }

        public List<Guid> CountryIds { get; set; }
    }
}
