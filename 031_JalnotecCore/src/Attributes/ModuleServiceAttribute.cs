
namespace Jalnotec.Core.Attributes
{
	/// <summary>
	/// Applies to classes only and may appear once per class; the assembly name is optional and
	/// stays null when omitted.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ModuleServiceAttribute : System.Attribute
	{
		// See the attribute guidelines at 
		//  http://go.microsoft.com/fwlink/?LinkId=85236
		public ModuleServiceAttribute(string serviceName, string projectName, string assemblyName = null)
		{
			this.ServiceName = serviceName;
			this.ProjectName = projectName;
			this.AssemblyName = assemblyName;
		}

		// This is a positional argument
		public string ServiceName { get; set; }

		// This is a positional argument
		public string ProjectName { get; set; }

		// This is a positional argument
		public string AssemblyName { get; set; }
	}
}
