/*
 * Asks for a page of warehouses, optionally limited to pickup warehouses or to those within a
 * radius of a latitude and longitude. Its fields are copied from the web API
 * WarehouseCollectionParameter.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Services;

    public class GetWarehouseCollectionParameter : PagingParameterBase
    {
        /// <summary>
        /// Leaves Latitude, Longitude and Radius at 0, OnlyPickupWarehouses null, and the other
        /// flags false.
        /// </summary>
        public GetWarehouseCollectionParameter()
        {
        }

        public GetWarehouseCollectionParameter(WarehouseCollectionParameter warehouseCollectionParameter)
        {
            // A null model returns before any copy, which gives the same defaults as the
            // parameterless constructor.
            if (warehouseCollectionParameter is null)
            {
                return;
            }

            this.Sort = warehouseCollectionParameter.Sort;
            this.Page = warehouseCollectionParameter.Page;
            this.PageSize = warehouseCollectionParameter.PageSize;
            this.OnlyPickupWarehouses = warehouseCollectionParameter.OnlyPickupWarehouses;
            this.UseDefaultLocation = warehouseCollectionParameter.UseDefaultLocation;
            this.Latitude = warehouseCollectionParameter.Latitude;
            this.Longitude = warehouseCollectionParameter.Longitude;
            this.Radius = warehouseCollectionParameter.Radius;
            this.ExcludeCurrentPickupWarehouse = warehouseCollectionParameter.ExcludeCurrentPickupWarehouse;
        }

        /// <summary>
        /// Nullable, so null stays distinct from false; no constructor gives it a default.
        /// </summary>
        public bool? OnlyPickupWarehouses { get; set; }

        public bool UseDefaultLocation { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }

        public bool ExcludeCurrentPickupWarehouse { get; set; }

        /// <summary>
        /// Not copied from the API model, so it is true only when a caller sets it directly.
        /// </summary>
        public bool GetCustomProperties { get; set; }
    }
}
