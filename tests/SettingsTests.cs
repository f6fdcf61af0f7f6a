using System.IO;
using System.Windows.Forms;
using Xunit;

public class SettingsTests
{
    private readonly string folder = Sample.NewGameFolder();
    private SettingsForm form;

    private SettingsForm Open()
    {
        return form = Ui.Show(() => new SettingsForm());
    }

    private T Control<T>(string name) { return Ui.Get<T>(form, name); }

    [Fact]
    public void OpensWithDefaultsAndSlidersUpdateTheirNumbers()
    {
        Open();
        Assert.Equal(7, Ui.Run(() => Control<TrackBar>("tbMusicVolume").Value));
        Assert.Equal(2, Ui.Run(() => Control<TrackBar>("tbFiltering").Value));
        Assert.Equal(3, Ui.Run(() => Control<TrackBar>("tbAnisotropic").Value));
        Assert.True(Ui.Run(() => Control<CheckBox>("cbPalette").Checked && Control<CheckBox>("cbLanguage").Checked));
        Assert.False(Ui.Run(() => Control<CheckBox>("cbVsync").Checked));
        Assert.Equal("640x480", Ui.Run(() => Control<ComboBox>("cmbResolution").Text));

        Ui.Run(() => Control<TrackBar>("tbVoiceVolume").Value = 3);
        Assert.Equal("3", Ui.Run(() => Control<Label>("lblVoiceValue").Text));
    }

    [Fact]
    public void SaveWritesSettingsSwitchesFilesAndTheNextStartShowsThem()
    {
        Open();
        Ui.Run(() =>
        {
            Control<TrackBar>("tbMusicVolume").Value = 4;
            Control<TrackBar>("tbFiltering").Value = 1;
            Control<CheckBox>("cbPalette").Checked = false;
            Control<CheckBox>("cbKey").Checked = true;
            Control<CheckBox>("cbLoadingMap").Checked = true;
            Control<CheckBox>("cbLegacySfx").Checked = true;
            Control<CheckBox>("cbSafeMode").Checked = false;
            Control<CheckBox>("cbVsync").Checked = false;
            Control<ComboBox>("cmbResolution").SelectedItem = "1024x768";
            Ui.Click(form, "SaveButton_Click");
        });

        Assert.Equal(DialogResult.OK, form.DialogResult);
        string settings = File.ReadAllText(folder + "settings.dat");
        Assert.Contains("MusicVolume=0.4", settings);
        Assert.Contains("Width=1024", settings);
        Assert.Equal(File.ReadAllBytes(folder + "RabbitPatch.lml"), File.ReadAllBytes(folder + "LoadingMap.ini"));
        Assert.Equal(File.ReadAllBytes(folder + "fileChanges.ini.bkp"), File.ReadAllBytes(folder + "fileChanges.ini"));
        Assert.Equal(File.ReadAllBytes(folder + "rabbitD3D9.dll.bkp"), File.ReadAllBytes(folder + "rabbitD3D9.dll"));
        Assert.Equal(AppResources.GetDdrawDll(), File.ReadAllBytes(folder + "ddraw.dll"));

        Sample.NextStart();
        Open();
        Assert.Equal(4, Ui.Run(() => Control<TrackBar>("tbMusicVolume").Value));
        Assert.Equal(1, Ui.Run(() => Control<TrackBar>("tbFiltering").Value));
        Assert.False(Ui.Run(() => Control<CheckBox>("cbPalette").Checked));
        Assert.True(Ui.Run(() => Control<CheckBox>("cbKey").Checked && Control<CheckBox>("cbLoadingMap").Checked));
        Assert.False(Ui.Run(() => Control<CheckBox>("cbSafeMode").Checked));
        Assert.Equal("1024x768", Ui.Run(() => Control<ComboBox>("cmbResolution").Text));

        // Unticked boxes delete the files they stand for.
        Ui.Run(() =>
        {
            Control<CheckBox>("cbLoadingMap").Checked = false;
            Control<CheckBox>("cbSafeMode").Checked = true;
            Control<CheckBox>("cbVsync").Checked = true;
            Ui.Click(form, "SaveButton_Click");
        });
        Assert.False(File.Exists(folder + "LoadingMap.ini") || File.Exists(folder + "rabbitD3D9.dll") || File.Exists(folder + "ddraw.dll"));
        Assert.True(File.Exists(folder + "fileChanges.ini"));
    }

    [Fact]
    public void SaveToAFileThatCannotBeWrittenSaysSo()
    {
        Directory.CreateDirectory(folder + "settings.dat");
        Open();
        Ui.Start(() => Ui.Click(form, "SaveButton_Click"));
        Assert.Contains("BUG: Cannot save settings!", Ui.AnswerMessage());
    }

    [Fact]
    public void CancelChangesNothing()
    {
        Open();
        Ui.Run(() =>
        {
            Control<TrackBar>("tbMusicVolume").Value = 1;
            Control<CheckBox>("cbLoadingMap").Checked = true;
            Ui.Click(form, "CancelButton_Click");
        });
        Assert.Equal(DialogResult.Cancel, form.DialogResult);
        Assert.False(File.Exists(folder + "settings.dat") || File.Exists(folder + "LoadingMap.ini"));
    }

    [Fact]
    public void ConfigReadsKeysAsSavedAndDefaultsTheRest()
    {
        File.WriteAllText(folder + "settings.dat", "; comment\nAnisotropic = 5\nWidth=800\nHeight=600\nPlayerName=ann\n");
        Sample.NextStart();
        bool saved;
        Assert.Equal(5, AppConfig.GetInstance().GetAnisotropicLevel());
        Assert.Equal(0.7, AppConfig.GetInstance().GetEffectVolume());
        Assert.Equal("800x600", AppConfig.GetInstance().GetResolution(false, out saved));
        Assert.True(saved);

        // Save keeps the keys it does not write, such as the player name.
        Assert.True(AppConfig.GetInstance().Save(0.5, 0.5, 0.5, true, false, 0, 0, false, false, true, false, 640, 480));
        Sample.NextStart();
        Assert.Equal("ann", AppPaths.PlayerName);
        Assert.True(AppConfig.GetInstance().IsRendererEnabled());
        Assert.Equal("640x480", AppConfig.GetInstance().GetResolution(true, out saved));

        File.Delete(folder + "settings.dat");
        Sample.NextStart();
        Assert.Equal(string.Empty, AppConfig.GetInstance().GetResolution(false, out saved));
        Assert.False(saved);
    }
}
