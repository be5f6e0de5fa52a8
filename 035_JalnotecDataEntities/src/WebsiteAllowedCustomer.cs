/*
 * Join row linking one website to one customer, keyed naturally by WebsiteId then CustomerId, with
 * navigation properties to both; it maps to the WebSiteAllowedCustomers table.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteAllowedCustomers")]
    public class WebsiteAllowedCustomer : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CustomerId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Customer Customer { get; set; }
    }
}
