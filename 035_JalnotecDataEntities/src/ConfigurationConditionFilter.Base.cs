/*
 * Holds one filter row under a ConfigurationOptionCondition. It is linked both by the
 * ConfigurationOptionConditionId key and by the ConfigurationOptionCondition navigation property,
 * and the parent lists it in ConfigurationConditionFilters. Sequence orders it among its siblings,
 * and four short strings hold its settings.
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
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
  /// <summary>
  /// Represents the ConfigurationConditionFilter entity.
  /// </summary>
  [Table("ConfigurationConditionFilter")]
  public class ConfigurationConditionFilter : EntityBase
  {
  
    #region Properties
    public virtual System.Guid ConfigurationOptionConditionId   
    { 
      get; 
      set;
    }

    public virtual int Sequence { get; set; }
        
    /// <summary>
    /// The four string properties start as empty strings, so a new instance passes Required, which
    /// here rejects only null. StringLength then caps each one: for example, a 51-character
    /// FilterValue fails validation and a 50-character one passes.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string ColumnName { get; set; } = string.Empty;
            
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string Condition { get; set; } = string.Empty;
            
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string ValueFrom { get; set; } = string.Empty;
            
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string FilterValue { get; set; } = string.Empty;
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual ConfigurationOptionCondition ConfigurationOptionCondition { get; set; }
          
      
    #endregion
  }
}
