/*
 * Join row linking one website to one state, with WebsiteId then StateId as its natural key and
 * navigation properties to both.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteState")]
    public class WebsiteState : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid StateId { get; set; }

        public virtual Website Website { get; set; }

        public virtual State State { get; set; }
    }
}
