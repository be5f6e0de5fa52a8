namespace Jalnotec.Common.Dependencies
{
	using System;

	/// <summary>
	/// Thrown when a service, or the registration named by a key, cannot be resolved.
	/// </summary>
	[Serializable]
	public class ActivationException : Exception
	{
		public ActivationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
