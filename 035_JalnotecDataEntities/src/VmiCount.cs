/*
 * One quantity count for a product in a VmiBin. CreatedOn is overridden to mark it as the first
 * natural key field, so the key is creation time, then VmiBinId, then ProductId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("VmiCount")]
    public class VmiCount : EntityBase
    {
        [NaturalKeyField(Order = 1)]
        public override DateTimeOffset CreatedOn { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid VmiBinId { get; set; }

        [NaturalKeyField(Order = 3)]
        public virtual Guid ProductId { get; set; }

        public virtual decimal Count { get; set; }

        public virtual Product Product { get; set; }
    }
}
