namespace Jalnotec.Common.Logging
{
	using System;

	/// <summary>
	/// Entry point for logging: LogHelper.For(this).Error(...). The logger is named after the
	/// caller's type; a Type passed in names the logger itself.
	/// </summary>
	public static class LogHelper
	{
		public static IJalnotecLogger For(this object caller)
		{
			return ForType(caller as Type ?? caller?.GetType() ?? typeof(LogHelper));
		}

		public static IJalnotecLogger ForType(Type type)
		{
			return new Log4NetJalnotecLogger(type);
		}
	}
}
