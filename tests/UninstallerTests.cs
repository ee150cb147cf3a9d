using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class UninstallerTests
{
    // Runs the built Uninstaller as a user would, with stubs/ first on PATH, and returns all it
    // and the msiexec stand-in printed.
    static string RunUninstaller(params string[] args)
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir);
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Uninstaller.dll"));
        foreach (string arg in args)
            start.ArgumentList.Add(arg);
        start.Environment["PATH"] = Path.Combine(dir, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
        using (Process process = Process.Start(start))
        {
            // The pipe closes only once the stand-in, which inherits it, has ended too.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void ProductCodeIsHandedToMsiexecWithQuotesStripped()
    {
        Assert.Equal("msiexec: /x {1234-ABCD}\n", RunUninstaller("{1234-\"ABCD}"));
    }

    [Fact]
    public void MissingProductCodePrintsErrorAndLaunchesNothing()
    {
        string output = RunUninstaller();
        Assert.Contains("Missing command input argument [ProductCode]", output);
        Assert.DoesNotContain("msiexec", output);
    }
}
