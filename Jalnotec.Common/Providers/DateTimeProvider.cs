namespace Jalnotec.Common.Providers
{
	using System;

	/// <summary>
	/// The clock the platform reads its "now" from; content preview swaps in a
	/// MockDateTimeProvider to see the site as at another time.
	/// </summary>
	public class DateTimeProvider
	{
		public static DateTimeProvider Current { get; } = new DateTimeProvider();

		public virtual DateTimeOffset Now => DateTimeOffset.Now;
	}
}
