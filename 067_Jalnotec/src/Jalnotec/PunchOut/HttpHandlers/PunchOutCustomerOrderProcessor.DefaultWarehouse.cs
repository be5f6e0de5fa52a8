namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;

    public partial class PunchOutCustomerOrderProcessor
    {
        protected virtual string GetDefaultWarehouseNameForCustomerOrder(CustomerOrder customerOrder)
        {
            // The warehouse is taken from the first one set, in this order: order, ship-to,
            // bill-to, then the site's default warehouse that is not yet deactivated. A null
            // DeactivateOn counts as never deactivated.
            var defaultWarehouse = customerOrder.DefaultWarehouse
                                   ?? customerOrder.ShipTo.DefaultWarehouse
                                   ?? customerOrder.Customer.DefaultWarehouse
                                   ?? this.UnitOfWork.GetRepository<Warehouse>().GetTable().FirstOrDefault(o => o.IsDefault && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now);

            // None when no warehouse is set at any level, as the order request's pricing step takes it.
            return defaultWarehouse?.Name;
        }
    }
}
