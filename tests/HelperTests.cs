using System.IO;
using System.Threading;
using Microsoft.Win32;
using Xunit;

public class HelperTests
{
    private readonly string folder = Sample.NewGameFolder();

    [Fact]
    public void DataFileStateFollowsItsContent()
    {
        string file = folder + "data";
        Assert.Equal(ActivationState.NotExit, Activation.GetStateOfFile(file));
        File.WriteAllBytes(file, AppResources.English_Data);
        Assert.Equal(ActivationState.EnglishFile, Activation.GetStateOfFile(file));
        File.WriteAllBytes(file, AppResources.Persian_Data);
        Assert.Equal(ActivationState.PersianFile, Activation.GetStateOfFile(file));
        File.WriteAllBytes(file, AppResources.Arabic_Data);
        Assert.Equal(ActivationState.ArabicFile, Activation.GetStateOfFile(file));
        File.WriteAllText(file, "unknown");
        Assert.Equal(ActivationState.OtherNew, Activation.GetStateOfFile(file));
    }

    [Fact]
    public void TryApplyStateWritesLanguageDataOnce()
    {
        Assert.Equal(ActivationState.NotExit, Activation.GetState());
        Assert.True(Activation.TryApplyState(ActivationState.ArabicFile));
        Assert.Equal(ActivationState.ArabicFile, Activation.GetState());
        Assert.False(Activation.TryApplyState(ActivationState.ArabicFile));
        Assert.False(Activation.TryApplyState(ActivationState.RESO_800));
        Assert.Equal(ActivationState.ArabicFile, Activation.GetState());
    }

    [Fact]
    public void FirstStartWritesHelpAndMarkerFilesOnce()
    {
        Assert.False(Activation.HasMarkerFile());
        HelpFileWriter.CreateHelpFile();
        Activation.WriteMarkerFile();
        Assert.True(Activation.HasMarkerFile());
        Assert.Equal(AppResources.IniFileText, File.ReadAllText(folder + "-1820183659"));
        string help = folder + "-1820154540";
        Assert.Contains("Directory: " + folder + "Files", File.ReadAllLines(help));

        File.WriteAllText(help, "kept");
        HelpFileWriter.CreateHelpFile();
        Assert.Equal("kept", File.ReadAllText(help));
    }

    [Fact]
    public void ShellHandlerRunsTheRegisteredCommandWithTheQuotedArgument()
    {
        Registry.ClassesRoot.DeleteSubKeyTree("-1820182788", false);
        ShellHelpers.LaunchShellHandler("\"a\\\"b\\\\\"");

        string script = folder + "handler.sh";
        File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$*\" > \"" + folder + "handled.txt\"\n");
        System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
        RegistryKey key = Registry.ClassesRoot.CreateSubKey("-1820182788");
        key.SetValue(string.Empty, script + "-1820188283-1820182818");
        try
        {
            ShellHelpers.LaunchShellHandler("\"a\"b\\\\\"");
            Ui.WaitFor(() => File.Exists(folder + "handled.txt") && File.ReadAllText(folder + "handled.txt").Length > 0);
            // The doubled trailing backslashes come out single, as the value was given.
            Assert.Equal("-1820188283-1820187292a%22b\\\\-1820187292", File.ReadAllText(folder + "handled.txt"));
        }
        finally
        {
            Registry.ClassesRoot.DeleteSubKeyTree("-1820182788", false);
        }
    }

    [Fact]
    public void IdentifierMustHaveElevenCharactersAndMatch()
    {
        Assert.True(ShellHelpers.IsValidIdentifier("-1820183003"));
        Assert.False(ShellHelpers.IsValidIdentifier("-182018300"));
        Assert.False(ShellHelpers.IsValidIdentifier("x1820183003"));
        Assert.Equal("Hello", ShellHelpers.CapitalizeWord("hELLO"));
        Assert.Equal(ShellHelpers.ComputeMd5(File.ReadAllBytes(folder + "maps.ini")), ShellHelpers.ComputeFileMd5(folder + "maps.ini"));
        Assert.Equal("-1820182894", ShellHelpers.ComputeFileMd5(folder + "missing"));
    }
}
