namespace Jalnotec.Common.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;

	/// <summary>
	/// Runs the command-line compilers the theming uses.
	/// </summary>
	public class SystemHelper
	{
		/// <summary>
		/// True when the program is found in a folder of PATH, under its own name or with one of
		/// PATHEXT's extensions (sass is sass.bat on Windows).
		/// </summary>
		public static bool ExistsOnPath(string fileName)
		{
			var extensions = new[] { string.Empty }.Concat((Environment.GetEnvironmentVariable("PATHEXT") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
			return (Environment.GetEnvironmentVariable("PATH") ?? string.Empty)
				.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
				.Any(folder => extensions.Any(extension => File.Exists(Path.Combine(folder.Trim(), fileName + extension))));
		}

		/// <summary>
		/// Waits for the program to end and returns its exit code and output. A path with a folder
		/// in it must exist; a bare name is left to the system's search path. Supplied variables
		/// do not override ones the process already inherits.
		/// </summary>
		public ApplicationOutput ExecuteApplication(string pathToExe, string arguments, IList<KeyValuePair<string, string>> environmentVariables = null)
		{
			if ((pathToExe.Contains("/") || pathToExe.Contains("\\")) && !File.Exists(pathToExe))
			{
				throw new ArgumentException("There was no application found at " + pathToExe);
			}

			var startInfo = new ProcessStartInfo(pathToExe, arguments)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			foreach (var variable in environmentVariables ?? new List<KeyValuePair<string, string>>())
			{
				if (!startInfo.EnvironmentVariables.ContainsKey(variable.Key))
				{
					startInfo.EnvironmentVariables.Add(variable.Key, variable.Value);
				}
			}

			using (var process = Process.Start(startInfo))
			{
				// Both streams are read at once, so a program filling one cannot block on it.
				var error = process.StandardError.ReadToEndAsync();
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return new ApplicationOutput
				{
					ExitCode = process.ExitCode,
					StandardOutput = output,
					StandardError = error.Result
				};
			}
		}
	}
}
