using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SessionsAndUpdateTests
{
    private readonly string folder = Sample.NewGameFolder();

    private string[] OpenSessions()
    {
        AppPaths.LoadSessions();
        ReorderForm form = Ui.Show(() => new ReorderForm());
        return Ui.Run(() => Ui.Get<ListBox>(form, "listBox").Items.Cast<string>().ToArray());
    }

    private void WriteSessionFiles(params string[] names)
    {
        Directory.CreateDirectory(folder + "Files");
        foreach (string name in names)
            File.WriteAllText(folder + "Files/" + name, string.Empty);
    }

    [Fact]
    public void SessionsMoveAndOkKeepsTheOrderForTheNextStart()
    {
        WriteSessionFiles("Rivers.quiz", "Capitals.test", "Alpha.quiz");

        AppPaths.LoadSessions();
        ReorderForm form = Ui.Run(() =>
        {
            ReorderForm created = new ReorderForm();
            created.Show();
            ListBox list = Ui.Get<ListBox>(created, "listBox");
            list.SelectedIndex = 2;
            Ui.Click(created, "up_Click");
            list.SelectedIndex = 0;
            Ui.Click(created, "down_Click");
            Ui.Click(created, "ok_Click");
            return created;
        });
        AppPaths.SaveSessionOrder();

        Assert.Equal(new[] { "Rivers (quiz)", "Alpha (quiz)", "Capitals (test)" }, OpenSessions());

        // Cancel keeps the order kept before.
        Ui.Run(() =>
        {
            ReorderForm created = new ReorderForm();
            created.Show();
            Ui.Get<ListBox>(created, "listBox").SelectedIndex = 1;
            Ui.Click(created, "up_Click");
            Ui.Click(created, "cancel_Click");
        });
        AppPaths.SaveSessionOrder();
        Assert.Equal(new[] { "Rivers (quiz)", "Alpha (quiz)", "Capitals (test)" }, OpenSessions());
    }

    [Fact]
    public void SessionsSharingATitleOrWithAParenthesisInItKeepTheChosenOrder()
    {
        WriteSessionFiles("Map (old).quiz", "Rivers.quiz", "Rivers.test");

        AppPaths.LoadSessions();
        ReorderForm form = Ui.Show(() => new ReorderForm());
        Ui.Run(() =>
        {
            Ui.Get<ListBox>(form, "listBox").SelectedIndex = 2;
            Ui.Click(form, "up_Click");
            Ui.Click(form, "ok_Click");
        });
        Assert.Equal(new[] { 0, 2, 1 }, AppPaths.SessionIndexList);
    }

    [Fact]
    public void EmptyFilesFolderGivesAnEmptyList()
    {
        WriteSessionFiles();
        Assert.Empty(OpenSessions());
    }

    [Fact]
    public void UpdatePromptPassesTheAnswerOnAsTheExitCode()
    {
        int code = -1;
        Ui.Start(() => code = Program.Main(new[] { "update", "patch.zip", "5120" }));
        UpdatePromptForm prompt = Ui.WaitForForm<UpdatePromptForm>();
        Ui.Run(() => Ui.Get<Button>(prompt, "okButton").PerformClick());
        Ui.WaitFor(() => code == 0);

        Ui.Start(() => code = Program.Main(new[] { "update", "patch.zip", "5120" }));
        prompt = Ui.WaitForForm<UpdatePromptForm>();
        Ui.Run(() => Ui.Get<Button>(prompt, "cancelButton").PerformClick());
        Ui.WaitFor(() => code == 1);

        // A prompt built without a file plays the hover sound too.
        Ui.Run(() =>
        {
            using (UpdatePromptForm plain = new UpdatePromptForm())
                Ui.Click(plain, "okButton_MouseEnter");
        });
    }
}
