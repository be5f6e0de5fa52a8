/*
 * Holds one page of a Configuration, numbered by PageNumber. It carries a title, four script texts
 * (ScriptPromptWhen, ScriptOnEntry, ScriptPassFail, ScriptOnLeave) and two skip flags. It also
 * holds HTML, CSS and JavaScript output texts, each paired with an Override flag. The page belongs
 * to a Configuration through ConfigurationId and the Configuration navigation. It owns the
 * ConfigurationOption rows in ConfigurationOptions, whose items point back by ConfigurationPageId.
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
  /// Represents the ConfigurationPage entity.
  /// </summary>
  [Table("ConfigurationPage")]
  public class ConfigurationPage : EntityBase
  {
  
    #region Properties
    public virtual System.Guid ConfigurationId   
    { 
      get; 
      set;
    }

    /// <summary>
    /// PageNumber is the only int here with an initializer, so a new page counts as page 1 rather
    /// than 0 until it is set.
    /// </summary>
    public virtual int PageNumber { get; set; } = 1;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string PageTitle { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptPromptWhen { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptOnEntry { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptPassFail { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptOnLeave { get; set; } = string.Empty;
        
    public virtual bool SkipIfNoInputs { get; set; }
        
    public virtual bool SkipScriptsIfNoInputs { get; set; }
        
    /// <summary>
    /// HtmlOutput, CssOutput and JavaScriptOutput carry Required with empty strings allowed but no
    /// StringLength. Text of any length therefore passes validation, and so does an empty value.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public virtual string HtmlOutput { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string CssOutput { get; set; } = string.Empty;
        
    public virtual bool OverrideHtmlOutput { get; set; }
        
    public virtual bool OverrideCssOutput { get; set; }
        
    [Required(AllowEmptyStrings = true)]
    public virtual string JavaScriptOutput { get; set; } = string.Empty;
        
    public virtual bool OverrideJavaScriptOutput { get; set; }
            
    #endregion
  
    #region Navigation Properties
      
          
      public virtual Configuration Configuration { get; set; }
          
      
      
      public virtual ICollection<ConfigurationOption> ConfigurationOptions { get; set; } = new HashSet<ConfigurationOption>();

      
    #endregion
  }
}
