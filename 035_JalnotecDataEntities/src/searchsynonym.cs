/*
 * Maps a word-to-synonym pair, optionally tied to a language, with Word, Synonym and LanguageId as
 * the ordered natural key.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("SearchSynonym", Schema = "search")]
    public class SearchSynonym : EntityBase
    {
        #region Columns

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public virtual string Word { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        public virtual string Synonym { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true for new rows. The flag is only stored, and nothing in this class adds
        /// the reverse pair.
        /// </summary>
        public virtual bool Bidirectional { get; set; } = true;

        [NaturalKeyField(Order = 2)]
        public virtual Guid? LanguageId { get; set; }
        public virtual Language Language { get; set; }

        #endregion
    }
}
