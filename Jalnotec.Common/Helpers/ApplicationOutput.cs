namespace Jalnotec.Common.Helpers
{
	/// <summary>
	/// What a finished external program left: its exit code and what it wrote.
	/// </summary>
	public class ApplicationOutput
	{
		public int ExitCode { get; set; }

		public string StandardOutput { get; set; }

		public string StandardError { get; set; }
	}
}
