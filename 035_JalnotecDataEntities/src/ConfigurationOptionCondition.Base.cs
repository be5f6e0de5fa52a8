/*
 * Holds one condition attached to a ConfigurationOption. It has its own Sequence, a
 * ScriptCondition, query settings (QueryName, QueryDisplayField, QueryInputField), selection
 * lists, a DefaultValue and a ScriptConditionOriginal text. It links up through
 * ConfigurationOptionId and the ConfigurationOption navigation. It links down to
 * ConfigurationConditionFilter rows through ConfigurationConditionFilters, whose items point back
 * through ConfigurationOptionConditionId.
 */
using System;

using Jalnotec.Core.Interfaces.MultiTenant;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System.Xml.Serialization;

using Jalnotec.Common.Helpers;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
  /// <summary>
  /// Represents the ConfigurationOptionCondition entity.
  /// </summary>
  [Table("ConfigurationOptionCondition")]
  public class ConfigurationOptionCondition : EntityBase
  {
  
    #region Properties
    public virtual System.Guid ConfigurationOptionId   
    { 
      get; 
      set;
    }

    public virtual int Sequence { get; set; }
        
    /// <summary>
    /// String properties start empty and pass Required even when left empty. ScriptCondition, the
    /// selection lists and ScriptConditionOriginal have no StringLength, while QueryName allows 100
    /// characters and the two query fields and DefaultValue allow 50.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptCondition { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string QueryName { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string QueryDisplayField { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string QueryInputField { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListValues { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListDisplays { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListPriceAdjustment { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string DefaultValue { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptConditionOriginal { get; set; } = string.Empty;
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual ConfigurationOption ConfigurationOption { get; set; }
          
      
      
      /// <summary>
      /// Starts as an empty HashSet, so filters can be added to a new condition at once. It matches
      /// the ConfigurationOptionCondition navigation on each filter.
      /// </summary>
      public virtual ICollection<ConfigurationConditionFilter> ConfigurationConditionFilters { get; set; } = new HashSet<ConfigurationConditionFilter>();

      
    #endregion
  }
}
