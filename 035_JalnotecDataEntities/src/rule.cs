/*
 * Defines the entities for a rule system. A RuleType lists its RuleTypeOptions, and a RuleManager
 * tied to one RuleType owns a set of RuleClauses. Each clause points at one option and stores the
 * criteria, operator and values to compare. Clauses also carry ExecutionGroup and ExecutionOrder
 * numbers and a Condition string. Enum-backed settings are kept as member names in string columns
 * rather than as numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;

namespace Jalnotec.Data.Entities
{
    [Table("RuleClause")]
    public class RuleClause : EntityBase
    {
        #region Columns

        public virtual Guid RuleManagerId { get; set; }
        public virtual Guid RuleTypeOptionId { get; set; }
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string Condition { get; set; } = RuleClauseConditionOperator.And.ToString();
        public virtual int ExecutionGroup { get; set; }
        public virtual int ExecutionOrder { get; set; }

        #endregion

        #region Navigation

        public virtual RuleManager RuleManager { get; set; }
        public virtual RuleTypeOption RuleTypeOption { get; set; }

        /// <summary>
        /// NotMapped keeps this delegate out of the table, so it exists only in memory and stays
        /// null unless code assigns it after loading.
        /// </summary>
        [NotMapped]
        public virtual Delegate RuleDelegate { get; set; }

        #endregion

        #region Unmapped Columns

        /// <summary>
        /// Each string in this group rejects null under validation but accepts empty. Each one
        /// defaults to empty, so a new clause validates before any criteria are filled in.
        /// </summary>
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string CriteriaType { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(255)]
        public virtual string CriteriaObject { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string CriteriaProperty { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(255)]
        public virtual string CriteriaValue { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string ComparisonOperator { get; set; } = RuleClauseComparisonOperator.Equals.ToString();
        [Required(AllowEmptyStrings = true)][StringLength(2048)]
        public virtual string SimpleValue { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(2048)]
        public virtual string ValueList { get; set; } = string.Empty;
        /// <summary>
        /// The minimum and maximum are capped at 100 characters, much tighter than the 2048 allowed
        /// for the single value and the value list above.
        /// </summary>
        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string ValueMinimum { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string ValueMaximum { get; set; } = string.Empty;

        #endregion
    }

    [Table("RuleManager")]
    public class RuleManager : EntityBase
    {
        #region Columns

        public virtual Guid RuleTypeId { get; set; }

        #endregion

        #region Navigation

        public virtual RuleType RuleType { get; set; }
        /// <summary>
        /// Starts as an empty HashSet, so clauses can be added to a new manager without a null
        /// check.
        /// </summary>
        public virtual ICollection<RuleClause> RuleClauses { get; set; } = new HashSet<RuleClause>();

        #endregion

        #region Unmapped Columns

        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        #endregion
    }

    [Table("RuleType")]
    public class RuleType : EntityBase
    {
        #region Unmapped Columns

        /// <summary>
        /// Name is the only natural key field of RuleType, which is why no Order is given.
        /// </summary>
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        #endregion

        #region Navigation

        public virtual ICollection<RuleTypeOption> RuleTypeOptions { get; set; } = new HashSet<RuleTypeOption>();

        #endregion
    }

    [Table("RuleTypeOption")]
    public class RuleTypeOption : EntityBase
    {
        #region Columns

        /// <summary>
        /// An option's natural key is RuleTypeId, CriteriaType and CriteriaObject in that order.
        /// Description, CriteriaProperty and ValueType are not part of it.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid RuleTypeId { get; set; }

        #endregion

        #region Navigation

        public virtual RuleType RuleType { get; set; }

        #endregion

        #region Unmapped Columns

        [Required(AllowEmptyStrings = true)][StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string CriteriaType { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(255)]
        [NaturalKeyField(Order = 2)]
        public virtual string CriteriaObject { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(255)]
        public virtual string CriteriaProperty { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string ValueType { get; set; } = string.Empty;

        #endregion
    }
}
