namespace Jalnotec.Common.Logging
{
	using System;

	/// <summary>
	/// The logger LogHelper hands out. Source names the caller's area (e.g. "WebApi"), context the
	/// request being served, if any.
	/// </summary>
	public interface IJalnotecLogger
	{
		void Debug(object message, Exception exception = null, string source = null, object context = null);

		void Debug(object message, string source);

		void Info(object message, Exception exception = null, string source = null, object context = null);

		void Info(object message, string source);

		void Warn(object message, Exception exception = null, string source = null, object context = null);

		void Error(object message, Exception exception = null, string source = null, object context = null);

		void Error(object message, string source);
	}
}
