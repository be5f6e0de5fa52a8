/*
 * API shape of one requisition line, filled by the object mapper from the line record;
 * GetRequisitionLineMapper then sets the name fields, user name and order date itself.
 */
using System;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionLineModel : BaseModel
    {
        public string Id { get; set; }

        public string CostCode { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserName { get; set; }

        public DateTime OrderDate { get; set; }

        public decimal QtyOrdered { get; set; }

        public BrandDto Brand { get; set; }
    }
}
