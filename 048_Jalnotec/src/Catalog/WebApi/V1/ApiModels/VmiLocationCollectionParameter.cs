/*
 * Holds filter, sort and paging options for listing VMI locations, plus an optional user id; both
 * paging fields are nullable.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiLocationCollectionParameter : BaseParameter
    {
        public Guid? UserId { get; set; }

        public string Filter { get; set; }

        public string Sort { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
