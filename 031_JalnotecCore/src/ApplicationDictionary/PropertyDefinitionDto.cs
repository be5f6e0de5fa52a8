/*
 * Describes one entity property to clients: labels and hints, type, control and validator, flags,
 * grid column width, HTML attributes and custom validation messages. The constructor resolves the
 * property type from its name and falls back to a private placeholder type, so PropertyType is
 * never null after construction. PropertyType is left out of JSON, and the control type and
 * validator carry IgnoreDataMember.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    public class PropertyDefinitionDto
    {
        public PropertyDefinitionDto(string propertyType)
        {
            // An unresolved name gives NullType, so PropertyTypeDisplay then holds the
            // placeholder's full name,
            // Jalnotec.Core.ApplicationDictionary.PropertyDefinitionDto+NullType, rather than
            // null.
            this.PropertyType = System.Type.GetType(propertyType) ?? typeof(NullType);
            this.PropertyTypeDisplay = this.PropertyType?.FullName;
        }

        public Guid Id { get; set; } = Guid.Empty;

        public EntityDefinitionDto EntityDefinition { get; set; }

        [Key]
        public string Name { get; set; } = string.Empty;

        public string ParentProperty { get; set; }

        public string Label { get; set; } = string.Empty;

        public string HintText { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public string HintTextPropertyName { get; set; } = string.Empty;

        [JsonIgnore]
        public Type PropertyType { get; private set; }

        public string PropertyTypeDisplay { get; set; }

        [IgnoreDataMember]
        public IControlType ControlType { get; set; }

        [IgnoreDataMember]
        public IDataTypeValidator DataTypeValidator { get; set; }

        public int? NaturalKeySequence { get; set; }

        public bool IsTranslatable { get; set; }

        public bool IsRequired { get; set; }

        public bool IsCustomProperty { get; set; }

        public bool CanBeDisplayedInGrid { get; set; }

        public bool CanEdit { get; set; }

        public bool CanView { get; set; }

        public bool IsHidden { get; set; }

        public IDictionary<string, string> HtmlTagAttributes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Width defaults to 250 unless set.
        /// </summary>
        public int ColumnWidth { get; set; } = 250;
        
        public IDictionary<string, string> CustomValidationErrors { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Private placeholder used only as the fallback for unresolved property types.
        /// </summary>
        private class NullType { }
    }
}
