using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A borderless message box in the launcher's black and green look. ShowDialog returns the
/// DialogResult of the pressed button.
/// </summary>
public class MessageDialog : Form
{
    public MessageDialog(string text, string caption, MessageBoxButtons buttons)
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        BackColor = Color.Black;
        ForeColor = AppPaths.TextColor;
        Text = caption;

        Label captionLabel = new Label { Text = caption, AutoSize = true, Location = new Point(10, 8), ForeColor = AppPaths.SelectedTextColor };
        Label textLabel = new Label { Text = text, AutoSize = true, MaximumSize = new Size(460, 0), Location = new Point(10, 34) };
        Controls.Add(captionLabel);
        Controls.Add(textLabel);

        DialogResult[] results = ResultsOf(buttons);
        int top = textLabel.Bottom + 16;
        int width = System.Math.Max(System.Math.Max(captionLabel.PreferredWidth, textLabel.PreferredWidth) + 20, results.Length * 85 + 10);
        for (int i = 0; i < results.Length; i++)
        {
            Button button = new Button
            {
                Text = results[i].ToString(),
                DialogResult = results[i],
                FlatStyle = FlatStyle.Flat,
                ForeColor = AppPaths.ButtonTextColor,
                Size = new Size(75, 23),
                Location = new Point(width - (results.Length - i) * 85, top)
            };
            Controls.Add(button);
            if (i == 0)
                AcceptButton = button;
        }
        ClientSize = new Size(width, top + 33);
    }

    private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
    {
        switch (buttons)
        {
            case MessageBoxButtons.OKCancel:
                return new[] { DialogResult.OK, DialogResult.Cancel };
            case MessageBoxButtons.AbortRetryIgnore:
                return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
            case MessageBoxButtons.YesNoCancel:
                return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            case MessageBoxButtons.YesNo:
                return new[] { DialogResult.Yes, DialogResult.No };
            case MessageBoxButtons.RetryCancel:
                return new[] { DialogResult.Retry, DialogResult.Cancel };
            default:
                return new[] { DialogResult.OK };
        }
    }
}
