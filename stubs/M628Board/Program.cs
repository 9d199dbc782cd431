// Stand-in for the M628 network board, which carries IP cameras. Not the real board: it keeps
// its cameras in memory while it runs and answers the text commands that ScreenControl sends.
//
//   mono M628Board.exe ADDRESS [IP!PORT ...]
//
// listens on TCP ADDRESS:54321 (a loopback address); the IP!PORT arguments are the cameras "on its
// network" that it has found. Commands and answers:
//   ZW0501CR##**                     ZW01##ip!port**...  found cameras not yet added
//   ZW0503CR##**                     ZW03##name**...     added cameras
//   ZW0502CR##name!ip!port!user!pwd!ch**  adds one: ZW0200, or ZW0202 name taken, ZW0203 IP taken,
//                                    ZW0204 not a camera it found, ZW0205 malformed
//   ZW0508CR##name**                 ZW08##rtsp://ip:port/ch**
//   ZW0510CR##new!old**              renames: ZW0200, ZW0202 new name taken, ZW0205 old unknown
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class M628Board
{
    class Camera
    {
        public string Name, IP, Port, Channel;
    }

    static readonly List<string> found = new List<string>();
    static readonly List<Camera> added = new List<Camera>();

    static void Main(string[] args)
    {
        found.AddRange(args.Skip(1));
        TcpListener listener = new TcpListener(IPAddress.Parse(args[0]), 54321);
        listener.Start();
        Console.WriteLine("M628 board on {0}:54321, cameras found: {1}", args[0], string.Join(" ", found));
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] buff = new byte[4096];
            int n;
            try
            {
                while ((n = stream.Read(buff, 0, buff.Length)) > 0)
                {
                    string command = Encoding.UTF8.GetString(buff, 0, n);
                    string answer;
                    lock (added)
                    {
                        answer = Answer(command);
                    }
                    Console.WriteLine("{0} -> {1}", command, answer);
                    byte[] reply = Encoding.UTF8.GetBytes(answer);
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (System.IO.IOException)
            {
            }
        }
    }

    static string Answer(string command)
    {
        int start = command.IndexOf("##"), end = command.LastIndexOf("**");
        if (!command.StartsWith("ZW05") || start < 0 || end < start)
        {
            return "ZW0205";
        }
        string[] fields = command.Substring(start + 2, end - start - 2).Split('!');
        switch (command.Substring(4, 4))
        {
            case "01CR":
                return "ZW01##" + string.Concat(found.Where(f => !added.Any(c => c.IP == f.Split('!')[0])).Select(f => f + "**"));
            case "03CR":
                return "ZW03##" + string.Concat(added.Select(c => c.Name + "**"));
            case "02CR":
                if (fields.Length != 6 || fields.Any(f => f == ""))
                    return "ZW0205";
                if (added.Any(c => c.Name == fields[0]))
                    return "ZW0202";
                if (added.Any(c => c.IP == fields[1]))
                    return "ZW0203";
                if (!found.Contains(fields[1] + "!" + fields[2]))
                    return "ZW0204";
                added.Add(new Camera { Name = fields[0], IP = fields[1], Port = fields[2], Channel = fields[5] });
                return "ZW0200";
            case "08CR":
                Camera camera = added.FirstOrDefault(c => c.Name == fields[0]);
                return camera == null ? "ZW0205" : "ZW08##rtsp://" + camera.IP + ":" + camera.Port + "/" + camera.Channel + "**";
            case "10CR":
                Camera old = fields.Length == 2 ? added.FirstOrDefault(c => c.Name == fields[1]) : null;
                if (old == null || fields[0] == "")
                    return "ZW0205";
                if (added.Any(c => c.Name == fields[0]))
                    return "ZW0202";
                old.Name = fields[0];
                return "ZW0200";
        }
        return "ZW0205";
    }
}
