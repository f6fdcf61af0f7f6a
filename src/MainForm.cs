using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Media;

public sealed partial class MainForm : Form
{
    private SoundPlayer clickSound;
    private bool dragging;
    private Point dragStart;
    string newGameName = string.Empty, newGamePassword = string.Empty;
    int newGameMax = 8;
    bool newGameMode = true;
    /// <summary>
    /// These stay empty until a game is launched, and OnPlayerExited compares against them.
    /// </summary>
    string currentRoom = string.Empty, currentHost = string.Empty;

    public MainForm()
    {
        InitializeComponent();

        Icon = AppResources.AppIcon();
        
        // OwnerDrawVariable makes MeasureItem run for each item, so rows can have different
        // heights.
        chatList.DrawMode = DrawMode.OwnerDrawVariable;
        chatList.MeasureItem += (this.OnMeasureChatItem);
        chatList.DrawItem += (this.OnDrawChatItem);
        
        // This replaces the designer's placeholder texts; for example, "Game Map: SOS TestBed"
        // becomes "Game Map: N/A".
        ResetUI();

        //sound button click
        clickSound = new SoundPlayer(AppResources.ClickSound());

        
        // This covers unhandled exceptions from every thread, including the game threads.
        AppDomain.CurrentDomain.UnhandledException += 
           new UnhandledExceptionEventHandler(OnUnhandledException);
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        Exception e = (Exception)args.ExceptionObject;
        // The box blocks until it is dismissed, so the log lines below are written only
        // afterwards.
        MessageBox.Show("You've encountered an error " +
        Environment.NewLine + Environment.NewLine + e.Message + Environment.NewLine + 
        "Created this crash log file on your desktop." + Environment.NewLine + "Please send this log file to the Author.",
        "DTA Launcher Crashed", MessageBoxButtons.OK);
        DebugLog.Write("DTA Launcher Crashed!");
        DebugLog.Write("Error Message: " + e.Message);
        DebugLog.Write("Application: " + e.Source);
        DebugLog.Write("Method: " + e.TargetSite.Name );
        DebugLog.Write("Stack Trace: " + e.StackTrace);
    }

    private void OnMeasureChatItem(object sender, MeasureItemEventArgs e)
    {
        // Passing the list width makes MeasureString wrap long lines, so a wrapped message gets
        // the height of all its lines. The cast drops the fraction, so 27.6 becomes 27.
        e.ItemHeight = (int)e.Graphics.MeasureString(chatList.Items[e.Index].ToString(), chatList.Font, chatList.Width).Height;
    }

    private void OnDrawChatItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        e.DrawFocusRectangle();
        // DrawItem can be raised with Index -1, for instance when the empty list gets focus. The
        // background and focus rectangle are still drawn in that case.
        if (e.Index > -1 && e.Index < chatList.Items.Count)
        {
            e.Graphics.DrawString(chatList.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // Subscribing in Load means the window handle exists before any message arrives, so
        // InvokeRequired reports correctly for calls from other threads.
        MessageBus.SubscribeGame(this.OnGameReady);
        MessageBus.SubscribeClose(this.ShowWindow);
        MessageBus.SubscribeGame(this.RefreshGameList);
        MessageBus.SubscribeReset(this.ClearGameList);
        MessageBus.SubscribeLobby(this.OnPlayerJoined);
        MessageBus.SubscribeLobby(this.RefreshUserList);
        MessageBus.SubscribeLobby(this.AppendChat);
        MessageBus.SubscribeGame(this.OnPlayerExited);
        MessageBus.SubscribeGame(this.OnKicked);

        // Data is loaded only if no entries are present yet.
        if (AppData.Maps.Count == 0)
        {
            AppData.Load();
        }
    }

    private void OnPlayerExited(string channel, string room, string host)
    {
        // Messages may come from another thread. Invoke calls this method again on the UI thread
        // and waits for it to finish.
        if (this.InvokeRequired)
        {
            MessageHandler handler = OnPlayerExited;
            this.Invoke(handler, new object[] { channel, room, host });
            return;
        }

        if (channel == AppPaths.Channel && room == currentRoom && host == currentHost)
        {
            ShowWindow();
            chatList.Items.Add(StringTable.Get(-1820183470) + currentHost + " has exited the game");
        }
    }

    public void ShowWindow()
    {
        // InGame is cleared before Show so that OnPlayerJoined accepts the next join.
        AppPaths.InGame = false;
        
        Show();
    }

    private void OnKicked(string channel, string player)
    {
        if (this.InvokeRequired)
        {
            StatusHandler handler = OnKicked;
            this.Invoke(handler, new object[] { channel, player });
            return;
        }
        if (channel == AppPaths.Channel)
        {
            if (player != AppPaths.PlayerName)
            {
                DebugLog.Write("You have been kicked from the game by: " + currentRoom);
                ShowWindow();
            }
            else
            {
                DebugLog.Write("You have crashed the game");
                new MessageDialog(StringTable.Get(-1820181505) + AppPaths.PlayerName + StringTable.Get(-1820181556), "Crashed", MessageBoxButtons.OK).ShowDialog();
                
                Environment.Exit(0);
            }
        }
    }

    private void OnGameReady(string text)
    {
        if (chatList.InvokeRequired)
        {
            TextHandler handler = OnGameReady;
            this.Invoke(handler, new object[] { text });
            return;
        }
        AppendChat(text + " Waiting for players to click ready...");
    }

    private void OnPlayerJoined(string channel, string room, string player)
    {
        //will execute when a new player is in the game lobby
        if (AppPaths.InGame == true) return;
        // InGame is checked on the calling thread to drop events early, and checked again after
        // marshaling to the UI thread.
        if (this.InvokeRequired)
        {
            MessageHandler handler = OnPlayerJoined;
            this.Invoke(handler, new object[] { channel, room, player });
            return;

        }

        if (channel == AppPaths.Channel && AppPaths.InGame == false)
        {
            // gameList rows and MessageBus.Rooms() share indexes because RefreshGameList adds
            // exactly one row per room, in order. This loop and the selection handlers depend on
            // that.
            for (int i = 0; i < gameList.Items.Count; i++)
            {
                RoomEntry entry = MessageBus.Rooms()[i];
                if (entry.ChannelName() == room)
                {
                    DebugLog.Write("Spy Joined on: " + room + " - launching offline game");

                    // LaunchGame unpacks this array by position and casts each slot, so the order
                    // and types must stay string, bool, bool, int, string, string, string. The
                    // fourth slot must be a boxed int exactly, or the unboxing cast throws.
                    var launch = new List<object>();
                    launch.Add(room);
                    launch.Add(false);
                    launch.Add(entry.IsOpen());
                    launch.Add(entry.Port());
                    launch.Add(string.Empty);
                    launch.Add(entry.GameName());
                    launch.Add(entry.HostName());
                    
                    // ShowDialog runs the game form's own message loop on this thread and leaves
                    // the lobby's UI thread free. The thread ends when that form closes.
                    var joinThread = new Thread(() => LaunchGame(launch.ToArray()));
                    joinThread.Start();

                    // OnPlayerExited reacts only when channel, room and host match the values
                    // stored here.
                    Hide();
                    AppPaths.InGame = true;
                    currentRoom = room;
                    currentHost = entry.HostName();
                    return;
                }
            }

            // No listed room matched, so this join is taken as the room built from the values
            // OnNewGameClick stored.
            DebugLog.Write("Mission: Skirmish Battle- registered");

            var hostLaunch = new List<object>();
            hostLaunch.Add(room);
            hostLaunch.Add(true);
            hostLaunch.Add(newGameMode);
            hostLaunch.Add(newGameMax);
            hostLaunch.Add(newGamePassword);
            hostLaunch.Add(newGameName);
            hostLaunch.Add(AppPaths.Channel);

            var hostThread = new Thread(() => LaunchGame(hostLaunch.ToArray()));
            hostThread.Start();

            Hide();
            AppPaths.InGame = true;
            currentRoom = room;
            currentHost = AppPaths.Channel;
        }
    }

    /// <summary>
    /// This runs on the worker thread and blocks until the game form closes.
    /// </summary>
    private void LaunchGame(object[] launch)
    {
        string room = (string)launch[0];
        bool host = (bool)launch[1];
        bool mode = (bool)launch[2];
        int count = (int)launch[3];
        string password = (string)launch[4];
        string name = (string)launch[5];
        string hostValue = (string)launch[6];
        
        GameForm game = new GameForm(room, host, mode, count, password, name, hostValue);
        game.ShowDialog();
    }

    private void RefreshGameList()
    {
        if (gamesLabel.InvokeRequired)
        {
            VoidHandler handler = RefreshGameList;
            this.Invoke(handler);
            return;
        }

        gameList.Items.Clear();
        foreach (RoomEntry entry in MessageBus.Rooms())
        {
            // Prefixes stack in this order. For example, an external, locked room named Alpha from
            // another group shows as "CLNSRVR-[DED] Alpha *Passworded Game*".
            string title = entry.GameName();

            if (entry.Owner() != AppPaths.Group)
            {
                title = title.Insert(0, "[DED] ");
            }

            if (entry.IsLocked() == true)
            {
                title = title.Insert(title.Length, " *Passworded Game*");
            }

            if (entry.IsExternal())
            {
                title = title.Insert(0, "CLNSRVR-");
            }

            gameList.Items.Add(title);
        }
    }

    private void ClearGameList()
    {
        if (gameList.InvokeRequired)
        {
            VoidHandler handler = ClearGameList;
            this.Invoke(handler, null);
            return;
        }
        
        gameList.Items.Clear();
        ResetUI();
    }

    private void ResetUI()
    {
        //reset the no game ui
        mapLabel.Text = "Game Map: N/A";
        portLabel.Text = "Port: N/A";
        hostLabel.Text = "Host: N/A";
        statusLabel.Text = "Status: OFFLINE";
        versionLabel.Text = "Version:";
        passwordLabel.Text = "Game Type: N/A";
        groupLabel.Text = "Group: T-0";
    }

    private void AppendChat(string text)
    {
        if (chatList.InvokeRequired)
        {
            TextHandler handler = AppendChat;
            this.Invoke(handler, new object[] { text });
            return;
        }

        // Contains is case-sensitive, so only "(ignored)" marks a line. Once marked, both casings
        // are removed: "bob (ignored): hi" becomes "*bob : hi" before the timestamp is added.
        if (text.Contains("(ignored)"))
        {
            text = text.Insert(0, "*");
            text = text.Replace("(ignored)", string.Empty);
            text = text.Replace("(Ignored)", string.Empty);
        }

        text = text.Insert(0, "[" + DateTime.Now.ToShortTimeString() + "] ");
        chatList.Items.Add(text);
        // Selecting the last row scrolls it into view, and setting -1 then removes the highlight.
        chatList.SelectedIndex = chatList.Items.Count - 1;
        chatList.SelectedIndex = -1;
    }

    private void RefreshUserList()
    {
        if (userList.InvokeRequired)
        {
            VoidHandler handler = RefreshUserList;
            this.Invoke(handler, null);
            return;
        }

        userList.Items.Clear();
        foreach (string user in MessageBus.Users)
        {
            userList.Items.Add(user);
        }
    }

    private void OnHostButtonEnter(object sender, EventArgs e)
    {
        hostButton.BackgroundImage = AppResources.ButtonHover();
        clickSound.Play();
    }

    private void OnHostButtonLeave(object sender, EventArgs e)
    {
        hostButton.BackgroundImage = AppResources.ButtonNormal();
    }

    private void OnJoinButtonEnter(object sender, EventArgs e)
    {
        joinButton.BackgroundImage = AppResources.ButtonHover();
        clickSound.Play();
    }

    private void OnJoinButtonLeave(object sender, EventArgs e)
    {
        joinButton.BackgroundImage = AppResources.ButtonNormal();
    }

    private void OnResetButtonEnter(object sender, EventArgs e)
    {
        resetButton.ForeColor = Color.Goldenrod;
        clickSound.Play();
    }

    private void OnResetButtonLeave(object sender, EventArgs e)
    {
        resetButton.ForeColor = Color.LimeGreen;
    }

    private void OnExitButtonEnter(object sender, EventArgs e)
    {
        exitButton.BackgroundImage = AppResources.ButtonHover();
        clickSound.Play();
    }

    private void OnExitButtonLeave(object sender, EventArgs e)
    {
        exitButton.BackgroundImage = AppResources.ButtonNormal();
    }

    private void OnRefreshButtonEnter(object sender, EventArgs e)
    {
        refreshButton.BackgroundImage = AppResources.RefreshHover();
        clickSound.Play();
    }

    private void OnRefreshButtonLeave(object sender, EventArgs e)
    {
        refreshButton.BackgroundImage = AppResources.RefreshNormal();
    }

    /// <summary>
    /// A dialog is shown here when a match is found, so callers simply return on true.
    /// </summary>
    private bool IsGameRunning()
    {
        //check for game instance
        var processes = Process.GetProcessesByName(StringTable.Get(-1820182111));

        if (processes.Length > 0)
        {
            new MessageDialog("Game instance detected. Close Game Before you can host a game" + Environment.NewLine 
                + "Warning: Never attempt to Run multiple instances of Universal Launcher", "Game Instance Running",
                                      MessageBoxButtons.OK).ShowDialog();
            return true;
        }
        return false;
    }

    private void OnNewGameClick(object sender, EventArgs e)
    {
        //open new game dialog
        if (IsGameRunning()) return;
        
        var dialog = new EntryDialog();
        DialogResult result = dialog.ShowDialog();

        if (result == DialogResult.OK)
        {

            //get new game result
            newGameName = dialog.EnteredName;
            newGameMax = dialog.Count;
            newGameMode = dialog.Mode;
            newGamePassword = dialog.Key;

            //check for current games with the same name
            foreach (RoomEntry entry in MessageBus.Rooms())
            {
                // Names are compared exactly with ==, so a name that differs only in case counts
                // as new.
                if (entry.GameName() == newGameName)
                {
                    DebugLog.Write("New game failed, game exists.");
                    new MessageDialog("Failed to create a new game, already one registered " + 
                              Environment.NewLine + "with this name.", "Failed", MessageBoxButtons.OK).ShowDialog();
                    return;
                }
            }

            string room = "SKRMSH" + CreateRoomNumber();

            // The password is logged only as "****", or as empty when none was entered.
            DebugLog.Write(string.Format("New Game Info-  Name: {0}  Max: {1}  Random: {2}  Pass: {3}  PPP: {4}",
                newGameName, newGameMax, newGameMode,
                string.IsNullOrEmpty(newGamePassword) ? string.Empty : "****", room));

            //add description of game to UI;
            chatList.Items.Add("Waiting for Players to join [" + newGameName + "] - Click Ready to start game");

            MessageBus.Send(StringTable.Get(-1820182403) + AppPaths.PlayerName + StringTable.Get(-1820182450));

            SendChat("/join " + room);
        }
    }

    private string CreateRoomNumber()
    {
        string digits = string.Empty;
        var rand = new Random();
        for (int i = 0; i < 10; i++)
        {
            // Next(9) returns 0 to 8, so each of the ten digits falls in that range and the room
            // name is always "SKRMSH" plus ten digits.
            digits = digits.Insert(0, Convert.ToString(rand.Next(9)));
        }
        return digits;
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        DebugLog.Write("User clicked Exit");
        // Disconnect runs first, because Environment.Exit ends the process without closing forms.
        AppConfig.GetInstance().Disconnect(AppPaths.Channel);
        Environment.Exit(0);
    }

    private void OnSendClick(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(chatInput.Text))
        {
            SendChat(chatInput.Text);
        }
        chatInput.Clear();
    }

    private void SendChat(string message)
    {
        // The message must not be empty, since Substring(0, 1) throws on an empty string. The chat
        // input callers check for empty text first.
        string first = message.Substring(0, 1);
        if (first != "/" && first != "!")
        {
            // The table string becomes part of a format string, with the user name as {0}.
            MessageBus.Send(message.Insert(0, string.Format("P" + MessageBus.Separator + StringTable.Get(-1820180487), AppPaths.PlayerName)));
        }
        else
        {
            // A leading "/" is removed before sending, so "/join X" goes out as "join X". A
            // leading "!" is sent unchanged.
            if (first == "/")
            {
                message = message.Remove(0, 1);
            }
            MessageBus.Send(message);
        }

    }

    private void OnChatKeyPress(object sender, KeyPressEventArgs e)
    {
        if (chatInput.Text.Length < 1) return;
        // Handled stops the TextBox from processing the key. With an empty box the length check
        // above returns first, so Enter does nothing.
        if (e.KeyChar == (char)Keys.Enter)
        {
            e.Handled = true;
            SendChat(chatInput.Text);
            chatInput.Clear();

        }
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
        gameList.Items.Clear();

        MessageBus.Reset();

        ResetUI();

        SendChat(string.Format(StringTable.Get(-1820180544), StringTable.Get(-1820180523)));
    }

    private void OnGameSelected(object sender, EventArgs e)
    {
        // The index is also -1 after Items.Clear, which raises this event. Indexing Rooms() relies
        // on the shared ordering with gameList.
        if (gameList.SelectedIndex > -1)
        {
            RoomEntry entry = MessageBus.Rooms()[gameList.SelectedIndex];
            if (entry.IsExternal())
            {
                hostLabel.Text = "Host: CLNSRVR.dll";
            }
            else
            {
                hostLabel.Text = "Host: WOLSERVER.dll";
            }
            portLabel.Text = "Port: " + entry.Port();
            mapLabel.Text = "Game Map: " + entry.MapName();
            if (entry.IsOpen())
            {
                statusLabel.Text = "Status: Open";
            }
            else
            {
                statusLabel.Text = "Status: Closed";
            }

            if (entry.Owner() == AppPaths.Group)
            {
                groupLabel.Text = StringTable.Get(-1820180818) + entry.Owner() + StringTable.Get(-1820180862);
            }
            else
            {
                groupLabel.Text = StringTable.Get(-1820180818) + entry.Owner() + StringTable.Get(-1820180842);
            }

            if (entry.IsLocked())
            {
                passwordLabel.Text = "Password: Needed";
            }
            else
            {
                passwordLabel.Text = "Password: None";
            }
            
            versionLabel.Text = "Version: " + entry.HostName();
        }
    }

    private void OnHostButtonClick(object sender, EventArgs e)
    {
        JoinSelectedGame(sender, e);
    }

    private void JoinSelectedGame(object sender, EventArgs e)
    {
        if (IsGameRunning()) return;

        if (gameList.SelectedIndex > -1)
        {
            RoomEntry entry = MessageBus.Rooms()[gameList.SelectedIndex];

            // Only rooms that are neither external nor locked are joined. The others get a chat
            // line instead.
            if (entry.IsExternal())
            {
                chatList.Items.Add("Why do you want to join this game? ... this is not a DTA game");
                return;
            }

            if (!entry.IsLocked())
            {
                JoinRoom(entry.ChannelName());
            }
            else
            {
                chatList.Items.Add("Game is full");
            }
        }
        else
        {
            chatList.Items.Add("Select a game");
        }
    }

    private void JoinRoom(string room)
    {
        SendChat("/join " + room);
    }

    private void OnDragStart(object sender, MouseEventArgs e)
    {
        dragging = true;
        dragStart = new Point(e.X, e.Y);
    }

    private void OnDragMove(object sender, MouseEventArgs e)
    {
        if (dragging)
        {
            // dragStart is in the coordinates of the control that got MouseDown, and that control
            // moves with the form, so the pointer stays over the grab point. Grabbed at (10,5), a
            // pointer at (14,7) moves the form by (4,2).
            Point p = Location;
            p.X += e.X - dragStart.X;
            p.Y += e.Y - dragStart.Y;
            Location = p;
        }
    }

    private void OnDragEnd(object sender, MouseEventArgs e)
    {
        if (dragging)
        {
            dragging = false;
        }
    }

    /// <summary>
    /// Invoke needs a delegate whose signature matches the handler being called again.
    /// </summary>
    private delegate void StatusHandler(string channel, string player);
    private delegate void EntryHandler(RoomEntry entry);
    private delegate void VoidHandler();
    private delegate void TextHandler(string text);
    private delegate void MessageHandler(string channel, string room, string player);
}
