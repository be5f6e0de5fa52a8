/*
 * Gives each entity a Guid key, audit stamps and a set of name/value custom properties.
 * GetProperty and SetProperty both go through GetOrCreateCustomProperty. That method matches a
 * name with EqualsIgnoreCase and, if no property matches, adds a new CustomProperty carrying this
 * Id and a table name taken from the runtime type.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;

    using Newtonsoft.Json;

    public abstract class EntityBase : IBusinessObject
    {
        /// <summary>
        /// JsonProperty Order -2 puts Id ahead of all properties left at the default order when
        /// serialized with Newtonsoft.Json.
        /// </summary>
        [JsonProperty(Order = -2)]
        [Key]
        public virtual Guid Id { get; set; }

        public virtual DateTimeOffset CreatedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTimeOffset ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual ICollection<CustomProperty> CustomProperties { get; set; } = new List<CustomProperty>();

        [NotMapped]
        internal virtual bool? Unassign { get; set; }

        /// <summary>
        /// With no default, a missing property yields null and nothing is added. With a default, a
        /// missing property is created with that value and stays in CustomProperties.
        /// </summary>
        public string GetProperty(string name, string defaultValue = null)
        {
            return this.GetOrCreateCustomProperty(name, defaultValue, true)?.Value;
        }

        public virtual void SetProperty(string name, string value)
        {
            // Passes value as the default, so a new entry already holds it, and the assignment
            // updates an existing one. A null value still creates an entry, because creation is
            // skipped only on the read path.
            var parameter = this.GetOrCreateCustomProperty(name, value);
            parameter.Value = value;
        }

        private CustomProperty GetOrCreateCustomProperty(string name, string defaultValue, bool skipCreationForNullValue = false)
        {
            var customProperty = this.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(name));
            if (customProperty != null)
            {
                return customProperty;
            }

            if (defaultValue == null && skipCreationForNullValue)
            {
                return null;
            }

            var parentTable = this.GetParentTable();

            // ParentId copies Id at this moment, so a later change to Id does not reach entries
            // already created.
            customProperty = new CustomProperty
            {
                ParentId = this.Id,
                Name = name,
                Value = defaultValue,
                ParentTable = parentTable,
            };
            this.CustomProperties.Add(customProperty);
            return customProperty;
        }

        /// <summary>
        /// Cuts the runtime type name at its last underscore: 'Dealer_1A2B' gives 'Dealer', while
        /// 'Dealer' or '_Dealer' (index 0) stays whole.
        /// </summary>
        private string GetParentTable()
        {
            var typeName = this.GetType().Name;
            var derivedSuffixIndex = typeName.LastIndexOf("_", StringComparison.InvariantCulture);
            if (derivedSuffixIndex > 0)
            {
                typeName = typeName.Substring(0, derivedSuffixIndex);
            }

            return typeName;
        }
    }
}
