/*
 * A data carrier for one VMI location, with no behaviour. BillToId is always present while
 * ShipToId may be null, and Customer reuses the customers module's address model.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Customers.WebApi.V1.ApiModels;

    /// <summary>
    /// A VMI location (members written from its mappers and parameters).
    /// </summary>
    public class VmiLocationModel : Jalnotec.Core.WebApi.BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool UseBins { get; set; }

        public bool IsPrimaryLocation { get; set; }

        public string Note { get; set; }

        public Guid BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string CustomerLabel { get; set; }

        public BaseAddressModel Customer { get; set; }
    }
}
