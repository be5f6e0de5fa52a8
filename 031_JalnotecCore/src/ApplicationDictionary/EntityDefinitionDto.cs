/*
 * Describes an entity to clients: names and labels, permission flags, property definitions, unique
 * constraints, assignments and single-default settings. The constructor resolves the entity type
 * from a type name; the resolved Type is left out of JSON and its full name is exposed as
 * EntityTypeDisplay instead.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;

    /// <summary>
    /// One assignable property: its name, label, a filter string and instructional text.
    /// </summary>
    public class Assignment
    {
        public string PropertyName { get; set; }

        public string Label { get; set; }

        public string Filter { get; set; }

        public string InstructionalText { get; set; }
    }

    public class EntityDefinitionDto
    {
        public EntityDefinitionDto(string entityType)
        {
            // Type.GetType returns null when the name cannot be resolved, for example a type
            // outside the calling assembly and mscorlib given without its assembly name, leaving
            // EntityType null.
            this.EntityType = System.Type.GetType(entityType);
            // The null-conditional keeps EntityTypeDisplay null instead of throwing when
            // resolution failed.
            this.EntityTypeDisplay = this.EntityType?.FullName;
        }

        /// <summary>
        /// Most strings here default to empty; AssignmentPairs and both EnforceSingleDefault
        /// strings have no initializer and stay null until set.
        /// </summary>
        [Key]
        public string Name { get; set; } = string.Empty;

        public string PluralizedName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        public string PluralizedLabel { get; set; } = string.Empty;

        [JsonIgnore]
        public Type EntityType { get; private set; }

        public string EntityTypeDisplay { get; set; }

        public string DisplayNameFormat { get; set; } = string.Empty;

        public string AssignmentPairs { get; set; }

        /// <summary>
        /// Lists start empty so callers can append without null checks.
        /// </summary>
        public IList<Assignment> Assignments { get; set; } = new List<Assignment>();

        public bool IsArchivable { get; set; }

        public bool CanCreate { get; set; }

        public bool CanDelete { get; set; }

        public bool CanEdit { get; set; }

        public bool CanView { get; set; }

        public bool IsHidden { get; set; }

        public bool IsImmutable { get; set; }

        public IList<PropertyDefinitionDto> Properties { get; set; } = new List<PropertyDefinitionDto>();

        public string PotentialPropertiesForParentEntityId { get; set; } = string.Empty;

        public IList<string> UniqueConstraints { get; set; } = new List<string>();

        public IList<string> UniqueConstraintLinks { get; set; } = new List<string>();

        public bool EnforceSingleDefault { get; set; }

        public string EnforceSingleDefaultForProperty { get; set; }

        public string EnforceSingleDefaultPropertyName { get; set; }
    }
}
