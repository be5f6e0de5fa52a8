/*
 * Paged result of GetBillToCollection, holding the bill-to entities, a result per bill-to and the
 * settings result. Both lists start empty rather than null.
 */
namespace Jalnotec.Customers.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;


    [Serializable]
    public class GetBillToCollectionResult : PagingResultBase
    {
        #region Public Properties

        public ICollection<GetBillToResult> GetBillToResults { get; set; } = new List<GetBillToResult>();

        public IList<Customer> BillToCollection { get; set; } = new List<Customer>();

        public GetCustomerSettingsResult GetCustomerSettingsResult { get; set; }

        /// <summary>
        /// This is the query the collection can be built from, and it stays null unless set.
        /// </summary>
        public IQueryable<Customer> BillToQuery { get; set; }

        #endregion
    }
}
