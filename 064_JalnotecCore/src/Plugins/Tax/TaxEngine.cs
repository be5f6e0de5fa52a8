/*
 * Looks up a tax calculator by the configured name on each call and hands it the order with an
 * origin address, for both calculating and posting tax. Both paths build the origin through
 * GetOriginAddress, so a subclass that overrides it changes the origin for calculation and posting
 * alike.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Tax
{
    /// <summary>
    /// Hands the order to the tax calculator that TaxesSettings.Calculator names. The origin is the
    /// order's warehouse when UseOrderWarehouseForOriginAddress is on, else empty.
    /// </summary>
    public class TaxEngine : ITaxEngine
    {
        protected readonly ITaxCalculatorFactory TaxCalculatorFactory;
        protected readonly TaxesSettings TaxesSettings;

        public TaxEngine(ITaxCalculatorFactory taxCalculatorFactory, TaxesSettings taxesSettings)
        {
            this.TaxCalculatorFactory = taxCalculatorFactory;
            this.TaxesSettings = taxesSettings;
        }

        public virtual void CalculateTax(CustomerOrder customerOrder)
        {
            // The calculator is not held by the engine; the Calculator setting is read and the
            // factory is asked again on every call.
            this.TaxCalculatorFactory.GetTaxCalculator(this.TaxesSettings.Calculator).CalculateTax(this.GetOriginAddress(customerOrder), customerOrder);
        }

        public virtual void PostTax(CustomerOrder customerOrder)
        {
            this.TaxCalculatorFactory.GetTaxCalculator(this.TaxesSettings.Calculator).PostTax(this.GetOriginAddress(customerOrder), customerOrder);
        }

        protected virtual OriginAddress GetOriginAddress(CustomerOrder customerOrder)
        {
            var warehouse = customerOrder.DefaultWarehouse;
            // A missing DefaultWarehouse also gives the empty origin, even when the setting is on,
            // rather than failing on a null.
            if (!this.TaxesSettings.UseOrderWarehouseForOriginAddress || warehouse == null)
            {
                return new OriginAddress();
            }

            // The warehouse's State goes into Region; every other field copies across under the
            // same name.
            return new OriginAddress
            {
                Address1 = warehouse.Address1,
                Address2 = warehouse.Address2,
                City = warehouse.City,
                Region = warehouse.State,
                PostalCode = warehouse.PostalCode,
                Country = warehouse.Country
            };
        }
    }
}
