/*
 * Carries one page of bill-to models and its pagination; BillTos starts as an empty list, so items
 * can be added without a null check.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class BillToCollectionModel : BaseModel
    {
        public BillToCollectionModel()
        {
            this.BillTos = new List<BillToModel>();
        }

        public PaginationModel Pagination { get; set; }

        public List<BillToModel> BillTos { get; set; }
    }
}
