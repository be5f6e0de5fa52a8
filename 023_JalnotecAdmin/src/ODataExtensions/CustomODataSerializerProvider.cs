/*
 * Picks the OData serializer for each EDM type. Entity types whose names end in "Dto",
 * "EntityDefinition" or "PropertyDefinition" get the default serializer. Every other entity type
 * gets one shared SecureEntitySerializer, and non-entity types fall back to the default.
 */
using System.Web.OData.Formatter.Serialization;

using Microsoft.OData.Edm;
using Microsoft.OData.Edm.Library;

namespace Jalnotec.Admin.ODataExtensions
{
    public class CustomODataSerializerProvider : DefaultODataSerializerProvider
    {
        private readonly SecureEntitySerializer secureEntitySerializer;

        public CustomODataSerializerProvider()
            : base()
        {
            this.secureEntitySerializer = new SecureEntitySerializer(this);
        }

        public override ODataEdmTypeSerializer GetEdmTypeSerializer(IEdmTypeReference edmType)
        {
            // The name exemption is checked only when the definition is an EdmEntityType; any
            // other entity definition goes straight to the secure serializer.
            if (edmType.Definition is EdmEntityType edmEntityType)
            {
                if (edmEntityType.Name.EndsWith("Dto") || edmEntityType.Name.EndsWith("EntityDefinition") || edmEntityType.Name.EndsWith("PropertyDefinition"))
                {
                    return base.GetEdmTypeSerializer(edmType);
                }
            }

            if (EdmTypeSemantics.IsEntity(edmType))
            {
                return this.secureEntitySerializer;
            }

            return base.GetEdmTypeSerializer(edmType);
        }
    }
}
