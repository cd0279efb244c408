/*
 * Builds a throwaway WMI repository in a temp folder, writes a "data" property file holding 2 at
 * the given depth under root/WMI, runs GetWmi.dll against it, and checks the printed text and exit
 * code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GetWmi.Tests
{
    public class ProgramTests
    {
        // folder: where under root/WMI the sensor's mode 2 is laid down
        [Theory]
        [InlineData("LENOVO_GSENSOR_DATA/1/GetUsageMode", "yes", 1)]
        [InlineData("LENOVO_GSENSOR_DATA", "no", 0)]
        [InlineData("", "Exceptionno", 0)]
        public void PrintsWhetherTheSensorAnswers(string folder, string output, int exitCode)
        {
            string repository = Directory.CreateTempSubdirectory().FullName;
            // With an empty folder, the file lands in root/WMI itself, so no class folder exists
            // for the stub to list instances from.
            string method = Directory.CreateDirectory(Path.Combine(repository, "root", "WMI", folder)).FullName;
            File.WriteAllText(Path.Combine(method, "data"), "2");
            var info = new ProcessStartInfo("dotnet", "GetWmi.dll") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true };
            info.Environment["WMI_REPOSITORY"] = repository;
            using Process process = Process.Start(info);
            // The output is read to the end before waiting, so a full redirected pipe cannot stall
            // the child.
            Assert.Equal(output, process.StandardOutput.ReadToEnd());
            process.WaitForExit();
            Assert.Equal(exitCode, process.ExitCode);
            Directory.Delete(repository, true);
        }
    }
}
