/*
 * Runs IntegrationProcessorBapiQuery against a python3 process running stubs/Sap/sap.py, which
 * SapStandIn starts on a free loopback port and kills at the end of each using block. Each test
 * names a BAPI in the step's FromClause and table.FIELD pairs in its SelectClause. It executes the
 * step with a mocked SiteConnection, then checks the logged calls and the rows of the result
 * table.
 */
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
            using (var sap = new SapStandIn(null))
            {
                // FromClause names the function. SelectClause takes MATERIAL and MATL_DESC from
                // the MATNRLIST table. The PLANT step parameter carries the import value.
                var step = new Wis.JobDefinitionStep
                {
                    Sequence = 1, ObjectName = "Product", FromClause = "BAPI_MATERIAL_GETLIST", SelectClause = "MATNRLIST.MATERIAL, MATNRLIST.MATL_DESC",
                    JobDefinitionStepParameters = new[] { new Wis.JobDefinitionStepParameter { Name = "PLANT", Value = "1000", ValueType = "String", Sequence = 1 } }
                };
                var job = new Wis.IntegrationJob { Id = Guid.NewGuid(), IntegrationJobParameters = new[] { new Wis.IntegrationJobParameter { Value = "1000" } }, JobDefinition = new Wis.JobDefinition { IntegrationConnection = sap.Connection("SAP") } };
                // The mock has no setups and is loose, so AddLogMessage just returns its default
                // value; Verify later checks that no Error entry was logged.
                var site = new Mock<SiteConnection>();

                var result = new IntegrationProcessorBapiQuery().Execute(site.Object, job, step);

                site.Verify(o => o.AddLogMessage(It.IsAny<string>(), IntegrationJobLogType.Error, It.IsAny<string>()), Times.Never);
                // The key "1Product" matches the step's Sequence 1 followed by its ObjectName
                // "Product". Each row is read as MATERIAL plus a space plus MATL_DESC.
                Assert.Equal(new[] { "SAP-1001 Hex bolt M8", "SAP-1002 Hex nut M8" }, result.Tables["1Product"].Rows.Cast<DataRow>().Select(o => o["MATERIAL"] + " " + o["MATL_DESC"]));
            }
        }

        [Fact]
        public void BapiQuery_WithDebuggingOn_LogsTheReturnTablesMessages_AndReadsTheTable()
        {
            using (var sap = new SapStandIn(null))
            {
                var step = new Wis.JobDefinitionStep { Sequence = 1, ObjectName = "Product", FromClause = "BAPI_MATERIAL_GETLIST", SelectClause = "MATNRLIST.MATERIAL", JobDefinitionStepParameters = new Wis.JobDefinitionStepParameter[0] };
                // Unlike the first test, DebuggingEnabled is set, and neither the step nor the job
                // carries parameters.
                var job = new Wis.IntegrationJob { Id = Guid.NewGuid(), IntegrationJobParameters = new Wis.IntegrationJobParameter[0], JobDefinition = new Wis.JobDefinition { DebuggingEnabled = true, IntegrationConnection = sap.Connection("SAP") } };
                var site = new Mock<SiteConnection>();
                // Here every AddLogMessage call returns true, whatever its type.
                site.Setup(o => o.AddLogMessage(It.IsAny<string>(), It.IsAny<IntegrationJobLogType>(), It.IsAny<string>())).Returns(true);

                var result = new IntegrationProcessorBapiQuery().Execute(site.Object, job, step);

                site.Verify(o => o.AddLogMessage(It.IsAny<string>(), IntegrationJobLogType.Error, It.IsAny<string>()), Times.Never);
                // The Debug entry must contain the return table's MESSAGE field, rendered as
                // MESSAGE: "3 rows read".
                site.Verify(o => o.AddLogMessage(It.IsAny<string>(), IntegrationJobLogType.Debug, It.Is<string>(m => m.Contains("MESSAGE: \"3 rows read\""))));
                Assert.Equal(3, result.Tables["1Product"].Rows.Count);
            }
        }

        /// <summary>
        /// stubs/Sap/sap.py on a free port of 127.0.0.1, with its default data file or the given one.
        /// </summary>
        internal sealed class SapStandIn : IDisposable
        {
            /// <summary>
            /// The python3 process started in the constructor and killed by Dispose.
            /// </summary>
            private readonly Process process;

            public SapStandIn(string dataFile)
            {
                // Binding port 0 lets the operating system pick a free port; the listener is
                // stopped once the number is read, so sap.py can bind it.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                this.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test's base directory until a folder holding stubs/Sap is
                // found. TrimEnd drops a trailing separator so GetDirectoryName yields the parent
                // and not the same folder.
                while (!Directory.Exists(Path.Combine(folder, "stubs", "Sap")))
                {
                    folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
                }

                // Arguments are the script path, the port and the data file. A null dataFile
                // interpolates as empty, so only the port reaches the script. UseShellExecute
                // false starts python3 directly.
                this.process = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(folder, "stubs", "Sap", "sap.py")} {this.Port} {dataFile}") { UseShellExecute = false });
                // Polls up to 100 times, 100 ms apart (about 10 seconds), until a TCP connect
                // succeeds. If it never does, the constructor still returns and the test fails on
                // the query instead.
                for (var i = 0; i < 100 && !Listening(this.Port); i++)
                {
                    Thread.Sleep(100);
                }
            }

            public int Port { get; }

            public Wis.IntegrationConnection Connection(string name) => new Wis.IntegrationConnection { Name = name, TypeName = "SapDotNetConnector", Url = "127.0.0.1", AppServerService = this.Port.ToString(), LogOn = "RFC", Password = EncryptionHelper.EncryptAes("secret") };

            public void Dispose() => this.process.Kill();
        }

        /// <summary>
        /// True as soon as a TCP connection to the port opens, and that connection is closed at
        /// once. A SocketException, such as a refused connection while the script is still
        /// starting, gives false.
        /// </summary>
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
