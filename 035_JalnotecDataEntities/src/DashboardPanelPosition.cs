/*
 * Stores, for one user profile, a PanelType string of up to 100 characters and a SortOrder
 * integer. No NaturalKeyField is declared on any of its properties.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("DashboardPanelPosition")]
    public class DashboardPanelPosition : EntityBase
    {
        public virtual Guid UserProfileId { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string PanelType { get; set; } = string.Empty;
    }
}
