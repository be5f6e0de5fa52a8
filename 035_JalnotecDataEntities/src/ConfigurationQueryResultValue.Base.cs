/*
 * Holds one stored result of a ConfigurationQueryResult as ResultXml text. It is linked to its
 * parent through ConfigurationQueryResultId and the ConfigurationQueryResult navigation.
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
  /// Represents the ConfigurationQueryResultValue entity.
  /// </summary>
  [Table("ConfigurationQueryResultValue")]
  public class ConfigurationQueryResultValue : EntityBase
  {
  
    #region Properties
    public virtual System.Guid ConfigurationQueryResultId   
    { 
      get; 
      set;
    }

    /// <summary>
    /// Required with empty strings allowed and no StringLength, so an empty string or text of any
    /// length passes validation, while null is rejected.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public virtual string ResultXml { get; set; } = string.Empty;
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual ConfigurationQueryResult ConfigurationQueryResult { get; set; }
          
      
    #endregion
  }
}
