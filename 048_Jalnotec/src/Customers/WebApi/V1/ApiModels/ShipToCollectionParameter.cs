/*
 * Query options for listing the ship-tos of a bill-to. Every option is optional, and Page and
 * PageSize are nullable so an unset value is distinct from zero.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;


    public class ShipToCollectionParameter : BaseParameter
    {
        #region Public Properties

        public string BillToId { get; set; }

        public string Expand { get; set; }

        public string Filter { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public string Exclude { get; set; }

        #endregion
    }
}
