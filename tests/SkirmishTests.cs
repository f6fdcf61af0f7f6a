using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class SkirmishTests
{
    private readonly string folder = Sample.NewGameFolder();
    private MainForm2 form;

    private MainForm2 Open()
    {
        return form = Ui.Show(() => new MainForm2());
    }

    private T Control<T>(string name) { return Ui.Get<T>(form, name); }

    private void Select(string name, int index)
    {
        Ui.Run(() => Control<ComboBox>(name).SelectedIndex = index);
    }

    private void SelectMap(string category, string map)
    {
        Ui.Run(() =>
        {
            Control<ComboBox>("cmbMapCategory").SelectedItem = category;
            ListBox maps = Control<ListBox>("lbMapList");
            maps.SelectedIndex = maps.Items.IndexOf(map);
        });
    }

    /// <summary>
    /// Replaces the game stand-in with one that writes its arguments to a file.
    /// </summary>
    private string LogGameArguments()
    {
        string game = folder + "-1820189213";
        File.WriteAllText(game, "#!/bin/sh\necho \"$@\" > \"" + folder + "args.txt\"\n");
        return folder + "args.txt";
    }

    [Fact]
    public void CategoriesListTheirMapsWithNameAuthorAndPreview()
    {
        Open();
        Assert.Equal(new[] { "Desert", "Snow" }, Ui.Run(() => Control<ComboBox>("cmbMapCategory").Items.Cast<string>().ToArray()));
        Assert.Equal(new[] { "Dune", "Lost Oasis", "Oasis" }, Ui.Run(() => Control<ListBox>("lbMapList").Items.Cast<string>().ToArray()));
        Assert.Equal("-1820191175Dune", Ui.Run(() => Control<Label>("lblMapName").Text));
        Assert.Equal("-1820191224Sample", Ui.Run(() => Control<Label>("lblMapAuthor").Text));
        Assert.Equal(64, Ui.Run(() => Control<PictureBox>("pbMapPreview").Image.Width));

        SelectMap("Snow", "Glacier");
        Assert.Equal(new[] { "Glacier", "Broken Ice" }, Ui.Run(() => Control<ListBox>("lbMapList").Items.Cast<string>().ToArray()));
        Assert.Equal(553, Ui.Run(() => Control<PictureBox>("pbMapPreview").Image.Width));
    }

    [Fact]
    public void AiRowsAddInOrderAndClear()
    {
        Open();
        Select("cmbPlayerName2", 1);
        Select("cmbPlayerName3", 2);
        Assert.Equal(2, Ui.Get<System.Collections.Generic.List<PlayerSelection>>(form, "aiPlayers").Count);
        Assert.True(Ui.Run(() => Control<ComboBox>("cmbPlayerName4").Enabled && Control<ComboBox>("cmbSide3").Enabled));
        Assert.False(Ui.Run(() => Control<ComboBox>("cmbPlayerName5").Enabled || Control<ComboBox>("cmbSide4").Enabled));

        // Clearing row 2 moves the AI of row 3 up.
        Select("cmbPlayerName2", 0);
        Assert.Equal("-1820196784", Ui.Run(() => Control<ComboBox>("cmbPlayerName2").Text));
        Assert.Equal(-1, Ui.Run(() => Control<ComboBox>("cmbPlayerName3").SelectedIndex));
        Assert.False(Ui.Run(() => Control<ComboBox>("cmbPlayerName4").Enabled));
    }

    [Fact]
    public void StartGameWithoutMapOrWithBadChecksumWritesNothing()
    {
        Open();
        Ui.Run(() => Control<ListBox>("lbMapList").SelectedIndex = -1);
        Ui.Start(() => Ui.Click(form, "StartGame"));
        Assert.Contains("-1820189824", Ui.AnswerMessage());

        SelectMap("Snow", "Broken Ice");
        Ui.Start(() => Ui.Click(form, "StartGame"));
        Assert.Contains("-1820170934", Ui.AnswerMessage());
        Assert.False(File.Exists(folder + "-1820190337"));
        Assert.False(File.Exists(folder + "-1820190358"));
    }

    [Fact]
    public void MapWhoseChecksumFirstMatchesAMissingPathShowsNotFoundAndReturns()
    {
        Open();
        SelectMap("Desert", "Oasis");
        Ui.Start(() => Ui.Click(form, "StartGame"));
        Assert.Contains("-1820190385\nMaps/Desert/lost.map".Replace("\n", System.Environment.NewLine), Ui.AnswerMessage());
        Ui.WaitFor(() => form.DialogResult == DialogResult.OK);
        Assert.False(File.Exists(folder + "-1820190337"));
    }

    [Fact]
    public void StartGameResolvesRandomsWritesSpawnFilesAndRunsTheGame()
    {
        string args = LogGameArguments();
        Open();
        Ui.Run(() => Control<CheckBox>("chkNoManDial").Checked = true);
        Select("cmbTeam1", 1);
        Select("cmbPlayerName2", 1);
        Select("cmbPlayerName3", 1);
        Select("cmbPlayerName4", 3);
        Select("cmbTeam2", 1);
        Select("cmbTeam3", 1);
        Select("cmbColor4", 5);
        Select("cmbStart4", 2);

        Ui.Run(() => Ui.Click(form, "StartGame"));

        // Every Random on screen is resolved, colours and starts without repeats.
        int[] colors = Ui.Run(() => new[] { 1, 2, 3, 4 }.Select(r => Control<ComboBox>("cmbColor" + r).SelectedIndex).ToArray());
        int[] starts = Ui.Run(() => new[] { 1, 2, 3, 4 }.Select(r => Control<ComboBox>("cmbStart" + r).SelectedIndex).ToArray());
        int[] sides = Ui.Run(() => new[] { 1, 2, 3, 4 }.Select(r => Control<ComboBox>("cmbSide" + r).SelectedIndex).ToArray());
        Assert.Equal(5, colors[3]);
        Assert.Equal(2, starts[3]);
        Assert.Equal(4, colors.Distinct().Count());
        Assert.All(colors, c => Assert.InRange(c, 1, 8));
        Assert.Equal(new[] { 1, 2, 3, 4 }, starts.OrderBy(s => s).ToArray());
        Assert.All(sides, s => Assert.InRange(s, 1, 3));

        Assert.Equal(File.ReadAllText(folder + "Maps/Desert/dune.map") + File.ReadAllText(folder + "-1820189278"),
            File.ReadAllText(folder + "-1820190358"));

        string[] spawn = File.ReadAllLines(folder + "-1820190337");
        Assert.Contains("-1820190562" + AppPaths.PlayerName, spawn);
        Assert.Contains("-1820190522" + (sides[0] - 1), spawn);
        Assert.Contains("-1820190700" + (colors[0] - 1), spawn);
        Assert.Contains("-1820188774False", spawn);
        Assert.Contains("-1820188727" + 3, spawn);
        Assert.Equal(3, Section(spawn, "-1820189001").Length);
        Assert.Equal(3, Section(spawn, "-1820188971").Length);
        Assert.Equal(3, Section(spawn, "-1820189181").Length);
        // The human and the two AIs of team 1 each get a section naming the two others.
        foreach (int member in new[] { 1, 2, 3 })
            Assert.Equal(2, Section(spawn, "-1820189161" + member + "-1820189086").Length);
        Assert.DoesNotContain("-1820189161" + 4 + "-1820189086", spawn);
        Assert.Equal(4, Section(spawn, "-1820189111").Length);

        Ui.WaitFor(() => File.Exists(args) && File.ReadAllText(args).Length > 0);
        Assert.Equal("-1820189204" + folder + "-1820189188", File.ReadAllText(args).Trim());
        Assert.False(Ui.Run(() => form.Visible));
        Assert.False(AppPaths.IsGameRunning);
    }

    [Fact]
    public void StartGameFromAnotherWorkingFolderTakesMapAndGameFromTheGameFolder()
    {
        string args = LogGameArguments();
        Open();
        Directory.SetCurrentDirectory(Path.GetTempPath());

        Ui.Start(() => Ui.Click(form, "StartGame"));
        Ui.WaitFor(() => File.Exists(args));
        Assert.Equal(File.ReadAllText(folder + "Maps/Desert/dune.map"), File.ReadAllText(folder + "-1820190358"));
    }

    [Fact]
    public void HumanOnTheLastColourKeepsPlayerOneAndTheAiComesSecond()
    {
        LogGameArguments();
        Open();
        Select("cmbColor1", 8);
        Select("cmbTeam1", 2);
        Select("cmbPlayerName2", 1);
        Select("cmbTeam2", 2);

        Ui.Run(() => Ui.Click(form, "StartGame"));

        string[] spawn = File.ReadAllLines(folder + "-1820190337");
        Assert.Contains("-1820190700" + 7, spawn);
        Assert.Single(Section(spawn, "-1820189161" + 1 + "-1820189086"));
        Assert.Single(Section(spawn, "-1820189161" + 2 + "-1820189086"));
    }

    /// <summary>
    /// The lines of a section, from its header to the next blank line.
    /// </summary>
    private static string[] Section(string[] lines, string header)
    {
        return lines.SkipWhile(l => l != header).Skip(1).TakeWhile(l => l.Length > 0).ToArray();
    }
}
