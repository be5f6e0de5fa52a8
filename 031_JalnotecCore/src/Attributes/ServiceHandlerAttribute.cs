namespace Jalnotec.Core.Attributes
{
	/// <summary>
	/// Class-only marker naming the service a handler's messages come from.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ServiceHandlerAttribute : System.Attribute
	{
		// See the attribute guidelines at 
		//  http://go.microsoft.com/fwlink/?LinkId=85236
		public ServiceHandlerAttribute(string originatingService)
		{
			this.OriginatingService = originatingService;
		}

		// This is a positional argument
		public string OriginatingService { get; set; }
	}
}
