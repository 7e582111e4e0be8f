/*
 * Runs the built ThunderboltFirmware.dll under dotnet with THUNDERBOLT_CONTROLLERS pointing at a
 * temporary file, then checks its whole standard output and its exit code. In the file, the first
 * line is the host version and each later line holds pipe-separated device fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
    [Theory]
    [InlineData("56.00\nDock|1.0|0x0F06\nDisplay|2.4|0x1B21\n", "/HPIA", "Host Controller: 56.00\nDevice Controller: Dock | 1.0 | 0x0F06\nDevice Controller: Display | 2.4 | 0x1B21\n\u001a", 0)]
    [InlineData("56.00\n", "", "Host Controller: 56.00\nNo device controllers found!\n", 0)]
    [InlineData("", "", "Not supported!\n", 1)]
    [InlineData(null, "/hpia", "Not supported!\n\u001a", 1)]
    public void PrintsControllers(string controllers, string argument, string output, int exitCode)
    {
        string file = Path.GetTempFileName();
        // A null case deletes the temporary file, so the path the program gets names no file.
        if (controllers == null) File.Delete(file); else File.WriteAllText(file, controllers);
        var start = new ProcessStartInfo("dotnet", "ThunderboltFirmware.dll " + argument) { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
        start.Environment["THUNDERBOLT_CONTROLLERS"] = file;
        using var process = Process.Start(start);
        // Standard output is read to the end before waiting for exit, so a full pipe cannot block
        // the child.
        Assert.Equal(output, process.StandardOutput.ReadToEnd());
        process.WaitForExit();
        File.Delete(file);
        Assert.Equal(exitCode, process.ExitCode);
    }
}
