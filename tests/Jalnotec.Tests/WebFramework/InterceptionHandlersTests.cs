/*
 * Checks that a call to the pipeline factory resolved from the test database's locator, given
 * input that fails to parse, still leaves entering and exiting entries from the performance
 * handler and the application log, and adds to a Prometheus duration count labelled by type and
 * method. A log4net memory appender collects every event of the repository that LogHelper's
 * assembly uses, so the assertions read back what the interception wrote around the failing call.
 */
namespace Jalnotec.Tests.WebFramework
{
    using System.IO;
    using System.Linq;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;
    using Jalnotec.Tests.Data;
    using log4net.Appender;
    using log4net.Config;
    using Prometheus;
    using Xunit;

    /// <summary>
    /// A call through an intercepted service of the container the start builds writes its performance log
    /// (entering, and exiting with the time taken, even when the call fails), its trace log and its duration
    /// (045's handlers).
    /// </summary>
    public class InterceptionHandlersTests
    {
        [Fact]
        public void ACallThroughAnInterceptedService_WritesItsPerformanceAndTraceLogsAndDuration()
        {
            var appender = new MemoryAppender();
            // The appender must be configured before the pipeline call, because events logged
            // before this point are not captured.
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LogHelper).Assembly), appender);
            var pipes = TestDatabase.Locator.GetInstance<IPipeAssemblyFactory>();

            // The invalid XML makes the pipeline throw, which is what shows that the exit entry
            // and the duration are written on failure as well.
            Assert.ThrowsAny<System.Xml.XmlException>(() => pipes.ExecutePipeline(new CreatePunchOutSessionParameter { Xml = "not xml" }, new CreatePunchOutSessionResult()));

            // Loggers are matched by the end of their name, so any namespace in front of the
            // handler's name does not matter, and the cast assumes the message is a string.
            var lines = appender.GetEvents().Where(o => o.LoggerName.EndsWith("PerformanceLogHandler")).Select(o => (string)o.MessageObject).ToList();
            Assert.Contains("Entering ExecutePipeline...", lines);
            // The elapsed time changes from run to run, so only the text before it is checked.
            Assert.Contains(lines, o => o.StartsWith("Exiting ExecutePipeline ... Elapsed Milliseconds: "));
            var trace = appender.GetEvents().Where(o => o.LoggerName.EndsWith(".ApplicationLog")).Select(o => (string)o.MessageObject).ToList();
            Assert.Contains("Entering ExecutePipeline", trace);
            Assert.Contains("Exiting ExecutePipeline", trace);
            using (var metrics = new MemoryStream())
            {
                // The default registry is process-wide, so the test checks only that the labelled
                // count line is present and not its value.
                Metrics.DefaultRegistry.CollectAndExportAsTextAsync(metrics).GetAwaiter().GetResult();
                Assert.Contains("braretia_duration_seconds_count{type=\"CreatePunchOutSession\",method=\"ExecutePipeline\"}", System.Text.Encoding.UTF8.GetString(metrics.ToArray()));
            }
        }
    }
}
