/*
 * ShipToAddressField repository contract that returns a website's CustomerAddressFieldsShipTo
 * rather than ShipToAddressField entities. Its direct and cached forms share one signature.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IShipToAddressFieldRepository : IRepository<ShipToAddressField>
    {
        CustomerAddressFieldsShipTo GetShipToAddressFieldsForWebsite(Guid websiteId);

        CustomerAddressFieldsShipTo GetCachedShipToAddressFieldsForWebsite(Guid websiteId);
    }
}
