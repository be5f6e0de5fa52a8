namespace Jalnotec.Common.Providers
{
	using System;

	/// <summary>
	/// A clock fixed at the given time, used when the content context is overridden to a date.
	/// </summary>
	public class MockDateTimeProvider : DateTimeProvider
	{
		private readonly DateTimeOffset now;

		public MockDateTimeProvider(DateTimeOffset now)
		{
			this.now = now;
		}

		public override DateTimeOffset Now => this.now;
	}
}
