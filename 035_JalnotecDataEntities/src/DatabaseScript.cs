/*
 * Maps one row of the DatabaseScript table: a script name of up to 255 characters and the time
 * that script was applied.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("DatabaseScript")]
    public class DatabaseScript : EntityBase
    {
        public virtual DateTimeOffset AppliedOn { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ScriptName { get; set; } = string.Empty;
    }
}
