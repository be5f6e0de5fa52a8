/*
 * Records one value entered for a ConfigurationOption on an OrderLine, along with the page and
 * option sequence numbers, the OptionValue text and a decimal PriceImpact. It refers to both
 * parents by key and by navigation, and ConfigurationOption lists these rows in
 * OrderLineConfigurationValues.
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
  /// Represents the OrderLineConfigurationValue entity.
  /// </summary>
  [Table("OrderLineConfigurationValue")]
  public class OrderLineConfigurationValue : EntityBase
  {
  
    #region Properties
    public virtual System.Guid OrderLineId   
    { 
      get; 
      set;
    }

    public virtual System.Guid ConfigurationOptionId   
    { 
      get; 
      set;
    }

    /// <summary>
    /// Both sequence numbers are stored on this row rather than read from the linked page or
    /// option, so they keep the values that were set when the row was written.
    /// </summary>
    public virtual int PageSequence { get; set; }
        
    public virtual int OptionSequence { get; set; }
        
    [Required(AllowEmptyStrings = true)]
    public virtual string OptionValue { get; set; } = string.Empty;
        
    public virtual decimal PriceImpact { get; set; }
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual ConfigurationOption ConfigurationOption { get; set; }
          
      
              
      public virtual OrderLine OrderLine { get; set; }
          
      
    #endregion
  }
}
