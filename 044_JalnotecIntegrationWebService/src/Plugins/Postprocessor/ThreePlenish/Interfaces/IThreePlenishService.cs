/*
 * Contract for keeping suppliers, manufacturers and parts in ThreePlenish in step with DataRow
 * input. Get methods look up an ID by vendor name or ERP number, and Exists methods check an ID
 * that is already known. Create methods return a new ID, while Update methods need an existing
 * one. Part calls take supplier and manufacturer IDs, so those two have to be found or created
 * before the part.
 */
using System.Data;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish.Interfaces
{
    public interface IThreePlenishService
    {
        Task UpdateManufacturerAsync(DataRow dataRow, string manufacturerId);

        Task UpdatePartAsync(DataRow dataRow, string partId, string supplierId, string manufacturerId);

        Task UpdateSupplierAsync(DataRow dataRow, string supplierId);

        Task<string> CreateManufacturerAsync(DataRow dataRow);

        Task<string> CreatePartAsync(DataRow dataRow, string supplierId, string manufacturerId);

        Task<string> CreateSupplierAsync(DataRow dataRow);

        Task<string> GetManufacturerIdAsync(string vendorName);

        Task<string> GetPartIdAsync(string erpNumber);

        Task<string> GetSupplierIdAsync(string vendorName);

        Task<bool> SupplierIdExistsAsync(string threePlenishSupplierId);

        Task<bool> ManufacturerIdExistsAsync(string threePlenishManufacturerId);

        Task<bool> PartIdExistsAsync(string threePlenishPartId);
    }
}
