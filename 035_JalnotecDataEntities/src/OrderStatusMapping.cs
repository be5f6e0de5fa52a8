/*
 * Maps an ERP order status string to a translatable display name and the IsDefault, AllowRma and
 * AllowCancellation flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;

namespace Jalnotec.Data.Entities
{
    [Table("OrderStatusMapping")]
    public class OrderStatusMapping : EntityBase
    {
        /// <summary>
        /// Required without AllowEmptyStrings, so validation rejects the empty default here and on
        /// DisplayName. Both must be set before a new instance validates.
        /// </summary>
        [Required, StringLength(50), NaturalKeyField]
        public virtual string ErpOrderStatus { get; set; } = string.Empty;
        [Required, StringLength(50), AllowTranslation]
        public virtual string DisplayName { get; set; } = string.Empty;
        public virtual bool IsDefault { get; set; }
        public virtual bool AllowRma { get; set; }
        public virtual bool AllowCancellation { get; set; }
    }
}
