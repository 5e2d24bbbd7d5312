using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Starts the example as its own process (the app keeps state in statics), feeds it input lines
    /// and returns what it printed. Each run gets its own PlayerPrefs file unless one is passed.
    /// </summary>
    public static class ExampleRun
    {
        public static string NewPrefsFile() => Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

        /// <summary>Starts the example with its standard streams redirected.</summary>
        public static Process Start(string prefsFile = null, Dictionary<string, string> env = null)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetTempPath(),
            };
            info.Environment["PLAYERPREFS_FILE"] = prefsFile ?? NewPrefsFile();
            foreach (var pair in env ?? new Dictionary<string, string>())
                info.Environment[pair.Key] = pair.Value;
            return Process.Start(info);
        }

        public static string Run(string input, string prefsFile = null, Dictionary<string, string> env = null)
        {
            using (var process = Start(prefsFile, env))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                process.StandardInput.Write(input + "\n");
                process.StandardInput.Close();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException("the example did not end");
                }
                return output.Result + error.Result;
            }
        }

        /// <summary>The output after the echo of the given input line (the example echoes each line as "> line").</summary>
        public static string After(this string output, string line)
        {
            var index = output.IndexOf("> " + line + "\n", StringComparison.Ordinal);
            Assert.True(index >= 0, "no input line '" + line + "' in the output");
            return output.Substring(index + line.Length + 3);
        }

        /// <summary>The output between the echo of the given input line and the next echoed line.</summary>
        public static string Of(this string output, string line)
        {
            var rest = output.After(line);
            var next = ("\n" + rest).IndexOf("\n> ", StringComparison.Ordinal);
            return next < 0 ? rest : rest.Substring(0, next);
        }
    }
}
