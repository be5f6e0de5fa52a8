namespace Jalnotec.Common.Logging
{
	using System;
	using System.Collections.Concurrent;
	using System.Web;

	using log4net;
	using log4net.Core;

	/// <summary>
	/// Writes through log4net. The source goes to the event's "source" property and the request
	/// URL of an HTTP context to "url", for appenders to lay out. The same level, logger, source
	/// and message written again within DuplicateLogMinutes is dropped; 0 minutes writes all.
	/// </summary>
	public class Log4NetJalnotecLogger : IJalnotecLogger
	{
		private static readonly ConcurrentDictionary<string, DateTime> LastWritten = new ConcurrentDictionary<string, DateTime>();

		private readonly ILog log;

		public Log4NetJalnotecLogger(Type type)
		{
			this.log = LogManager.GetLogger(type);
		}

		/// <summary>
		/// Read on each write; set by the site's start from the troubleshooting settings.
		/// </summary>
		public static Func<int> DuplicateLogMinutes { get; set; }

		public void Debug(object message, Exception exception = null, string source = null, object context = null) => this.Write(Level.Debug, message, exception, source, context);

		public void Debug(object message, string source) => this.Write(Level.Debug, message, null, source, null);

		public void Info(object message, Exception exception = null, string source = null, object context = null) => this.Write(Level.Info, message, exception, source, context);

		public void Info(object message, string source) => this.Write(Level.Info, message, null, source, null);

		public void Warn(object message, Exception exception = null, string source = null, object context = null) => this.Write(Level.Warn, message, exception, source, context);

		public void Error(object message, Exception exception = null, string source = null, object context = null) => this.Write(Level.Error, message, exception, source, context);

		public void Error(object message, string source) => this.Write(Level.Error, message, null, source, null);

		private void Write(Level level, object message, Exception exception, string source, object context)
		{
			var logger = this.log.Logger;
			if (!logger.IsEnabledFor(level) || IsRecentDuplicate(level, logger.Name, source, message))
			{
				return;
			}

			var loggingEvent = new LoggingEvent(typeof(Log4NetJalnotecLogger), logger.Repository, logger.Name, level, message, exception);
			if (source != null)
			{
				loggingEvent.Properties["source"] = source;
			}

			var url = GetUrl(context);
			if (url != null)
			{
				loggingEvent.Properties["url"] = url;
			}

			logger.Log(loggingEvent);
		}

		private static bool IsRecentDuplicate(Level level, string loggerName, string source, object message)
		{
			var minutes = DuplicateLogMinutes?.Invoke() ?? 0;
			if (minutes <= 0)
			{
				return false;
			}

			var key = level + "|" + loggerName + "|" + source + "|" + message;
			var now = DateTime.UtcNow;
			var recent = false;
			LastWritten.AddOrUpdate(key, now, (_, last) =>
			{
				recent = now - last < TimeSpan.FromMinutes(minutes);
				return recent ? last : now;
			});
			return recent;
		}

		private static string GetUrl(object context)
		{
			try
			{
				return (context as HttpContextBase)?.Request.Url?.ToString() ?? (context as HttpContext)?.Request.Url?.ToString();
			}
			catch (HttpException)
			{
				// The request is not available during application start.
				return null;
			}
		}
	}
}
