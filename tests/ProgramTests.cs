/*
 * Runs the built exe as a child mono process with HOME set to a fresh temporary folder, so
 * settings saved by one run are read by the next. The single test walks through defaults, a
 * listing with arguments, two rejected runs, and a final run that must repeat the saved listing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class ProgramTests
    {
        // Runs the built exe under mono with HOME in a fresh folder, where the settings are saved.
        static string[] Run(string home, int exitCode, params string[] args)
        {
            // Arguments are joined with plain spaces, so none may contain a space; only the exe
            // path is quoted.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsFormsApplication1.exe") + "\" " + string.Join(" ", args));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["HOME"] = home;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(exitCode == process.ExitCode, output + error);
                // Returns stdout lines on success and stderr lines otherwise; trimming the final
                // newline avoids an empty last element.
                return (exitCode == 0 ? output : error).TrimEnd('\n').Split('\n');
            }
        }

        [Fact]
        public void SavesArgumentsAndListsPhotosByDate()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string fixtures = Path.GetDirectoryName(PhotoDateTests.Fixture("1_late.jpg"));
            Directory.CreateDirectory(home);
            try
            {
                // With nothing saved yet, the default birthday is shown and the folder is HOME
                // itself.
                Assert.Equal(new[] { "Birthday: 1777-07-07", "Folder: " + home }, Run(home, 0));

                string[] listed = Run(home, 0, "2020-03-15", fixtures);
                Assert.Equal(new[] {
                    "Birthday: 2020-03-15",
                    "Folder: " + fixtures,
                    "\t\t3_undated.jpg",
                    "2020-05-10 12:00:00\t8_weeks\t2_early.jpg",
                    "2023-03-10 10:00:00\t2andahalf_years\t1_late.jpg" }, listed);

                Assert.Single(Run(home, 1, "15.03.2020"));
                Assert.Single(Run(home, 1, "2021-01-01", Path.Combine(home, "missing")));

                // Neither failed run saved anything, so a run without arguments lists the same as
                // before.
                Assert.Equal(listed, Run(home, 0));
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }
    }
}
