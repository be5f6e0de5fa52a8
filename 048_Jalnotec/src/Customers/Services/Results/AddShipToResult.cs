/*
 * Service result of AddShipTo, holding the bill-to, the new ship-to and the ship-to's
 * GetShipToResult.
 */
namespace Jalnotec.Customers.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;


    public class AddShipToResult : ResultBase
    {
        #region Public Properties

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public GetShipToResult GetShipToResult { get; set; }

        #endregion
    }
}
