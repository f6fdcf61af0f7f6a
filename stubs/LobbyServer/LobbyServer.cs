// Stand-in for the lobby server, which is not part of this source: a small server on a loopback
// port that keeps users, rooms and registered games and speaks the line protocol of MessageBus
// (one line a message, fields split by \x03). Run: mono LobbyServer.exe [port].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class LobbyServer
{
    private const string Sep = "\x03";

    private sealed class Client
    {
        public StreamWriter Writer;
        public string Name = string.Empty, Channel = string.Empty, Group = string.Empty;
        public Room Room;

        public void Send(string line)
        {
            lock (Writer)
            {
                try { Writer.WriteLine(line); }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }
    }

    private sealed class Room
    {
        public string Name, Channel;
        public Client Host;
        public readonly List<Client> Members = new List<Client>();
        // The game registered for the room: its nine fields of the game list, or null.
        public string[] Game;
    }

    private readonly TcpListener listener;
    private readonly object sync = new object();
    private readonly List<Client> clients = new List<Client>();
    private readonly List<Room> rooms = new List<Room>();

    public LobbyServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public static void Main(string[] args)
    {
        LobbyServer server = new LobbyServer(args.Length > 0 ? int.Parse(args[0]) : 4005);
        server.Start();
        Console.WriteLine("Lobby server on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = listener.AcceptTcpClient();
                    new Thread(() => Serve(tcp)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    private void Serve(TcpClient tcp)
    {
        NetworkStream stream = tcp.GetStream();
        Client client = new Client { Writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" } };
        StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                lock (sync)
                    Handle(client, line);
            }
        }
        catch (IOException)
        {
        }
        lock (sync)
            Drop(client);
        tcp.Close();
    }

    private void Handle(Client client, string line)
    {
        string[] fields = line.Split(Sep[0]);
        if (line.StartsWith("join "))
        {
            Join(client, line.Substring(5));
            return;
        }

        switch (fields[0])
        {
            case "HELLO":
                client.Name = fields[1];
                client.Channel = fields[2];
                client.Group = fields[3];
                clients.Add(client);
                SendUsers(client.Channel);
                client.Send(GameList(client.Channel));
                break;
            case "LIST":
                client.Send(GameList(client.Channel));
                break;
            case "P":
                ToChannel(client.Channel, "CHAT" + Sep + client.Name + Sep + line.Substring(2));
                break;
            case "GAME":
                Register(client, fields);
                break;
            case "LEAVE":
                Leave(client);
                client.Send("CLOSE");
                break;
            case "PART":
                Drop(client);
                break;
            default:
                ToChannel(client.Channel, line);
                break;
        }
    }

    private void Join(Client client, string roomName)
    {
        Room room = rooms.Find(r => r.Name == roomName);
        if (room == null)
        {
            room = new Room { Name = roomName, Channel = client.Channel, Host = client };
            rooms.Add(room);
        }
        room.Members.Add(client);
        client.Room = room;
        client.Send("JOINED" + Sep + room.Channel + Sep + room.Name + Sep + client.Name);
        if (room.Host != client)
            room.Host.Send("READY" + Sep + client.Name + " joined");
    }

    /// <summary>
    /// GAME room name map most mode password host [group external]: a launcher's game carries
    /// its host's group and is not external; a raw client may name both.
    /// </summary>
    private void Register(Client client, string[] fields)
    {
        Room room = rooms.Find(r => r.Name == fields[1]);
        if (room == null)
        {
            room = new Room { Name = fields[1], Channel = client.Channel, Host = client };
            room.Members.Add(client);
            client.Room = room;
            rooms.Add(room);
        }
        string group = fields.Length > 8 ? fields[8] : client.Group;
        string external = fields.Length > 9 ? fields[9] : bool.FalseString;
        bool locked = !string.IsNullOrEmpty(fields[6]);
        room.Game = new[] { fields[1], fields[2], fields[3], fields[7], group, fields[4], fields[5], locked.ToString(), external };
        ToChannel(room.Channel, GameList(room.Channel));
    }

    private void Leave(Client client)
    {
        Room room = client.Room;
        if (room == null)
            return;

        room.Members.Remove(client);
        client.Room = null;
        if (room.Host != client)
            return;

        // The host left: the game is dropped and the others are told.
        string host = room.Game != null ? room.Game[3] : string.Empty;
        foreach (Client member in room.Members)
        {
            member.Send("EXITED" + Sep + room.Channel + Sep + room.Name + Sep + host);
            member.Room = null;
        }
        CloseRoom(room);
    }

    private void Drop(Client client)
    {
        if (!clients.Remove(client))
            return;

        Room room = client.Room;
        if (room != null)
        {
            room.Members.Remove(client);
            foreach (Client member in room.Members)
                member.Send("KICK" + Sep + room.Channel + Sep + client.Name);
            if (room.Host == client)
            {
                foreach (Client member in room.Members)
                    member.Room = null;
                CloseRoom(room);
            }
        }
        SendUsers(client.Channel);
    }

    private void CloseRoom(Room room)
    {
        rooms.Remove(room);
        if (room.Game != null)
            ToChannel(room.Channel, GameList(room.Channel));
    }

    private void SendUsers(string channel)
    {
        StringBuilder line = new StringBuilder("USERS");
        foreach (Client client in clients)
        {
            if (client.Channel == channel)
                line.Append(Sep).Append(client.Name);
        }
        ToChannel(channel, line.ToString());
    }

    private string GameList(string channel)
    {
        StringBuilder line = new StringBuilder("GAMES");
        foreach (Room room in rooms)
        {
            if (room.Channel == channel && room.Game != null)
                line.Append(Sep).Append(string.Join(Sep, room.Game));
        }
        return line.ToString();
    }

    private void ToChannel(string channel, string line)
    {
        foreach (Client client in clients)
        {
            if (client.Channel == channel)
                client.Send(line);
        }
    }
}
