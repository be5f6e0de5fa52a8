/*
 * Maps a search stopword, keyed by Word and then a nullable LanguageId, so an entry may be tied to
 * one Language or to none.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("SearchStopword", Schema = "search")]
    public class SearchStopword : EntityBase
    {
        #region Columns

        [Required]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public virtual string Word { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid? LanguageId { get; set; }
        public virtual Language Language { get; set; }

        #endregion
    }
}
