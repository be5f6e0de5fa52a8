namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Sap;
    using Moq;
    using Xunit;

    using Wis = Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// The service's SAP query processor (010) through the connector stand-in, against the SAP stand-in
    /// stubs/Sap/sap.py on a free port of 127.0.0.1 (its default data file).
    /// </summary>
    public class SapProcessorTests
    {
        [Fact]
        public void BapiQuery_ReadsTheFunctionsTable_WithTheStepsImports()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "Sap")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }

            using (var sap = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(folder, "stubs", "Sap", "sap.py")} {port}") { UseShellExecute = false }))
            {
                try
                {
                    for (var i = 0; i < 100 && !Listening(port); i++)
                    {
                        Thread.Sleep(100);
                    }

                    var connection = new Wis.IntegrationConnection { Name = "SAP", TypeName = "SapDotNetConnector", Url = "127.0.0.1", AppServerService = port.ToString(), LogOn = "RFC", Password = EncryptionHelper.EncryptAes("secret") };
                    var step = new Wis.JobDefinitionStep
                    {
                        Sequence = 1, ObjectName = "Product", FromClause = "BAPI_MATERIAL_GETLIST", SelectClause = "MATNRLIST.MATERIAL, MATNRLIST.MATL_DESC",
                        JobDefinitionStepParameters = new[] { new Wis.JobDefinitionStepParameter { Name = "PLANT", Value = "1000", ValueType = "String", Sequence = 1 } }
                    };
                    var job = new Wis.IntegrationJob { Id = Guid.NewGuid(), IntegrationJobParameters = new[] { new Wis.IntegrationJobParameter { Value = "1000" } }, JobDefinition = new Wis.JobDefinition { IntegrationConnection = connection } };
                    var site = new Mock<SiteConnection>();

                    var result = new IntegrationProcessorBapiQuery().Execute(site.Object, job, step);

                    site.Verify(o => o.AddLogMessage(It.IsAny<string>(), IntegrationJobLogType.Error, It.IsAny<string>()), Times.Never);
                    Assert.Equal(new[] { "SAP-1001 Hex bolt M8", "SAP-1002 Hex nut M8" }, result.Tables["1Product"].Rows.Cast<DataRow>().Select(o => o["MATERIAL"] + " " + o["MATL_DESC"]));
                }
                finally
                {
                    sap.Kill();
                }
            }
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
