/*
 * Starts an external program and blocks until it exits, optionally adding environment variables to
 * the child process. Nothing about the program's output or exit code is returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace NordeFen {
    public class SystemHelper {
        public static void ExecuteApplication(string pathToExe, string args, IList<KeyValuePair<string, string>> environmentVariables = null) {
            // Only a value containing a path separator is checked on disk; a bare name such as
            // cmd.exe is left for the system to resolve.
            if (pathToExe.Contains("/") || pathToExe.Contains("\\")) {
                if (!File.Exists(pathToExe)) {
                    throw new ArgumentException("There was no application found at " + pathToExe);
                }
            }
            // UseShellExecute must be false for the EnvironmentVariables set below to apply.
            ProcessStartInfo processStartInfo = new ProcessStartInfo(pathToExe, args) {
                UseShellExecute = false
            };
            if (environmentVariables != null) {
                foreach (KeyValuePair<string, string> environmentVariable in environmentVariables) {
                    // A variable already inherited from the parent is kept, and a repeated key is
                    // skipped rather than overwritten.
                    if (!processStartInfo.EnvironmentVariables.ContainsKey(environmentVariable.Key)) {
                        processStartInfo.EnvironmentVariables.Add(environmentVariable.Key, environmentVariable.Value);
                    }
                }
            }
            Process process = Process.Start(processStartInfo);
            // Process.Start can return null, in which case there is nothing to wait on.
            if (process != null) {
                process.WaitForExit();
            }
        }
    }
}
