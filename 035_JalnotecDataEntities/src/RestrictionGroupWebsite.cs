/*
 * Maps a link row that joins one restriction group to one website. The two Guid columns form the
 * ordered natural key, and the virtual navigation properties expose the entities they point to.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("RestrictionGroupWebsite")]
    public class RestrictionGroupWebsite : EntityBase
    {
        #region Columns
 
        [NaturalKeyField(Order = 0)]
        public virtual Guid RestrictionGroupId { get; set; }
        [NaturalKeyField(Order = 1)]
        public virtual Guid WebsiteId { get; set; }
 
        #endregion

        #region Navigation

        public virtual RestrictionGroup RestrictionGroup { get; set; }
        public virtual Website Website { get; set; }

        #endregion

 
    }
}
