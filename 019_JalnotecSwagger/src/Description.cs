namespace Jalnotec.Swagger
{
	/// <summary>
	/// A class to allow a type to be passed to Assembly.GetAssemby to facilitate loading the embedded resources in config.
	/// </summary>
	public class Description
	{
		/// <summary>
		/// Returns a fixed string on every call; it has no state, so every instance yields
		/// identical text.
		/// </summary>
		public string Text =>
			"A class to allow a type to be passed to Assembly.GetAssemby to facilitate loading the embedded resources in config.";
	}
}
