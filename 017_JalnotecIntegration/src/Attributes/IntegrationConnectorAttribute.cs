/*
 * Attribute that tags code with an IntegrationConnectorType, which can be set through the
 * constructor or as a named property.
 */
using System;

using Jalnotec.Integration.Enums;

namespace Jalnotec.Integration.Attributes
{
    public class IntegrationConnectorAttribute : Attribute
    {
        /// <summary>
        /// Leaves the connector type at zero, which is InRiver, unless the property is set by name.
        /// </summary>
        public IntegrationConnectorAttribute()
        {
        }

        public IntegrationConnectorAttribute(IntegrationConnectorType integrationConnectorType)
        {
            IntegrationConnectorType = integrationConnectorType;
        }

        public IntegrationConnectorType IntegrationConnectorType { get; set; }
    }
}
