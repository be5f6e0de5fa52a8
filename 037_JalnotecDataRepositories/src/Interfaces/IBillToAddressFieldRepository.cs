/*
 * Adds retrieval of a website's bill-to address field set, in a direct form and a cached form.
 */
using System;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IBillToAddressFieldRepository : IRepository<BillToAddressField>
    {
        /// <summary>
        /// Both methods return CustomerAddressFieldsBillTo rather than individual
        /// BillToAddressField rows.
        /// </summary>
        CustomerAddressFieldsBillTo GetBillToAddressFieldsForWebsite(Guid websiteId);

        CustomerAddressFieldsBillTo GetCachedBillToAddressFieldsForWebsite(Guid websiteId);
    }
}
