using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class WarehouseCollectionParameter : BaseParameter
    {
        /// <summary>
        /// The sort to apply to the results. The naming convention is Pascal case (using the property name in the ApiModel). For example: "expireOn desc".
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// The page number to apply, one based, to the results (not zero based)
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// The number of records to show per page
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// The comma-delimited list of related resources to include in the response
        /// </summary>
        public string Expand { get; set; }

        /// <summary>
        /// This is nullable, so omitting it differs from sending false.
        /// </summary>
        public bool? OnlyPickupWarehouses { get; set; }

        public bool UseDefaultLocation { get; set; }

        /// <summary>
        /// Latitude, Longitude and Radius are plain value types that read as 0 when omitted, and no
        /// unit for Radius is fixed here.
        /// </summary>
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }

        public bool ExcludeCurrentPickupWarehouse { get; set; }
    }
}
