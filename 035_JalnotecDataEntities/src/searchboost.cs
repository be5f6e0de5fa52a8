/*
 * Holds one search boost setting: a decimal Value and a DefaultValue for a query on an entity
 * type, with flags for whether querying is required or allowed. The natural key is EntityType
 * followed by Query. Nested classes hold string constants for query kinds and property data types.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("SearchBoost", Schema = "search")]
    public class SearchBoost : EntityBase, ISearchBoost, IEntityDto
    {
        #region Columns

        /// <summary>
        /// EntityType, Query and QueryDisplayName reject both null and empty strings, while
        /// Description below accepts empty. None of these has a default, so each must be set before
        /// validation passes.
        /// </summary>
        [Required]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public virtual string EntityType { get; set; }

        [Required]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        public virtual string Query { get; set; }

        [Required]
        [StringLength(255)]
        public virtual string QueryDisplayName { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Description { get; set; }

        public virtual decimal Value { get; set; }

        public virtual decimal DefaultValue { get; set; }

        public virtual bool IsQueryingRequired { get; set; }

        public virtual bool IsQueryable { get; set; }
        #endregion

        #region Unmapped

        /// <summary>
        /// These three strings carry only a length limit and no Required attribute, so null passes
        /// validation.
        /// </summary>
        [StringLength(100)]
        public virtual string DataType { get; set; }

        [StringLength(100)]
        public virtual string IndexAnalyzer { get; set; }

        [StringLength(100)]
        public virtual string QueryAnalyzer { get; set; }

        #endregion

        /// <summary>
        /// Each constant is its own name with a Query_ prefix; for example, Fuzzy is the string
        /// Query_Fuzzy.
        /// </summary>
        public class QueryType
        {
            public const string Word = "Query_Word";
            public const string Prefix = "Query_Prefix";
            public const string Phrase = "Query_Phrase";
            public const string Fuzzy = "Query_Fuzzy";
            public const string CustomerName = "Query_CustomerName";
            public const string SearchWithin = "Query_SearchWithin";
        }

        public class SearchBoostPropertyDataType
        {
            public const string Boolean = "Boolean";
            public const string Keyword = "Keyword";
            public const string Number = "Number";
            public const string Text = "Text";
            public const string Date = "Date";
        }
    }
}
