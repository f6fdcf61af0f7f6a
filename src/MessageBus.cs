using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// The launcher's connection to the lobby server: one text line per message, fields split by
/// the \x03 character. Server lines are handed to the subscribed handlers on the reader thread;
/// close handlers run on the thread that subscribed them.
/// </summary>
/// <remarks>
/// Server to launcher: CHAT name text, USERS name..., JOINED channel room player, GAMES followed
/// by nine fields a game (room, name, map, host value, group, most players, mode, locked,
/// external), READY text, EXITED channel room host, KICK channel player, CLOSE. Any other line is
/// shown as chat text. Launcher to server: HELLO name channel group, LIST, GAME room name map
/// most mode password host, LEAVE room, PART channel, and the lines the lobby builds.
/// </remarks>
public static class MessageBus
{
    public const char Separator = '\x03';
    private const int GameFields = 9;

    private static TcpClient client;
    private static StreamWriter writer;
    private static List<RoomEntry> rooms = new List<RoomEntry>();

    /// <summary>
    /// The users of the channel, as the server last sent them.
    /// </summary>
    public static List<string> Users = new List<string>();

    private static readonly List<Action<string>> lobbyTextHandlers = new List<Action<string>>();
    private static readonly List<Action> lobbyHandlers = new List<Action>();
    private static readonly List<Action<string, string, string>> lobbyJoinHandlers = new List<Action<string, string, string>>();
    private static readonly List<Action<string>> gameTextHandlers = new List<Action<string>>();
    private static readonly List<Action> gameHandlers = new List<Action>();
    private static readonly List<Action<string, string, string>> gameExitHandlers = new List<Action<string, string, string>>();
    private static readonly List<Action<string, string>> kickHandlers = new List<Action<string, string>>();
    private static readonly List<Action> resetHandlers = new List<Action>();
    private static readonly List<KeyValuePair<Action, SynchronizationContext>> closeHandlers = new List<KeyValuePair<Action, SynchronizationContext>>();

    public static void SubscribeLobby(Action<string> handler) { Add(lobbyTextHandlers, handler); }
    public static void SubscribeLobby(Action<string, string, string> handler) { Add(lobbyJoinHandlers, handler); }
    public static void SubscribeGame(Action<string> handler) { Add(gameTextHandlers, handler); }
    public static void SubscribeGame(Action<string, string, string> handler) { Add(gameExitHandlers, handler); }
    public static void SubscribeGame(Action<string, string> handler) { Add(kickHandlers, handler); }
    public static void SubscribeReset(Action handler) { Add(resetHandlers, handler); }

    /// <summary>
    /// A user list handler is also called at once, since the list may have come before it.
    /// </summary>
    public static void SubscribeLobby(Action handler)
    {
        Add(lobbyHandlers, handler);
        handler();
    }

    /// <summary>
    /// A game list handler is also called at once, since the list may have come before it.
    /// </summary>
    public static void SubscribeGame(Action handler)
    {
        Add(gameHandlers, handler);
        handler();
    }

    public static void SubscribeClose(Action handler)
    {
        Add(closeHandlers, new KeyValuePair<Action, SynchronizationContext>(handler, SynchronizationContext.Current));
    }

    private static void Add<T>(List<T> handlers, T handler)
    {
        lock (handlers)
            handlers.Add(handler);
    }

    /// <summary>
    /// Calls each handler of a list; the list is copied first, as handlers may still subscribe.
    /// </summary>
    private static void Raise<T>(List<T> handlers, Action<T> call)
    {
        T[] copy;
        lock (handlers)
            copy = handlers.ToArray();
        foreach (T handler in copy)
            call(handler);
    }

    /// <summary>
    /// The games of the channel, in the order the server listed them.
    /// </summary>
    public static List<RoomEntry> Rooms()
    {
        return rooms;
    }

    public static void Connect(string host, int port, string name, string channel, string group)
    {
        client = new TcpClient(host, port);
        NetworkStream stream = client.GetStream();
        writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
        Send(Join("HELLO", name, channel, group));
        new Thread(() => ReadLines(reader)) { IsBackground = true }.Start();
    }

    public static void Send(string line)
    {
        lock (writer)
            writer.WriteLine(line);
    }

    /// <summary>
    /// Empties the game list and asks the server for the current one.
    /// </summary>
    public static void Reset()
    {
        rooms = new List<RoomEntry>();
        Raise(resetHandlers, handler => handler());
        Send("LIST");
    }

    /// <summary>
    /// Registers the game of a room with the server, as the game does when it hosts.
    /// </summary>
    public static void RegisterGame(string room, string name, string map, int count, bool mode, string password, string hostValue)
    {
        Send(Join("GAME", room, name, map, count.ToString(), mode.ToString(), password, hostValue));
    }

    public static void LeaveRoom(string room)
    {
        Send(Join("LEAVE", room));
    }

    /// <summary>
    /// Leaves the channel and closes the connection.
    /// </summary>
    public static void Disconnect(string channel)
    {
        Send(Join("PART", channel));
        client.Close();
    }

    private static string Join(params string[] fields)
    {
        return string.Join(Separator.ToString(), fields);
    }

    private static void ReadLines(StreamReader reader)
    {
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                Dispatch(line);
        }
        catch (IOException)
        {
            // The connection was closed.
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private static void Dispatch(string line)
    {
        string[] fields = line.Split(Separator);
        switch (fields[0])
        {
            case "CHAT":
                // The text keeps any separator it holds.
                string[] chat = line.Split(new[] { Separator }, 3);
                Raise(lobbyTextHandlers, handler => handler(chat[1] + ": " + chat[2]));
                break;
            case "USERS":
                Users = new List<string>(fields).GetRange(1, fields.Length - 1);
                Raise(lobbyHandlers, handler => handler());
                break;
            case "JOINED":
                Raise(lobbyJoinHandlers, handler => handler(fields[1], fields[2], fields[3]));
                break;
            case "GAMES":
                List<RoomEntry> list = new List<RoomEntry>();
                for (int i = 1; i + GameFields <= fields.Length; i += GameFields)
                {
                    list.Add(new RoomEntry(fields[i], fields[i + 1], fields[i + 2], fields[i + 3], fields[i + 4],
                        int.Parse(fields[i + 5]), bool.Parse(fields[i + 6]), bool.Parse(fields[i + 7]), bool.Parse(fields[i + 8])));
                }
                rooms = list;
                Raise(gameHandlers, handler => handler());
                break;
            case "READY":
                Raise(gameTextHandlers, handler => handler(fields[1]));
                break;
            case "EXITED":
                Raise(gameExitHandlers, handler => handler(fields[1], fields[2], fields[3]));
                break;
            case "KICK":
                Raise(kickHandlers, handler => handler(fields[1], fields[2]));
                break;
            case "CLOSE":
                Raise(closeHandlers, pair =>
                {
                    if (pair.Value != null)
                        pair.Value.Post(state => pair.Key(), null);
                    else
                        pair.Key();
                });
                break;
            default:
                Raise(lobbyTextHandlers, handler => handler(line));
                break;
        }
    }
}
