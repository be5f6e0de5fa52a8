/*
 * API page of ship-to models with pagination data. The constructor starts ShipTos as an empty
 * list, so callers see no entries rather than null.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;


    public class ShipToCollectionModel : BaseModel
    {
        #region Constructors

        public ShipToCollectionModel()
        {
            this.ShipTos = new List<ShipToModel>();
        }

        #endregion

        #region Public Properties

        public PaginationModel Pagination { get; set; }

        public ICollection<ShipToModel> ShipTos { get; set; }

        #endregion
    }
}
