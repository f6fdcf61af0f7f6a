using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The stand-in lobby server on a loopback port, this process's lobby connection and its lobby
/// window.
/// </summary>
public class LobbyFixture
{
    public readonly LobbyServer Server = new LobbyServer(0);
    public readonly MainForm Form;

    public LobbyFixture()
    {
        Sample.NewGameFolder();
        Server.Start();
        Connect();
        Form = Ui.Show(() => new MainForm());
    }

    public void Connect()
    {
        MessageBus.Connect("127.0.0.1", Server.Port, AppPaths.PlayerName, AppPaths.Channel, AppPaths.Group);
    }
}

/// <summary>
/// Another user of the lobby, speaking the line protocol by hand.
/// </summary>
public sealed class RawClient : IDisposable
{
    private readonly TcpClient tcp;
    private readonly StreamWriter writer;
    private readonly BlockingCollection<string> lines = new BlockingCollection<string>();
    public readonly string Name;

    public RawClient(int port, string name)
    {
        Name = name;
        tcp = new TcpClient("127.0.0.1", port);
        writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
        StreamReader reader = new StreamReader(tcp.GetStream());
        new Thread(() =>
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    lines.Add(line);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
        Send("HELLO", name, AppPaths.Channel, AppPaths.Group);
    }

    public void Send(params string[] fields)
    {
        writer.WriteLine(string.Join("\u0003", fields));
    }

    /// <summary>
    /// Waits for the next line that starts with the prefix and contains the text.
    /// </summary>
    public string Expect(string prefix, string text = "")
    {
        string line;
        do
            Assert.True(lines.TryTake(out line, 10000), "no " + prefix + " line");
        while (!line.StartsWith(prefix) || !line.Contains(text));
        return line;
    }

    public void Dispose()
    {
        tcp.Close();
    }
}

public class LobbyTests : IClassFixture<LobbyFixture>
{
    private readonly LobbyFixture lobby;
    private readonly MainForm form;

    public LobbyTests(LobbyFixture lobby)
    {
        this.lobby = lobby;
        form = lobby.Form;
    }

    private T Control<T>(string name) { return Ui.Get<T>(form, name); }

    private string[] Items(string list)
    {
        return Ui.Run(() => Control<ListBox>(list).Items.Cast<object>().Select(i => i.ToString()).ToArray());
    }

    private void WaitForItem(string list, string text)
    {
        Ui.WaitFor(() => Control<ListBox>(list).Items.Cast<object>().Any(i => i.ToString().EndsWith(text)));
    }

    private static void Close(GameForm game)
    {
        game.Invoke(new Action(game.Close));
    }

    private RawClient NewClient(string name)
    {
        RawClient client = new RawClient(lobby.Server.Port, name);
        client.Expect("GAMES");
        return client;
    }

    [Fact]
    public void ChatGoesBothWaysAndBothUsersAreListed()
    {
        using (RawClient bob = NewClient("bob"))
        {
            Ui.WaitFor(() => Control<ListBox>("userList").Items.Contains("bob") && Control<ListBox>("userList").Items.Contains(AppPaths.PlayerName));

            Ui.Run(() =>
            {
                Control<TextBox>("chatInput").Text = "hello bob";
                Ui.Click(form, "OnSendClick");
            });
            bob.Expect("CHAT\u0003" + AppPaths.PlayerName + "\u0003", "hello bob");

            bob.Send("P", "hi there");
            WaitForItem("chatList", "] bob: hi there");
            Assert.Matches(@"^\[.+\] bob: hi there$", Items("chatList").Last());
        }
    }

    [Fact]
    public void CreatedGameOpensForItsHostAndOthersSeeAndJoinIt()
    {
        using (RawClient bob = NewClient("bob"))
        {
            Ui.Start(() => Ui.Click(form, "OnNewGameClick"));
            EntryDialog dialog = Ui.WaitForForm<EntryDialog>();
            Ui.Run(() =>
            {
                Ui.Get<TextBox>(dialog, "nameBox").Text = "Alpha";
                Ui.Get<NumericUpDown>(dialog, "countBox").Value = 4;
                dialog.DialogResult = DialogResult.OK;
            });

            GameForm game = Ui.WaitForForm<GameForm>();
            Assert.False(Ui.Run(() => form.Visible));
            string[] listed = bob.Expect("GAMES", "Alpha").Split('\u0003');
            Assert.Equal(new[] { "Alpha", string.Empty, AppPaths.Channel, AppPaths.Group, "4", "True", "False", "False" }, listed.Skip(2).ToArray());

            bob.Send("join " + listed[1]);
            bob.Expect("JOINED\u0003" + AppPaths.Channel + "\u0003" + listed[1] + "\u0003bob");
            WaitForItem("chatList", "bob joined Waiting for players to click ready...");

            Close(game);
            Ui.WaitFor(() => form.Visible);
            bob.Expect("EXITED\u0003" + AppPaths.Channel + "\u0003" + listed[1] + "\u0003" + AppPaths.Channel);
            Assert.False(AppPaths.InGame);
        }
    }

    [Fact]
    public void GameNameTakenAlreadyIsRefused()
    {
        using (RawClient bob = NewClient("bob"))
        {
            bob.Send("GAME", "SKRMSH1", "Taken", "Dune", "4", "True", string.Empty, "v1");
            WaitForItem("gameList", "Taken");

            Ui.Start(() => Ui.Click(form, "OnNewGameClick"));
            EntryDialog dialog = Ui.WaitForForm<EntryDialog>();
            Ui.Run(() =>
            {
                Ui.Get<TextBox>(dialog, "nameBox").Text = "Taken";
                dialog.DialogResult = DialogResult.OK;
            });
            Assert.Contains("Failed to create a new game", Ui.AnswerMessage());
            Assert.True(Ui.Run(() => form.Visible));
        }
    }

    [Fact]
    public void JoiningAListedGameOpensItUntilItsHostLeaves()
    {
        using (RawClient bob = NewClient("bob"))
        {
            bob.Send("GAME", "SKRMSH2", "Open", "Glacier", "6", "False", string.Empty, "v2");
            WaitForItem("gameList", "Open");
            Ui.Run(() => Control<ListBox>("gameList").SelectedItem = "Open");
            Assert.Equal("Game Map: Glacier", Ui.Run(() => Control<Label>("mapLabel").Text));
            Assert.Equal("Port: 6", Ui.Run(() => Control<Label>("portLabel").Text));

            Ui.Run(() => Ui.Click(form, "OnHostButtonClick"));
            GameForm game = Ui.WaitForForm<GameForm>();
            bob.Expect("READY", "joined");
            Assert.False(Ui.Run(() => form.Visible));

            bob.Send("LEAVE", "SKRMSH2");
            Ui.WaitFor(() => form.Visible);
            WaitForItem("chatList", "v2 has exited the game");
            Close(game);
        }
    }

    [Fact]
    public void GamesOfOtherGroupsWithPasswordsOrFromOutsideCannotBeJoined()
    {
        using (RawClient bob = NewClient("bob"))
        {
            bob.Send("GAME", "SKRMSH3", "Beta", "Dune", "2", "True", "secret", "v3", "T-9", "False");
            bob.Send("GAME", "SKRMSH4", "Gamma", "Dune", "2", "True", string.Empty, "v4", "T-0", "True");
            WaitForItem("gameList", "Gamma");
            Assert.Contains("[DED] Beta *Passworded Game*", Items("gameList"));
            Assert.Contains("CLNSRVR-Gamma", Items("gameList"));

            string[] labels = Ui.Run(() =>
            {
                Func<string> info = () => Control<Label>("hostLabel").Text + "|" + Control<Label>("passwordLabel").Text;
                Control<ListBox>("gameList").SelectedItem = "[DED] Beta *Passworded Game*";
                string beta = info();
                Ui.Click(form, "OnHostButtonClick");
                Control<ListBox>("gameList").SelectedItem = "CLNSRVR-Gamma";
                string gamma = info();
                Ui.Click(form, "OnHostButtonClick");
                Control<ListBox>("gameList").SelectedIndex = -1;
                Ui.Click(form, "OnHostButtonClick");
                return new[] { beta, gamma };
            });
            Assert.Equal(new[] { "Host: WOLSERVER.dll|Password: Needed", "Host: CLNSRVR.dll|Password: None" }, labels);
            string[] chat = Items("chatList").Reverse().Take(3).ToArray();
            Assert.Equal("Select a game", chat[0]);
            Assert.StartsWith("Why do you want to join this game?", chat[1]);
            Assert.Equal("Game is full", chat[2]);
            Assert.True(Ui.Run(() => form.Visible));
        }
    }

    [Fact]
    public void DroppedPlayerIsKickedFromTheRoom()
    {
        RawClient bob = NewClient("bob");
        bob.Send("GAME", "SKRMSH5", "Kick", "Dune", "2", "True", string.Empty, "v5");
        WaitForItem("gameList", "Kick");
        Ui.Run(() =>
        {
            Control<ListBox>("gameList").SelectedItem = "Kick";
            Ui.Click(form, "OnHostButtonClick");
        });
        GameForm game = Ui.WaitForForm<GameForm>();

        bob.Dispose();
        Ui.WaitFor(() => form.Visible);
        Ui.WaitFor(() => !Control<ListBox>("userList").Items.Contains("bob"));
        Assert.DoesNotContain("Kick", Items("gameList"));
        Close(game);
    }

    [Fact]
    public void RefreshReloadsTheGameList()
    {
        using (RawClient bob = NewClient("bob"))
        {
            bob.Send("GAME", "SKRMSH6", "Fresh", "Dune", "2", "True", string.Empty, "v6");
            WaitForItem("gameList", "Fresh");
            Ui.Run(() =>
            {
                Control<ListBox>("gameList").SelectedItem = "Fresh";
                Ui.Click(form, "OnRefreshClick");
                Assert.Empty(Control<ListBox>("gameList").Items);
                Assert.Equal("Game Map: N/A", Control<Label>("mapLabel").Text);
            });
            WaitForItem("gameList", "Fresh");
        }
    }

    [Fact]
    public void ExitLeavesTheChannel()
    {
        using (RawClient bob = NewClient("bob"))
        {
            AppConfig.GetInstance().Disconnect(AppPaths.Channel);
            Assert.Equal("USERS\u0003bob", bob.Expect("USERS\u0003bob"));
        }
        lobby.Connect();
        Ui.WaitFor(() => Control<ListBox>("userList").Items.Contains(AppPaths.PlayerName));
    }

    [Fact]
    public void ServerLinesAreReadByTheirFields()
    {
        using (RawClient bob = NewClient("bob"))
        {
            // Lines the server does not know are relayed as they are, so these reach the lobby as sent.
            bob.Send("GAMES", "R1", "One", "Dune", "v1", "T-0", "3", "False", "False", "False",
                "R2", "Two", "Glacier", "v2", "T-5", "8", "True", "True", "True");
            Ui.WaitFor(() => MessageBus.Rooms().Count == 2 && Control<ListBox>("gameList").Items.Count == 2);
            RoomEntry two = MessageBus.Rooms()[1];
            Assert.Equal("One", MessageBus.Rooms()[0].GameName());
            Assert.Equal(new object[] { "R2", "Two", "Glacier", "v2", "T-5", 8, true, true, true },
                new object[] { two.ChannelName(), two.GameName(), two.MapName(), two.HostName(), two.Owner(), two.Port(), two.IsOpen(), two.IsLocked(), two.IsExternal() });

            bob.Send("CHAT", "carol", "a\u0003b");
            WaitForItem("chatList", "carol: a\u0003b");
            bob.Send("-1820182403bob-1820182450");
            WaitForItem("chatList", "] -1820182403bob-1820182450");
            bob.Send("USERS");
            Ui.WaitFor(() => Control<ListBox>("userList").Items.Count == 0);
            bob.Send("LIST");
        }
        MessageBus.Reset();
        Ui.WaitFor(() => Control<ListBox>("userList").Items.Count > 0 && Control<ListBox>("gameList").Items.Count == 0);
    }
}
