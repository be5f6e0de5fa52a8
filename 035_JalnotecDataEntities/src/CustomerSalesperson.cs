/*
 * Joins a customer id to a salesperson id without extending EntityBase. The two Key properties,
 * ordered by Column, form a composite primary key.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CustomerSalesperson")]
    public class CustomerSalesperson
    {
        [Key]
        [Column(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid SalespersonId { get; set; }
    }
}
