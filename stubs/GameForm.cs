using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Stand-in for the game itself, a whole program that is not rebuilt here: a window showing what
/// it was started with. Started as host it registers its game with the lobby server, as the game
/// does over the network; closed, it leaves the room.
/// </summary>
public class GameForm : Form
{
    public GameForm(string room, bool host, bool mode, int count, string password, string name, string hostValue)
    {
        Text = name;
        BackColor = Color.Black;
        ForeColor = AppPaths.TextColor;
        StartPosition = FormStartPosition.CenterScreen;
        ClientSize = new Size(320, 150);
        Controls.Add(new Label
        {
            AutoSize = true,
            Location = new Point(10, 10),
            Text = "Game: " + name + "\nRoom: " + room + "\nHost: " + host + "\nMode: " + mode + "\nPlayers: " + count +
                "\nPassword: " + (string.IsNullOrEmpty(password) ? string.Empty : "****") + "\nHost value: " + hostValue
        });

        if (host)
            Load += (sender, e) => MessageBus.RegisterGame(room, name, string.Empty, count, mode, password, hostValue);
        FormClosed += (sender, e) => MessageBus.LeaveRoom(room);
    }
}
