/*
 * API response for a list of requisitions; the constructor supplies an empty list and pagination
 * model so the mapper can add items and links directly.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionCollectionModel : BaseModel
    {
        public RequisitionCollectionModel()
        {
            this.Requisitions = new List<RequisitionModel>();
            this.Pagination = new PaginationModel();
        }

        public ICollection<RequisitionModel> Requisitions { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
