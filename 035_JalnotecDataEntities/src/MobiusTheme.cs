/*
 * Entity in the content schema that stores a theme value per website as text with no declared
 * maximum length.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("MobiusTheme", Schema = "content")]
    public class MobiusTheme : EntityBase
    {
        /// <summary>
        /// The class declares no navigation property for this key.
        /// </summary>
        public Guid WebsiteId { get; set; }

        public string Value { get; set; } = string.Empty;
    }
}
