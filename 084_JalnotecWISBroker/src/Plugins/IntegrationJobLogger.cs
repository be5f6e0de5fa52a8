/*
 * Writes job log messages both to a log4net logger and to the per-job log kept by the site
 * connection. Each severity method goes through AddLogMessage, which tags the text with the
 * calling class name and throws if the site refuses it. Debug messages reach the job log only when
 * debugging is enabled on the job definition or on its integration connection.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker.WebIntegrationService;
    using log4net;

    /// <inheritdoc />
    public class IntegrationJobLogger : IIntegrationJobLogger
    {
        /// <inheritdoc />
        public IntegrationJobLogger(SiteConnection siteConnection, IntegrationJob integrationJob)
        {
            // IsDebuggingEnabled reads JobDefinition on every Debug call, so a missing definition
            // is rejected here rather than failing later.
            if (siteConnection == null)
            {
                throw new ArgumentNullException("siteConnection", "The Site Connection is null.");
            }

            if (integrationJob == null)
            {
                throw new ArgumentNullException("integrationJob", "The Integration Job is null.");
            }

            if (integrationJob.JobDefinition == null)
            {
                throw new ArgumentNullException("integrationJob.JobDefinition", "The Integration Job has a null Job Definition.");
            }

            this.SiteConnection = siteConnection;
            this.IntegrationJob = integrationJob;
            // Every instance uses the logger named after WindowsIntegrationBroker, not after this
            // class.
            this.Logger = LogManager.GetLogger(typeof(WindowsIntegrationBroker));
        }

        /// <inheritdoc />
        public virtual void Debug(string message, bool doLogger = true)
        {
            // This check comes before AddLogMessage, so nothing is written when debugging is off,
            // not even the log4net line.
            if (this.IsDebuggingEnabled())
            {
                this.AddLogMessage(message, doLogger, IntegrationJobLogType.Debug);
            }
        }

        /// <inheritdoc />
        public virtual void Info(string message, bool doLogger = true)
        {
            this.AddLogMessage(message, doLogger, IntegrationJobLogType.Info);
        }

        /// <inheritdoc />
        public virtual void Warn(string message, bool doLogger = true)
        {
            this.AddLogMessage(message, doLogger, IntegrationJobLogType.Warn);
        }

        /// <inheritdoc />
        public virtual void Error(string message, bool doLogger = true)
        {
            this.AddLogMessage(message, doLogger, IntegrationJobLogType.Error);
        }

        /// <inheritdoc />
        public virtual void Fatal(string message, bool doLogger = true)
        {
            this.AddLogMessage(message, doLogger, IntegrationJobLogType.Fatal);
        }

        /// <inheritdoc />
        public virtual bool ThresholdReached()
        {
            return this.SiteConnection.ThresholdReached(this.IntegrationJob.Id.ToString());
        }

        /// <inheritdoc />
        public virtual void AddLogMessage(string message, bool doLogger, IntegrationJobLogType severity)
        {
            if (doLogger)
            {
                // Every severity goes to log4net at Debug level, and this happens before the
                // debugging check, so a Debug message passed straight to this method still reaches
                // log4net.
                this.Logger.Debug(message);
            }

            if (severity == IntegrationJobLogType.Debug && !this.IsDebuggingEnabled())
            {
                return;
            }

            // The calling class name and the text are joined by a NUL character, e.g. 'Importer',
            // NUL, 'Row 5 failed'.
            message = $"{this.GetCallingMethod()}\0{message}";

            // A false return from the site becomes an exception, so a failed log write interrupts
            // the caller.
            if (!this.SiteConnection.AddLogMessage(this.IntegrationJob.Id.ToString(), severity, message))
            {
                throw new Exception("Unable to log message to job");
            }
        }

        private bool IsDebuggingEnabled()
        {
            return this.IntegrationJob.JobDefinition.IntegrationConnection.DebuggingEnabled ||
                   this.IntegrationJob.JobDefinition.DebuggingEnabled;
        }

        /// <summary>
        /// Gets the calling method name.
        /// </summary>
        /// <returns>The calling method name.</returns>
        protected virtual string GetCallingMethod()
        {
            // Frame 1 is the method that called GetCallingMethod. Frames are skipped while their
            // declaring type has the same simple name as this instance's runtime type, so the
            // first frame outside the logger is named.
            var frame = 1;

            var declaringType = new System.Diagnostics.StackFrame(frame).GetMethod()?.DeclaringType;
            while ((declaringType != null) && this.GetType().Name.Equals(declaringType.ToString().Split(new[] { '.' }).Last()))
            {
                frame++;
                declaringType = new System.Diagnostics.StackFrame(frame).GetMethod()?.DeclaringType;
            }

            var method = new System.Diagnostics.StackFrame(frame).GetMethod();

            // For a nested type, such as a compiler-generated closure, ReflectedType gives the
            // enclosing class. Otherwise the declaring type's own name is used, or an empty string
            // when no method is found.
            return method?.DeclaringType?.ReflectedType?.Name ?? method?.DeclaringType?.Name ?? string.Empty;
        }

        /// <summary>
        /// Gets the log4Net logger.
        /// </summary>
        protected readonly ILog Logger;
        /// <summary>
        /// Gets the site connection.
        /// </summary>
        protected readonly SiteConnection SiteConnection;
        /// <summary>
        /// Gets the integration job.
        /// </summary>
        protected readonly IntegrationJob IntegrationJob;
    }
}
