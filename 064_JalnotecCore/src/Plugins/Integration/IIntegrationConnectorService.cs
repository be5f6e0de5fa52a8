/*
 * Declares filtering implementation types and plugins by integration connector, and finding job
 * definitions for connectors. The import query returns connector names as strings, the same type
 * GetJobDefinitionsForIntegrationConnectors takes, so its output can be passed straight in.
 */
namespace Jalnotec.Core.Plugins.Integration
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IIntegrationConnectorService : IDependency
    {
        ICollection<Type> GetInterfaceImplementationsFilteredByIntegrationConnector(ICollection<Type> interfaceImplementations);

        ICollection<Plugin> GetPluginsFilteredByIntegrationConnector(ICollection<Plugin> plugins);

        ICollection<JobDefinition> GetJobDefinitionsForIntegrationConnectors(ICollection<string> integrationConnectors);

        ICollection<string> GetIntegrationConnectorsWithAvailableJobDefinitionsToImport();
    }
}
