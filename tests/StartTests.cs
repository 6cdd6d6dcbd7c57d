using System;
using System.Diagnostics;
using System.IO;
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
            string build = Ui.Build;
            string dir = Ui.NewFolder();
            foreach (string name in new[] { "手机游戏音乐提取精灵.exe", "手机游戏音乐提取精灵.exe.config", "SetInfo.ini", "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll", "System.Numerics.Vectors.dll", "System.Runtime.CompilerServices.Unsafe.dll" })
            {
                File.Copy(Path.Combine(build, name), Path.Combine(dir, name));
            }
            // Started as the README starts it.
            ProcessStartInfo start = new ProcessStartInfo("mono", "手机游戏音乐提取精灵.exe") { WorkingDirectory = dir, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            try
            {
                Process search = Process.Start(new ProcessStartInfo("timeout", "60 xdotool search --sync --onlyvisible --name V1.0") { UseShellExecute = false, RedirectStandardOutput = true });
                string window = search.StandardOutput.ReadToEnd();
                search.WaitForExit();
                Assert.False(program.HasExited);
                Assert.NotEqual("", window.Trim());
                foreach (string name in new[] { "ICSharpCode.SharpZipLib.dll", "Interop.QuartzTypeLib.dll" })
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(build, name)), File.ReadAllBytes(Path.Combine(dir, name)));
                }
            }
            finally
            {
                program.Kill();
            }
        }
    }
}
