/*
 * Data carrier describing an application entity: its resolved CLR type, its naming and label
 * strings, permission flags, assignments, property definitions and uniqueness settings. The
 * constructor resolves the type from a string. Every collection starts as an empty list and most
 * strings start empty, so fresh instances can be enumerated without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Jalnotec.Core.ApplicationDictionary
{
    public class EntityDefinitionDto
    {
        public EntityDefinitionDto(string entityType)
        {
            // Type.GetType returns null when the name cannot be resolved, for example a type name
            // with no assembly qualifier that lives outside the calling assembly and mscorlib. In
            // that case the ?. below leaves EntityTypeDisplay null as well.
            EntityType = Type.GetType(entityType);
            EntityTypeDisplay = EntityType?.FullName;
        }

        /// <summary>
        /// Json.NET skips this property, so serialized output carries only the EntityTypeDisplay
        /// name string. The private setter means only the constructor sets it.
        /// </summary>
        [JsonIgnore]
        public Type EntityType { get; private set; }

        public string EntityTypeDisplay { get; set; }

        /// <summary>
        /// Marks Name as the data-annotations key of this definition.
        /// </summary>
        [Key]
        public string Name { get; set; } = string.Empty;

        public string PluralizedName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        public string PluralizedLabel { get; set; } = string.Empty;

        public string DisplayNameFormat { get; set; } = string.Empty;

        public IList<Assignment> Assignments { get; set; } = new List<Assignment>();

        public string AssignmentPairs { get; set; }

        public IList<PropertyDefinitionDto> Properties { get; set; } = new List<PropertyDefinitionDto>();

        public bool IsArchivable { get; set; }

        public bool CanCreate { get; set; }

        public bool CanDelete { get; set; }

        public bool CanEdit { get; set; }

        public bool CanView { get; set; }

        public bool IsHidden { get; set; }

        public bool IsImmutable { get; set; }

        public bool EnforceSingleDefault { get; set; }

        public string EnforceSingleDefaultForProperty { get; set; }

        public string EnforceSingleDefaultPropertyName { get; set; }

        public ICollection<string> TranslatablePropertyNames { get; set; } = new List<string>();

        public string PotentialPropertiesForParentEntityId { get; set; } = string.Empty;

        /// <summary>
        /// Property: <see cref="Core.ApplicationDictionary.PropertyDefinitionDto.Name"/>
        /// </summary>
        public IList<string> UniqueConstraints { get; set; } = new List<string>();

        /// <summary>
        /// Property: <see cref="Core.ApplicationDictionary.PropertyDefinitionDto.PropertyName"/>
        /// </summary>
        public IList<string> UniqueConstraintLinks { get; set; } = new List<string>();
    }
}
