/*
 * Result for one ship-to, pairing the entity with its bill-to, display label, validation and
 * default flag. Bill-to and collection results nest it.
 */
namespace Jalnotec.Customers.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services.Dtos;
    using Jalnotec.Data.Entities;


    public class GetShipToResult : ResultBase
    {
        #region Public Properties

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public string Label { get; set; }

        public bool IsNew { get; set; }

        public CustomerValidationDto Validation { get; set; }
        
        public bool IsDefault { get; set; }

        #endregion
    }
}
