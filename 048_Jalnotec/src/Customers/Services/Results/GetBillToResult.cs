/*
 * Describes one bill-to for display and nests a GetShipToResult for each of its ship-tos. That
 * collection starts empty, so callers can add to it without a null check.
 */
namespace Jalnotec.Customers.Services.Results
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services.Dtos;
    using Jalnotec.Data.Entities;


    public class GetBillToResult : ResultBase
    {
        #region Public Properties

        public ICollection<GetShipToResult> GetShipToResults { get; set; } = new Collection<GetShipToResult>();

        public Customer BillTo { get; set; }
        
        public string Label { get; set; }

        public string CustomerCurrencySymbol { get; set; }
        
        /// <summary>
        /// The validation details use CustomerValidationDto, which GetShipToResult and ShipToModel
        /// share.
        /// </summary>
        public CustomerValidationDto Validation { get; set; }

        public bool IsDefault { get; set; }
        
        public AccountsReceivableDto AccountsReceivable { get; set; }

        #endregion
    }
}
