/*
 * Groups stored results under a QueryName, which may be empty but not null and may be at most 255
 * characters long. It owns two child sets, ConfigurationQueryResultField rows and
 * ConfigurationQueryResultValue rows, each of which points back through
 * ConfigurationQueryResultId.
 */
using Jalnotec.Core.Interfaces.MultiTenant;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System.Xml.Serialization;

using Jalnotec.Common.Helpers;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
  /// <summary>
  /// Represents the ConfigurationQueryResult entity.
  /// </summary>
  [Table("ConfigurationQueryResult")]
  public class ConfigurationQueryResult : EntityBase
  {
  
    #region Properties
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string QueryName { get; set; } = string.Empty;
            
    #endregion
  
    #region Navigation Properties
      
      
      
      /// <summary>
      /// Both sets start as empty HashSet instances, so a new result can take children without a
      /// null check.
      /// </summary>
      public virtual ICollection<ConfigurationQueryResultField> ConfigurationQueryResultFields { get; set; } = new HashSet<ConfigurationQueryResultField>();

      
      
      public virtual ICollection<ConfigurationQueryResultValue> ConfigurationQueryResultValues { get; set; } = new HashSet<ConfigurationQueryResultValue>();

      
    #endregion
  }
}
