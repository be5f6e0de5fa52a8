/*
 * Links one UserProfile to one Website in the UserProfileWebsite table. The natural key is
 * UserProfileId followed by WebsiteId, and each id has a matching navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("UserProfileWebsite")]
    public class UserProfileWebsite : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid UserProfileId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid WebsiteId { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        public virtual Website Website { get; set; }
    }
}
