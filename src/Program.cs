using System;
using System.Net.Sockets;
using System.Windows.Forms;

public static class Program
{
    /// <summary>
    /// Starts the screen the first argument names: none for the online lobby, or skirmish,
    /// settings, sessions, or update with a file name and its size in bytes.
    /// </summary>
    [STAThread]
    public static int Main(string[] args)
    {
        HelpFileWriter.CreateHelpFile();
        if (!Activation.HasMarkerFile())
            Activation.WriteMarkerFile();
        AppPaths.LoadSessions();

        switch (args.Length > 0 ? args[0] : string.Empty)
        {
            case "skirmish":
                AppData.Load();
                new MainForm2().ShowDialog();
                return 0;
            case "settings":
                new SettingsForm().ShowDialog();
                return 0;
            case "sessions":
                new ReorderForm().ShowDialog();
                AppPaths.SaveSessionOrder();
                return 0;
            case "update":
                return new UpdatePromptForm(args[1], int.Parse(args[2])).ShowDialog() == DialogResult.OK ? 0 : 1;
            default:
                AppConfig config = AppConfig.GetInstance();
                try
                {
                    MessageBus.Connect(config.GetServer(), config.GetPort(), AppPaths.PlayerName, AppPaths.Channel, AppPaths.Group);
                }
                catch (SocketException ex)
                {
                    DebugLog.Write("Lobby server: " + ex.Message);
                    new MessageDialog(ex.Message, "Lobby server", MessageBoxButtons.OK).ShowDialog();
                    return 1;
                }
                Application.Run(new MainForm());
                return 0;
        }
    }
}
