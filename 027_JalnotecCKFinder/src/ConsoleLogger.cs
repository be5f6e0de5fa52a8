/*
 * Sends all CKFinder connector logging to the console. The factory returns a new ConsoleLogger for
 * every logger name. Every Debug, Warning, Error and Fatal overload routes to Info(message,
 * exception), so the levels look identical in the output.
 */
using CKSource.CKFinder.Connector.Core.Logs;
using System;

namespace Jalnotec.CKFinder
{
	/// <summary>
	/// Writes the log to console.
	/// </summary>
	public class ConsoleLoggerAdapterFactory : ILoggerAdapterFactory
	{
		/// <summary>
		/// Gets a ILoggerAdapter.
		/// </summary>
		/// <param name="loggerName">The name of the logger.</param>
		/// <returns>Console logger.</returns>
		public ILoggerAdapter GetLogger(string loggerName)
		{
			// The loggerName argument is ignored, and each call allocates a separate logger.
			return new ConsoleLogger();
		}
	}

	/// <summary>
	/// Writes the log to console.
	/// </summary>
	public class ConsoleLogger : ILoggerAdapter
	{
		/// <inheritdoc/>
		public void Debug(string message)
		{
			this.Info(message, null);
		}

		/// <inheritdoc/>
		public void Debug(string message, Exception exception)
		{
			this.Info(message, exception);
		}

		/// <inheritdoc/>
		public void Info(string message)
		{
			this.Info(message, null);
		}

		/// <inheritdoc/>
		public void Info(string message, Exception exception)
		{
			// The exception is always written on a second line; for calls without one,
			// Console.WriteLine(null) prints an empty line.
			Console.WriteLine(message);
			Console.WriteLine(exception);
		}

		/// <inheritdoc/>
		public void Warning(string message)
		{
			this.Info(message, null);
		}

		/// <inheritdoc/>
		public void Warning(string message, Exception exception)
		{
			this.Info(message, exception);
		}

		/// <inheritdoc/>
		public void Error(string message)
		{
			this.Info(message, null);
		}

		/// <inheritdoc/>
		public void Error(string message, Exception exception)
		{
			this.Info(message, exception);
		}

		/// <inheritdoc/>
		public void Fatal(string message)
		{
			this.Info(message, null);
		}

		/// <inheritdoc/>
		public void Fatal(string message, Exception exception)
		{
			this.Info(message, exception);
		}
	}
}
