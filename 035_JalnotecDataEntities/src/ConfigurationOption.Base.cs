/*
 * Describes one option placed on a ConfigurationPage: its label and tooltip, default value, Type,
 * position and size, fields named for text, number and date limits, selection lists and script
 * texts. It points up to its page through ConfigurationPageId and the ConfigurationPage
 * navigation. It points down to its ConfigurationOptionConditions and to the
 * OrderLineConfigurationValues rows that record values entered against it on order lines. ParentId
 * can name another option, but no navigation property is declared for it.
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
  /// Represents the ConfigurationOption entity.
  /// </summary>
  [Table("ConfigurationOption")]
  public class ConfigurationOption : EntityBase
  {
    /// <summary>
    /// Every string property here starts as an empty string and carries Required with empty strings
    /// allowed, so validation rejects only null. Where StringLength is present it sets the upper
    /// bound: a 101-character Name fails, while one of 100 characters passes.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string Name { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string Description { get; set; } = string.Empty;
        
    /// <summary>
    /// Nullable, so null is a valid stored state. No Parent navigation is declared, so any related
    /// option has to be found by this value alone.
    /// </summary>
    public virtual System.Nullable<System.Guid> ParentId   
    { 
      get; 
      set;
    }

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string Type { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string LabelValue { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string ToolTip { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string DefaultValue { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string TextCharacterType { get; set; } = string.Empty;
        
    /// <summary>
    /// TextValidEntryList, the three SelectionList properties and the three Script properties have
    /// no StringLength, so validation puts no upper bound on their length.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public virtual string TextValidEntryList { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string ContainerFileType { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(1000)]
    public virtual string ContainerFileLocation { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string RadioButtonOrientation { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListDisplays { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListValues { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string SelectionListPriceAdjustment { get; set; } = string.Empty;
        
    /// <summary>
    /// Non-nullable key to the owning page, paired with the ConfigurationPage navigation below, so
    /// every option carries a page id.
    /// </summary>
    public virtual System.Guid ConfigurationPageId   
    { 
      get; 
      set;
    }

    /// <summary>
    /// Sequence and the other int, decimal and bool properties have no initializer, so a new option
    /// starts at 0, 0m or false until they are set.
    /// </summary>
    public virtual int Sequence { get; set; }
        
    public virtual bool IsVisible { get; set; }
        
    public virtual bool IsRequired { get; set; }
        
    public virtual bool SetAsFutureDefault { get; set; }
        
    public virtual int XPosition { get; set; }
        
    public virtual int YPosition { get; set; }
        
    public virtual int Height { get; set; }
        
    public virtual int Width { get; set; }
        
    public virtual bool IncludeInLineDescription { get; set; }
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string SubconfigurationPartNumber { get; set; } = string.Empty;
        
    public virtual int TextMinLength { get; set; }
        
    public virtual int TextMaxLength { get; set; }
        
    public virtual bool TextIsMultiline { get; set; }
        
    public virtual decimal NumberMinValue { get; set; }
        
    public virtual decimal NumberMaxValue { get; set; }
        
    public virtual decimal NumberDecimals { get; set; }
        
    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string SmartPartSegment { get; set; } = string.Empty;
        
    public virtual int SmartPartLength { get; set; }
        
    public virtual bool DateCheckRange { get; set; }
        
    public virtual int DateMaxDaysBack { get; set; }
        
    public virtual int DateMaxDaysForward { get; set; }
        
    public virtual bool ComboConditionalList { get; set; }
        
    public virtual bool ComboMultiSelect { get; set; }
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptPromptWhen { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptOnEntry { get; set; } = string.Empty;
        
    [Required(AllowEmptyStrings = true)]
    public virtual string ScriptOnLeave { get; set; } = string.Empty;
            
    /// <summary>
    /// Nested holder of four string constants. The longest, SubconfigurationPartType, is 20
    /// characters, well within the 100-character limit on Type.
    /// </summary>
    public class OptionType
    {
      public const string ComboBoxType = "ComboBox";
        
      public const string SubconfigurationPartType = "SubconfigurationPart";
        
      public const string CheckBoxType = "CheckBox";
        
      public const string RadioButtonsType = "RadioButtons";
            
    }
      
    #region Navigation Properties
      
          
      public virtual ConfigurationPage ConfigurationPage { get; set; }
          
      
      
      /// <summary>
      /// Both collections are created as empty HashSet instances, so code can add to them on a
      /// fresh option without a null check. The set uses the element type's equality to drop
      /// duplicates.
      /// </summary>
      public virtual ICollection<ConfigurationOptionCondition> ConfigurationOptionConditions { get; set; } = new HashSet<ConfigurationOptionCondition>();

      
      public virtual ICollection<OrderLineConfigurationValue> OrderLineConfigurationValues { get; set; } = new HashSet<OrderLineConfigurationValue>();

      
    #endregion
  }
}
