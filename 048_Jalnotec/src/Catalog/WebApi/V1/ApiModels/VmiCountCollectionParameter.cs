/*
 * Selects counts within one bin of one location. It adds sorting, paging, an optional range of
 * previous count dates, a username and a GetUniqueByUser flag.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiCountCollectionParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }

        public Guid VmiBinId { get; set; }

        public string Sort { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public bool GetUniqueByUser { get; set; }

        public DateTime? PreviousCountFromDate { get; set; }

        public DateTime? PreviousCountToDate { get; set; }

        public string Username { get; set; }
    }
}
