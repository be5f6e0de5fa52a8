/*
 * Supplies SAP .NET Connector logon settings built from a stored integration connection. The
 * constructor accepts only connections whose TypeName is the SapDotNetConnector type, so other
 * types fail with an exception before any SAP call. GetParameters maps the connection's fields
 * onto RfcConfigParameters keys and decrypts the stored password. It adds the host, service,
 * system and group keys only when their values are non-empty.
 */
namespace Jalnotec.WIS.Sap
{
    using System;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    using SAP.Middleware.Connector;

    public class SapDestinationConfiguration : IDestinationConfiguration
    {
        protected readonly IntegrationConnection IntegrationConnection;

        public SapDestinationConfiguration(IntegrationConnection integrationConnection)
        {
            if (integrationConnection.TypeName != IntegrationConnectionType.SapDotNetConnector.ToString())
            {
                throw new Exception("Only the SapDotNetConnection Integration Connection type is supported");
            }

            this.IntegrationConnection = integrationConnection;
        }

        /// <summary>
        /// ConfigurationChanged is declared for the interface but never raised here, consistent
        /// with this returning false.
        /// </summary>
        public bool ChangeEventsSupported()
        {
            return false;
        }

        public event RfcDestinationManager.ConfigurationChangeHandler ConfigurationChanged;

        /// <summary>
        /// The destinationName argument is not read. NAME always comes from the wrapped connection,
        /// so the same settings are returned for any name passed.
        /// </summary>
        public RfcConfigParameters GetParameters(string destinationName)
        {
            var parameters = new RfcConfigParameters();
            parameters["NAME"] = this.IntegrationConnection.Name;
            parameters["SYSNR"] = this.IntegrationConnection.SystemNumber;
            parameters["CLIENT"] = this.IntegrationConnection.Client;
            parameters["USER"] = this.IntegrationConnection.LogOn;
            // The password is held encrypted on the connection and is decrypted with
            // EncryptionHelper.DecryptAes each time parameters are built.
            parameters["PASSWD"] = EncryptionHelper.DecryptAes(this.IntegrationConnection.Password);
            parameters["LANG"] = this.IntegrationConnection.Language;
            parameters["MAX_POOL_SIZE"] = this.IntegrationConnection.ConnectionsLimit;
            parameters["IDLE_TIMEOUT"] = this.IntegrationConnection.ConnectionTimeout;

            // Optional keys are left out entirely when empty. A connection can then describe
            // either a direct application server (ASHOST) or a message-server and logon-group
            // setup (MSHOST, GROUP) without blank entries.
            if (!string.IsNullOrEmpty(this.IntegrationConnection.Url))
            {
                parameters["ASHOST"] = this.IntegrationConnection.Url;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.AppServerService))
            {
                parameters["ASSERV"] = this.IntegrationConnection.AppServerService;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.MessageServerHost))
            {
                parameters["MSHOST"] = this.IntegrationConnection.MessageServerHost;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.MessageServerService))
            {
                parameters["MSSERV"] = this.IntegrationConnection.MessageServerService;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.GatewayHost))
            {
                parameters["GWHOST"] = this.IntegrationConnection.GatewayHost;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.GatewayService))
            {
                parameters["GWSERV"] = this.IntegrationConnection.GatewayService;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.SystemId))
            {
                parameters["SYSID"] = this.IntegrationConnection.SystemId;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.SystemIds))
            {
                parameters["SYS_IDS"] = this.IntegrationConnection.SystemIds;
            }

            if (!string.IsNullOrEmpty(this.IntegrationConnection.LogonGroup))
            {
                parameters["GROUP"] = this.IntegrationConnection.LogonGroup;
            }

            return parameters;
        }
    }
}
