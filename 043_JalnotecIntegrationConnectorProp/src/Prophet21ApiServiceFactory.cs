/*
 * Builds a Prophet21ApiService from an integration connection's URL, logon and AES-decrypted
 * password. When the caller passes no connection, it reads the configured connection id from
 * IntegrationConnectorSettings and loads that record through a new unit of work. It throws
 * ArgumentException if that id is blank or no record matches it.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.Connector.Prophet21.Services
{
    using System;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// Keeps only its two injected dependencies, so each call builds and returns a new service
    /// instance.
    /// </summary>
    internal sealed class Prophet21ApiServiceFactory : IProphet21ApiServiceFactory, ISingletonLifetime
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly IDependencyLocator dependencyLocator;

        public Prophet21ApiServiceFactory(IUnitOfWorkFactory unitOfWorkFactory, IDependencyLocator dependencyLocator)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.dependencyLocator = dependencyLocator;
        }

        public IProphet21ApiService GetProphet21ApiService(IntegrationConnection integrationConnection = null)
        {
            integrationConnection = GetIntegrationConnection(integrationConnection);

            // The stored password is encrypted and is decrypted only here, just before the service
            // is constructed.
            var password = EncryptionHelper.DecryptAes(integrationConnection.Password);

            return new Prophet21ApiService(integrationConnection.Url, integrationConnection.LogOn, password);
        }

        private IntegrationConnection GetIntegrationConnection(IntegrationConnection integrationConnection)
        {
            if (integrationConnection != null)
            {
                return integrationConnection;
            }

            // Only reached when the caller passed null; both failure paths below throw the same
            // message.
            var connectionId = this.dependencyLocator.GetInstance<IntegrationConnectorSettings>().Prophet21IntegrationConnectionId;
            if (connectionId.IsBlank())
            {
                throw new ArgumentException("Prophet 21 Integration Connector requires an Integration Connection.");
            }

            integrationConnection = this.unitOfWorkFactory.GetUnitOfWork().GetRepository<IntegrationConnection>().Get(connectionId);
            // The cast to object forces a reference null check, bypassing any overloaded == on the
            // entity type.
            if ((object)integrationConnection == null)
            {
                throw new ArgumentException("Prophet 21 Integration Connector requires an Integration Connection.");
            }

            return integrationConnection;
        }
    }
}
