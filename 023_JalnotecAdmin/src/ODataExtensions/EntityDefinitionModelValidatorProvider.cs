/*
 * Extends data-annotation validation for the admin API so that a property of an entity type also
 * gets a required check when its entity definition marks it required.
 */
namespace Jalnotec.Admin.ODataExtensions
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.Http.Metadata;
    using System.Web.Http.Validation;
    using System.Web.Http.Validation.Providers;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// The admin API's model validation: an entity property's annotations, and the property marked
    /// required in its entity's definition.
    /// </summary>
    public class EntityDefinitionModelValidatorProvider : DataAnnotationsModelValidatorProvider
    {
        protected override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, IEnumerable<ModelValidatorProvider> validatorProviders, IEnumerable<System.Attribute> attributes)
        {
            var containerType = metadata.ContainerType;
            // Only properties of EntityBase types are considered, and a property that already
            // carries a RequiredAttribute is left as it is, so no second required check is added.
            if (containerType != null && metadata.PropertyName != null && typeof(EntityBase).IsAssignableFrom(containerType) && !attributes.OfType<RequiredAttribute>().Any())
            {
                // The definition is looked up by the CLR type name with no user name; a missing
                // definition or property leaves the attributes unchanged.
                var property = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>().GetByName(containerType.Name)?.Properties
                    .FirstOrDefault(o => o.Name == metadata.PropertyName);
                if (property?.IsRequired == true)
                {
                    // AllowEmptyStrings lets an empty string pass, so only a missing value fails
                    // this check.
                    attributes = attributes.Concat(new[] { new RequiredAttribute { AllowEmptyStrings = true } });
                }
            }

            return base.GetValidators(metadata, validatorProviders, attributes);
        }
    }
}
