using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The new-game dialog of the lobby: the game's name, its most players, its mode and an optional
/// password.
/// </summary>
public class EntryDialog : Form
{
    private readonly TextBox nameBox = new TextBox();
    private readonly NumericUpDown countBox = new NumericUpDown { Minimum = 2, Maximum = 8, Value = 8 };
    private readonly CheckBox modeBox = new CheckBox { Checked = true };
    private readonly TextBox keyBox = new TextBox { UseSystemPasswordChar = true };

    public string EnteredName { get { return nameBox.Text; } }
    public int Count { get { return (int)countBox.Value; } }
    public bool Mode { get { return modeBox.Checked; } }
    public string Key { get { return keyBox.Text; } }

    public EntryDialog()
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        BackColor = Color.Black;
        ForeColor = AppPaths.TextColor;
        BackgroundImage = AppResources.Background;
        ClientSize = new Size(260, 170);
        Text = "New Game";

        Controls.Add(new Label { Text = "New Game", AutoSize = true, Location = new Point(10, 8), ForeColor = AppPaths.SelectedTextColor });
        AddRow("Name", nameBox, 35);
        AddRow("Max Players", countBox, 63);
        AddRow("Random", modeBox, 91);
        AddRow("Password", keyBox, 119);

        Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(10, 142) };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 142) };
        foreach (Button button in new[] { ok, cancel })
        {
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = AppPaths.ButtonTextColor;
            button.Size = new Size(75, 23);
            Controls.Add(button);
        }
        AcceptButton = ok;
        CancelButton = cancel;
    }

    private void AddRow(string caption, Control input, int top)
    {
        Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(10, top + 3) });
        input.BackColor = Color.Black;
        input.ForeColor = AppPaths.ListBoxColor;
        input.Location = new Point(100, top);
        input.Size = new Size(150, 20);
        Controls.Add(input);
    }
}
