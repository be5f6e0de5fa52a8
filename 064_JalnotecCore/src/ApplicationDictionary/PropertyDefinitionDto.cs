/*
 * Holds the metadata for one property of an entity definition: labels, hints, grid and edit flags,
 * and validation and control settings. The constructor resolves the property's type from a
 * type-name string once. When resolution fails, it falls back to the private NullType and logs a
 * warning, so PropertyType is never null. PropertyType is kept out of JSON, and only its full name
 * travels, as PropertyTypeDisplay. ControlType and DataTypeValidator are excluded from
 * data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Jalnotec.Common.Logging;
using Newtonsoft.Json;

namespace Jalnotec.Core.ApplicationDictionary
{
    public class PropertyDefinitionDto
    {
        public PropertyDefinitionDto(string propertyType)
        {
            // Type.GetType returns null for a name it cannot resolve, and the fallback keeps
            // PropertyType non-null; a null propertyType makes Type.GetType throw
            // ArgumentNullException instead of falling back.
            this.PropertyType = Type.GetType(propertyType) ?? typeof(NullType);
            if (this.PropertyType == typeof(NullType))
            {
                LogHelper.For(this).Warn("Could not get type for " + propertyType);
            }

            // PropertyType is non-null at this point, so this always yields a name; for an
            // unresolved type it is NullType's full name, not the string that was passed in.
            this.PropertyTypeDisplay = this.PropertyType?.FullName;
        }

        public Guid Id { get; set; } = Guid.Empty;

        [Key]
        public string Name { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        public string HintText { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public string HintTextPropertyName { get; set; } = string.Empty;

        /// <summary>
        /// Starts empty, as does CustomValidationErrors, so callers can add entries without a null
        /// check.
        /// </summary>
        public IDictionary<string, string> HtmlTagAttributes { get; set; } = new Dictionary<string, string>();

        public IDictionary<string, string> CustomValidationErrors { get; set; } = new Dictionary<string, string>();

        public int ColumnWidth { get; set; } = 250;

        public bool IsSortable { get; set; } = true;

        public EntityDefinitionDto EntityDefinition { get; set; }

        public string ParentProperty { get; set; }

        /// <summary>
        /// Kept out of JSON; PropertyTypeDisplay carries the name instead. The private setter means
        /// only the constructor assigns it.
        /// </summary>
        [JsonIgnore]
        public Type PropertyType { get; private set; }

        public string PropertyTypeDisplay { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, as is DataTypeValidator, so neither comes
        /// back on deserialization and each must be set again.
        /// </summary>
        [IgnoreDataMember]
        public IControlType ControlType { get; set; }

        [IgnoreDataMember]
        public IDataTypeValidator DataTypeValidator { get; set; }

        public int? NaturalKeySequence { get; set; }

        public bool IsTranslatable { get; set; }

        public bool IsRequired { get; set; }

        public bool IsAlignLeft { get; set; }

        public bool IsCustomProperty { get; set; }

        public bool ToolTipAfterLabel { get; set; }

        public bool CanBeDisplayedInGrid { get; set; }

        public bool CanEdit { get; set; }

        public bool CanView { get; set; }

        public bool IsHidden { get; set; }

        public bool SyncToPim { get; set; }

        public bool IsPii { get; set; }

        public bool HideFromImportExport { get; set; }

        public bool HtmlBodyOnly { get; set; }

        public string EntityPluralizedName { get; set; }

        public string TranslatedLabel { get; set; }

        /// <summary>
        /// Marker type for type names that cannot be resolved; it is private, so outside code can
        /// tell it apart only through PropertyTypeDisplay.
        /// </summary>
        private class NullType
        {
        }
    }
}
