/*
 * Names a VAT code in the VatCode table, with Name as its natural key. It also carries a
 * Description marked for translation and the CountryVatRates collection that ties the code to
 * per-country rates.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;

namespace Jalnotec.Data.Entities
{
    [Table("VatCode")]
    public class VatCode : EntityBase
    {
        /// <summary>
        /// Builds a readable label by appending " VAT code" to Name, so a Name of "Reduced" yields
        /// "Reduced VAT code".
        /// </summary>
        public override string ToString()
        {
            return Name + " VAT code";
        }

        [Required(AllowEmptyStrings = true)]
        [NaturalKeyField]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        [StringLength(100)]
        public virtual string Description { get; set; } = string.Empty;

        public virtual ICollection<CountryVatRate> CountryVatRates { get; set; } = new HashSet<CountryVatRate>();
    }
}
