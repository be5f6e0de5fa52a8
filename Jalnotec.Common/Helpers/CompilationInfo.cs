namespace Jalnotec.Common.Helpers
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The compilers' outputs for a theme publish or compile, by theme id.
	/// </summary>
	public class CompilationInfo
	{
		public Dictionary<Guid, ICollection<ApplicationOutput>> ScriptCompilerOutput { get; set; }

		public Dictionary<Guid, ICollection<ApplicationOutput>> StyleCompilerOutput { get; set; }
	}
}
