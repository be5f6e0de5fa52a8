/*
 * Inputs for paging a requisition's lines; RequisitionId goes into the service parameter's
 * constructor before the other fields are mapped.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionLineCollectionParameter : BaseParameter
    {
        public Guid RequisitionId { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
