/*
 * Service result of AddBillTo, holding the added bill-to entity and its GetBillToResult view.
 */
namespace Jalnotec.Customers.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;


    public class AddBillToResult : ResultBase
    {
        #region Public Properties

        public Customer BillTo { get; set; }

        public GetBillToResult GetBillToResult { get; set; }

        #endregion
    }
}
