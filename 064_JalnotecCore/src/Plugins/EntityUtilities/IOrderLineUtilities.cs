/*
 * Declares per-line operations on an OrderLine: visibility, activity and tax-flag checks, and
 * price, cost, discount, savings and weight totals. It also covers quantity and product setters,
 * copying, configuration data and section options, and VAT lookup. Each member takes the line as
 * its first argument.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IOrderLineUtilities : IDependency
    {
        DataSet GetConfigDataSet(OrderLine orderLine);

        /// <summary>
        /// The quantity is changed through this method rather than by assigning the field, so the
        /// implementation can act on the change.
        /// </summary>
        void SetQtyOrdered(OrderLine orderLine, decimal qtyOrdered);

        bool IsCartLineVisible(OrderLine orderLine);

        bool GetIsActive(OrderLine orderLine);

        bool GetIsLocalTaxable(OrderLine orderLine);

        bool GetIsStateTaxable(OrderLine orderLine);

        decimal GetTotalRegularPrice(OrderLine orderLine);

        decimal GetTotalNetPrice(OrderLine orderLine);

        void SetProduct(OrderLine orderLine, Product product);

        decimal GetTotalDiscountAmount(OrderLine orderLine);

        decimal GetOrderLineSavingsPercent(OrderLine orderLine);

        OrderLine Copy(OrderLine orderLine);

        decimal GetTotalCost(OrderLine orderLine);

        decimal GetOrderLineTotal(OrderLine orderLine);

        decimal GetUnitDiscountAmount(OrderLine orderLine);

        decimal GetTotalListPrice(OrderLine orderLine);

        decimal GetShippingWeight(OrderLine orderLine);

        ICollection<Guid> GetSectionOptions(OrderLine orderLine);

        /// <summary>
        /// newProperties is declared non-nullable, so callers must pass an empty collection rather
        /// than null.
        /// </summary>
        bool PropertiesAreTheSame(OrderLine orderLine, ICollection<CustomProperty> newProperties);

        (VatCode? vatCode, CountryVatRate? countryVatRate) GetVatCodeAndRate(OrderLine orderLine);
    }
}
