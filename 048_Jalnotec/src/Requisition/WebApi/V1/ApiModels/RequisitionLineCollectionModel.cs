/*
 * API response for one requisition's lines, starting with an empty line list and pagination model
 * that GetRequisitionLineCollectionMapper fills with mapped lines and page links.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionLineCollectionModel : BaseModel
    {
        public RequisitionLineCollectionModel()
        {
            this.RequisitionLines = new List<RequisitionLineModel>();
            this.Pagination = new PaginationModel();
        }

        public ICollection<RequisitionLineModel> RequisitionLines { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
