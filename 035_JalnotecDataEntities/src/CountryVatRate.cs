/*
 * Maps the VAT rate a country applies for one VAT code, keyed naturally by CountryId then
 * VatCodeId. Taxable defaults to true.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("CountryVatRate")]
    public class CountryVatRate : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CountryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid VatCodeId { get; set; }

        public virtual Country Country { get; set; }

        public virtual VatCode VatCode { get; set; }

        public virtual decimal TaxRate { get; set; }

        public virtual bool Taxable { get; set; } = true;

        /// <summary>
        /// Reads names through both navigations, so it throws a NullReferenceException if either is
        /// null. For example, with Taxable false and TaxRate 0, the middle of the text reads "VAT
        /// rate not taxable at 0 percent".
        /// </summary>
        public override string ToString() => $"{VatCode.Name} {Country.Name} VAT rate {(Taxable ? string.Empty : "not ")}taxable at {TaxRate} percent";
    }
}
