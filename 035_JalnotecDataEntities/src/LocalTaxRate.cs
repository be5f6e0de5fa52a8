/*
 * Entity for a tax rate that applies to one postal code, which is its natural key field, together
 * with its tax code, its rate, a freight flag and the tax exemptions linked to it.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("LocalTaxRate")]
    public class LocalTaxRate : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string PostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCode { get; set; } = string.Empty;

        /// <summary>
        /// A decimal with no range or scale declared in this class.
        /// </summary>
        public virtual decimal TaxRate { get; set; }

        public virtual bool TaxFreight { get; set; }

        public virtual ICollection<TaxExemption> TaxExemptions { get; set; } = new HashSet<TaxExemption>();
    }
}
