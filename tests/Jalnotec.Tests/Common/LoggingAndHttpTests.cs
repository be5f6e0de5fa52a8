/*
 * Covers three shared services: the log4net logger with its duplicate filter, the
 * HttpClientProvider cache, and the SystemHelper process runner. The logging test sends log4net
 * output to a MemoryAppender. It also changes the static DuplicateLogMinutes and resets it in
 * finally, because that setting is global.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using log4net.Appender;
    using log4net.Config;
    using Xunit;

    public class LoggingAndHttpTests
    {
        [Fact]
        public void Logger_DropsDuplicatesWithinTheWindow_AndKeepsTheSource()
        {
            var appender = new MemoryAppender();
            // Configures the repository of the assembly holding LogHelper, so its loggers write to
            // the in-memory appender.
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LogHelper).Assembly), appender);
            // A unique message keeps events from other tests out of the count.
            var message = "duplicate " + Guid.NewGuid();
            try
            {
                Log4NetJalnotecLogger.DuplicateLogMinutes = () => 1;
                LogHelper.For(this).Error(message, "WebApi");
                // Same message and source within the one-minute window, so this repeat is dropped.
                LogHelper.For(this).Error(message, "WebApi");
                // This call differs in source and carries an exception, so it is logged.
                LogHelper.For(this).Error(message, new InvalidOperationException(), "Other");
                Log4NetJalnotecLogger.DuplicateLogMinutes = () => 0;
                // A window of zero turns the filter off, so this repeat is logged. For(Type) names
                // the logger the same way For(this) does.
                LogHelper.For(typeof(LoggingAndHttpTests)).Error(message, "WebApi");
            }
            finally
            {
                // Resets the static hook so later tests get the default window.
                Log4NetJalnotecLogger.DuplicateLogMinutes = null;
            }

            var events = appender.GetEvents().Where(o => (string)o.MessageObject == message).ToList();
            // Three events: the first call, the one from the other source, and the one made after
            // the window was set to zero.
            Assert.Equal(3, events.Count);
            Assert.Equal(typeof(LoggingAndHttpTests).FullName, events[0].LoggerName);
            Assert.Equal("WebApi", events[0].Properties["source"]);
            Assert.IsType<InvalidOperationException>(events[1].ExceptionObject);
        }

        [Fact]
        public void HttpClientProvider_SharesOneClientPerAddressAndHeaders()
        {
            var provider = new HttpClientProvider();
            var address = new Uri("http://127.0.0.1:9/api/");
            var headers = new[] { new KeyValuePair<string, string>("X-Api-Key", "k") };

            var client = provider.GetHttpClient(address, headers);

            // A separate provider returns the same client for the same address and headers, so the
            // cache is shared across providers.
            Assert.Same(client, new HttpClientProvider().GetHttpClient(address, headers));
            // Different headers give a different client.
            Assert.NotSame(client, provider.GetHttpClient(address));
            Assert.Equal(address, client.BaseAddress);
            Assert.Equal("k", client.DefaultRequestHeaders.GetValues("X-Api-Key").Single());
            // The overload with a timeout sets it on the client returned.
            Assert.Equal(TimeSpan.FromSeconds(30), provider.GetHttpClient(address, TimeSpan.FromSeconds(30)).Timeout);
        }

        [Fact]
        public void ExecuteApplication_ReturnsExitCodeAndBothOutputs()
        {
            // Exit code 3 and text on both streams let each part of the result be checked
            // separately.
            var output = new SystemHelper().ExecuteApplication("/bin/sh", "-c \"echo out; echo err >&2; exit 3\"");

            Assert.Equal(3, output.ExitCode);
            Assert.Equal("out", output.StandardOutput.Trim());
            Assert.Equal("err", output.StandardError.Trim());
            Assert.True(SystemHelper.ExistsOnPath("sh"));
            // A tool path that doesn't exist throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new SystemHelper().ExecuteApplication("/no/such/tool", string.Empty));
        }
    }
}
