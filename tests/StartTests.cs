/*
 * Starts the built program under mono in a new folder that lacks the two libraries. It waits up to
 * 60 seconds for a visible window whose title contains V1.0. It then checks that the process is
 * still running and that both libraries now exist, byte for byte equal to the build's copies. The
 * process is killed in finally, so a failed assert does not leave the window open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace 手机游戏音乐提取精灵.Tests
{
    public class StartTests
    {
        // Job 1: the built program, started in a copy of its folder without the two libraries,
        // writes them from its resources and opens its window.
        [Fact]
        public void Start_writes_the_libraries_and_opens_the_window()
        {
            string[] libraries = { "ICSharpCode.SharpZipLib.dll", "Interop.QuartzTypeLib.dll" };
            string dir = Ui.NewFolder();
            foreach (string file in Directory.GetFiles(Ui.Build))
            {
                if (!libraries.Contains(Path.GetFileName(file)))
                {
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
                }
            }
            // Started as the README starts it.
            ProcessStartInfo start = new ProcessStartInfo("mono", "手机游戏音乐提取精灵.exe") { WorkingDirectory = dir, UseShellExecute = false };
            // MONO_IOMAP=all lets Mono match file paths regardless of case and separator.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            try
            {
                // timeout ends xdotool's --sync wait after 60 seconds. It then prints nothing, and
                // the check that the window was found fails.
                Process search = Process.Start(new ProcessStartInfo("timeout", "60 xdotool search --sync --onlyvisible --name V1.0") { UseShellExecute = false, RedirectStandardOutput = true });
                string window = search.StandardOutput.ReadToEnd();
                search.WaitForExit();
                // This is checked after the window search, so a crash during startup fails here.
                Assert.False(program.HasExited);
                Assert.NotEqual("", window.Trim());
                foreach (string name in libraries)
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Build, name)), File.ReadAllBytes(Path.Combine(dir, name)));
                }
            }
            finally
            {
                // Kill runs even when an assert fails, so the program never outlives the test.
                program.Kill();
            }
        }
    }
}
