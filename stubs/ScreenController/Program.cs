// Stand-in for the video wall's screen controller. Not the real device: it prints in hex every
// frame it takes, on TCP and, when a serial device is given, on that serial line (one end of a
// socat pty pair standing in for the cable), and it answers one frame on the serial line: the
// query 36 78 56 57 34 12 6B gets D6 b1 b2 b3 b4 AA, the four data bytes (1, 2, 4, 5) of the
// last password frame it took (36 b1 b2 76|96|D6 b3 b4 ..), zeros before any.
//
//   mono ScreenController.exe ADDRESS PORT [SERIAL_DEVICE]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

class ScreenController
{
    static readonly byte[] query = { 0x36, 0x78, 0x56, 0x57, 0x34, 0x12, 0x6B };
    static readonly byte[] password = new byte[4];

    static void Main(string[] args)
    {
        if (args.Length > 2)
        {
            new Thread(() => ServeSerial(args[2])) { IsBackground = true }.Start();
        }
        TcpListener listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
        listener.Start();
        Console.WriteLine("screen controller on {0}:{1}{2}", args[0], args[1], args.Length > 2 ? " and " + args[2] : "");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() =>
            {
                using (client)
                {
                    Serve("tcp", client.GetStream(), null);
                }
            }) { IsBackground = true }.Start();
        }
    }

    static void ServeSerial(string device)
    {
        // Two streams: Mono's FileStream, read and written on a pty, writes back what it read.
        using (FileStream input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (FileStream output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
        {
            Serve("serial", input, output);
        }
    }

    /// <summary>
    /// Prints what comes in on stream; answers the query on answerTo, when there is one.
    /// </summary>
    static void Serve(string from, Stream stream, Stream answerTo)
    {
        byte[] buff = new byte[4096];
        int n;
        try
        {
            while ((n = stream.Read(buff, 0, buff.Length)) > 0)
            {
                Console.WriteLine("{0}: {1}", from, BitConverter.ToString(buff, 0, n).Replace("-", " "));
                for (int i = 0; i + 7 <= n; i++)
                {
                    if (answerTo != null && buff.Skip(i).Take(7).SequenceEqual(query))
                    {
                        byte[] reply = { 0xD6, password[0], password[1], password[2], password[3], 0xAA };
                        answerTo.Write(reply, 0, reply.Length);
                        answerTo.Flush();
                        Console.WriteLine("{0} <- {1}", from, BitConverter.ToString(reply).Replace("-", " "));
                    }
                    else if (buff[i] == 0x36 && (buff[i + 3] == 0x76 || buff[i + 3] == 0x96 || buff[i + 3] == 0xD6))
                    {
                        password[0] = buff[i + 1];
                        password[1] = buff[i + 2];
                        password[2] = buff[i + 4];
                        password[3] = buff[i + 5];
                    }
                }
            }
        }
        catch (IOException)
        {
        }
    }
}
