/*
 * Wraps one page of ship-tos with its pagination data, and starts ShipTos empty so the collection
 * mapper can add to it.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class ShipToCollectionModel : BaseModel
    {
        public ShipToCollectionModel()
        {
            this.ShipTos = new List<ShipToModel>();
        }

        public PaginationModel Pagination { get; set; }

        public ICollection<ShipToModel> ShipTos { get; set; }
    }
}
