using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Setup
{
    public class SetupTests
    {
        [Fact]
        public void SetThenGetAndIs()
        {
            // A fresh name per run keeps leftover values from earlier runs out.
            string name = "test" + Guid.NewGuid().ToString("N");
            Assert.Equal(1, Registrys.set(name, "汇客"));
            Assert.Equal("汇客", Registrys.get(name));
            Assert.Equal(1, Registrys.Is(name));
            // A missing name reads as an empty string and Is reports 0.
            Assert.Equal("", Registrys.get(name + "x"));
            Assert.Equal(0, Registrys.Is(name + "x"));
        }

        [Fact]
        public void UninstallWritesEntry()
        {
            Assert.Equal(1, Registrys.uninstall(@"C:\hk\Setup.exe"));
            // Reading back from LocalMachine means the test needs write access to that hive.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\汇客收费系统"))
            {
                Assert.Equal("汇客收费系统", key.GetValue("DisplayName"));
                Assert.Equal(@"C:\hk\Setup.exe /x {PRODUCT_CODE}", key.GetValue("UninstallString"));
            }
        }

        [Fact]
        public void ExtractRarFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            ProgressBar bar = new ProgressBar();
            string rar = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.rar");
            Assert.Equal("ok", Rar.ExtractRarFile(rar, folder, bar));
            Assert.Equal("汇客收费系统 1.0.0\n", File.ReadAllText(Path.Combine(folder, "readme.txt")));
            Assert.Equal("server.port=8080\n", File.ReadAllText(Path.Combine(folder, "conf", "app.properties")));
            Assert.Equal(bar.Maximum, bar.Value);

            // With PATH emptied extraction must fail; PATH is restored in finally so later tests
            // still see it.
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", "");
            try
            {
                Assert.NotEqual("ok", Rar.ExtractRarFile(rar, folder, bar));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
