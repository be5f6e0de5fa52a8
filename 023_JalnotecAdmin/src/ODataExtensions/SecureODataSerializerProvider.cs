/*
 * Picks serializers so that entity types are written by one shared SecureResourceSerializer. Types
 * whose short names end in Dto, EntityDefinition or PropertyDefinition keep the default
 * serializer, as do all non-entity types.
 */
using System;
using Microsoft.AspNet.OData.Formatter.Serialization;

using Microsoft.OData.Edm;

namespace Jalnotec.Admin.ODataExtensions
{
    public class SecureODataSerializerProvider : DefaultODataSerializerProvider
    {
        private readonly SecureResourceSerializer secureResourceSerializer;

        public SecureODataSerializerProvider(IServiceProvider rootContainer)
            : base(rootContainer)
        {
            // One serializer instance is built per provider and is given this provider, so nested
            // values it writes are resolved here too.
            this.secureResourceSerializer = new SecureResourceSerializer(this);
        }

        public override ODataEdmTypeSerializer GetEdmTypeSerializer(IEdmTypeReference edmType)
        {
            var definition = edmType.Definition as EdmEntityType;
            // The suffix test is case-sensitive and applies only to entity types; e.g. an entity
            // named UserDto goes to the default serializer.
            if (definition != null && (definition.Name.EndsWith("Dto") ||
                                                definition.Name.EndsWith("EntityDefinition") ||
                                                definition.Name.EndsWith("PropertyDefinition")))
            {
                return base.GetEdmTypeSerializer(edmType);
            }

            return !EdmTypeSemantics.IsEntity(edmType)
                ? base.GetEdmTypeSerializer(edmType)
                : this.secureResourceSerializer;
        }
    }
}
