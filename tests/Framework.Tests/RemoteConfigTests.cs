using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Remote config: the stand-in serves the JSON file the test writes; the app fetches at start
    /// and every 300 s. The app's time stands still while it waits for input, so the file changes
    /// between steps; a fetch ends on a task, so a step that needs it is fed again until its effect shows.
    /// </summary>
    public class RemoteConfigTests
    {
        private static string Economy(int firstCount) =>
            "{\"economy\": {\"hintItems\": [{\"id\": \"hints_5\", \"count\": " + firstCount + "}, " +
            "{\"id\": \"hints_15\", \"count\": 15}, {\"id\": \"hints_50\", \"count\": 50}]}}";

        [Fact]
        public void ConfigJsonAppliesAtStartAndAgainAfterALaterFetchThatChangesIt()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, Economy(7));
            using (var app = new SteppedRun(file))
            {
                // The hint shop's first item follows the economy config's count.
                app.StepUntil("wait 1\nshow", "Count \"x7\"");
                File.WriteAllText(file, Economy(9));
                app.Step("wait 300");
                app.StepUntil("wait 1\nshow", "Count \"x9\"");
                Assert.Contains("Count \"x15\"", app.Output.Substring(app.Output.LastIndexOf("> show")));
            }
        }

        [Fact]
        public void MalformedValueIsLoggedAndLeavesThatConfigAsItWas()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, Economy(7));
            using (var app = new SteppedRun(file))
            {
                app.StepUntil("wait 1\nshow", "Count \"x7\"");
                File.WriteAllText(file, "{\"economy\": \"{\\\"hintItems\\\": [{\\\"count\\\": 9}\"}");
                app.StepUntil("wait 300", "Warning: JSON parse error");
                app.Step("show");
                Assert.Contains("Count \"x7\"", app.Output.Substring(app.Output.LastIndexOf("> show")));
            }
        }

        /// <summary>The example, fed one step of input lines at a time (CrossPromoTests use it too).</summary>
        internal sealed class SteppedRun : IDisposable
        {
            private readonly Process process;
            private readonly StringBuilder output = new StringBuilder();
            private int steps;

            public SteppedRun(string remoteConfigFile, string prefsFile = null)
            {
                process = ExampleRun.Start(prefsFile, new Dictionary<string, string> { ["REMOTE_CONFIG_FILE"] = remoteConfigFile });
                DataReceivedEventHandler read = (sender, e) =>
                {
                    lock (output)
                        output.Append(e.Data).Append('\n');
                };
                process.OutputDataReceived += read;
                process.ErrorDataReceived += read;
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }

            public string Output
            {
                get
                {
                    lock (output)
                        return output.ToString();
                }
            }

            /// <summary>Feeds the lines and waits until they ran (an unknown marker line after them is reported).</summary>
            public void Step(string lines)
            {
                var marker = "step" + ++steps;
                process.StandardInput.Write(lines + "\n" + marker + "\n");
                process.StandardInput.Flush();
                WaitFor(() => Output.Contains("unknown command: " + marker + "\n"));
            }

            /// <summary>
            /// Feeds the lines again, at most 20 times (so "wait 1" stays well before the next fetch), until
            /// what they print holds the expected text.
            /// </summary>
            public void StepUntil(string lines, string expected)
            {
                var from = Output.Length;
                for (var tries = 0; !Output.Substring(from).Contains(expected); tries++)
                {
                    Assert.True(tries < 20, "not seen: " + expected + "\n" + Output);
                    Step(lines);
                }
            }

            private void WaitFor(Func<bool> done)
            {
                var watch = Stopwatch.StartNew();
                while (!done())
                {
                    Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "the example stalled:\n" + Output);
                    Thread.Sleep(50);
                }
            }

            public void Dispose()
            {
                process.StandardInput.Close();
                if (!process.WaitForExit(30000))
                    process.Kill();
                process.Dispose();
            }
        }
    }
}
