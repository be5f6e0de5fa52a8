/*
 * Paged result of GetShipToCollection for one bill-to, holding the ship-to entities, a result per
 * ship-to and the settings result.
 */
namespace Jalnotec.Customers.Services.Results
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;


    public class GetShipToCollectionResult : PagingResultBase
    {
        #region Constructors

        public GetShipToCollectionResult()
        {
            // GetShipToResults is set here and ShipToCollection in its initialiser, so both lists
            // start empty, while ShipToQuery starts null.
            this.GetShipToResults = new Collection<GetShipToResult>();
        }

        #endregion

        #region Public Properties

        public Customer BillTo { get; set; }

        public ICollection<GetShipToResult> GetShipToResults { get; set; }

        public GetCustomerSettingsResult GetCustomerSettingsResult { get; set; }

        public IQueryable<Customer> ShipToQuery { get; set; }

        public IList<Customer> ShipToCollection { get; set; } = new List<Customer>();

        #endregion
    }
}
