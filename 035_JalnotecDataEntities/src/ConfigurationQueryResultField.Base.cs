/*
 * Holds one field entry of a ConfigurationQueryResult, pairing a DisplayField with a FieldLabel.
 * It is linked to its parent through ConfigurationQueryResultId and the ConfigurationQueryResult
 * navigation.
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
  /// Represents the ConfigurationQueryResultField entity.
  /// </summary>
  [Table("ConfigurationQueryResultField")]
  public class ConfigurationQueryResultField : EntityBase
  {
  
    #region Properties
    public virtual System.Guid ConfigurationQueryResultId   
    { 
      get; 
      set;
    }

    /// <summary>
    /// Unlike most strings in these entities, neither property has Required, so null passes
    /// validation. StringLength ignores null and fails only values over 100 characters.
    /// </summary>
    [StringLength(100)]
    public virtual string DisplayField { get; set; } = string.Empty;
        
    [StringLength(100)]
    public virtual string FieldLabel { get; set; } = string.Empty;
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual ConfigurationQueryResult ConfigurationQueryResult { get; set; }
          
      
    #endregion
  }
}
