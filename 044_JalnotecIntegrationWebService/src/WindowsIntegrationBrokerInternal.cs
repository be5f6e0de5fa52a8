/*
 * Broker used for integration jobs that run inside the web service. It registers a DataSet chunk
 * disassembler in the container it receives. It turns off delta processing and archiving by
 * passing data through unchanged or returning an empty string. It limits plugin discovery to
 * assemblies already loaded in the current AppDomain.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Integration.WebService;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Client;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    using Unity;

    /// <summary>
    /// Used to control all aspects of data integration. Every integration job call is executed through this broker.
    /// </summary>
    public class WindowsIntegrationBrokerInternal : WindowsIntegrationBroker, IDependency
    {
        public WindowsIntegrationBrokerInternal(IUnityContainer unityContainer, IDataSetStorage dataSetStorage)
            : base(unityContainer, dataSetStorage)
        {
            // The registration goes into the container that was passed in, so it affects every
            // later resolution of IChunkDisassembler<DataSet> from that container, not just this
            // broker.
            unityContainer.RegisterType<IChunkDisassembler<DataSet>, ChunkDisassemblerFromDataSet>();
        }

        public override DataSet ProcessDeltaDataSet(SiteConnection siteConnection, IntegrationJob integrationJob, DataSet integrationDataSet)
        {
            // No delta is computed; the incoming DataSet is returned as it is.
            return integrationDataSet;
        }

        public override string ArchiveDataSet(SiteConnection siteConnection, IntegrationJob integrationJob, DataSet results)
        {
            // Nothing is archived; the empty string is returned in place of an archive result.
            return string.Empty;
        }

        protected override IEnumerable<Assembly> GetCustomAssemblies(SiteConnection siteConnection)
        {
            // Only assemblies already loaded when this runs are scanned, and only those whose
            // simple name equals "extensions" ignoring case. If none is loaded, the result is
            // empty.
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(o => o.GetName().Name.EqualsIgnoreCase("extensions"));
        }

        protected override IEnumerable<Assembly> GetStandardAssemblies()
        {
            var regEx = new System.Text.RegularExpressions.Regex(@"Jalnotec\.WIS\..*", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Any loaded assembly whose name contains "Jalnotec.WIS." counts as standard, except a
            // name ending in "Jalnotec.WIS.Sap".
            return AppDomain.CurrentDomain.GetAssemblies().Where(o => regEx.IsMatch(o.GetName().Name) && !o.GetName().Name.EndsWithIgnoreCase("Jalnotec.WIS.Sap"));
        }
    }
}
