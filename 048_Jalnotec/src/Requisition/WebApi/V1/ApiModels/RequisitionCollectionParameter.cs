/*
 * Query inputs for listing requisitions; the mapper profile uses CurrentPage for the service page
 * when it is set, otherwise Page.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionCollectionParameter : BaseParameter
    {
        [Obsolete]
        public int? CurrentPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public bool RecalculatePrice { get; set; }
    }
}
