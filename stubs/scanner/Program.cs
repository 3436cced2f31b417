// Stand-in for the scanner service ScanService.exe that ScanerController starts and talks to
// (TCP 127.0.0.1:6999, one "action json" line per message). The real service reads a barcode
// scanner; this one forwards each code typed on its standard input, or appended as a line to a
// codes file, as "scanCode {"type":N,"code":"..."}". The type comes from the rules the client
// sent (Device.scanner.ScanerHook.getCodeType): a product code is PRODUCT, a code that matches a
// payment rule is NO_DELAY, and a code that matches no rule (e.g. WeChat with 不识别 微信) is not
// recognised and not forwarded.
//   mono ScanService.exe [codes-file]     (default: $SCAN_CODES_FILE, else scan_codes.txt beside the exe)
using Device.scanner;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanService
{
    class Program
    {
        private const int PORT = 6999;
        private static readonly object sync = new object();
        private static List<Socket> clients = new List<Socket>();
        private static List<string> matchString = new List<string>();
        private static List<string> equalsString = new List<string>();

        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SCAN_CODES_FILE") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scan_codes.txt");
            TcpListener listener = new TcpListener(IPAddress.Loopback, PORT);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                // Another instance already serves the port (the client starts the service at each start).
                Console.WriteLine($"ScanService stand-in: 127.0.0.1:{PORT} is already served");
                return;
            }
            Console.WriteLine($"ScanService stand-in on 127.0.0.1:{PORT}; codes from stdin and {file}");
            new Thread(() => readStdin()) { IsBackground = true }.Start();
            new Thread(() => followFile(file)) { IsBackground = true }.Start();
            while (true)
            {
                Socket client = listener.AcceptSocket();
                lock (sync)
                {
                    clients.Add(client);
                }
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void serve(Socket client)
        {
            try
            {
                using (StreamReader reader = new StreamReader(new NetworkStream(client), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length == 0)
                        {
                            continue;
                        }
                        int index = line.IndexOf(' ');
                        string action = index < 0 ? line : line.Substring(0, index);
                        string json = index < 0 ? "" : line.Substring(index + 1).Trim();
                        handle(client, action, json);
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (sync)
            {
                clients.Remove(client);
            }
            client.Close();
        }

        private static void handle(Socket client, string action, string json)
        {
            Console.WriteLine($"< {action} {json}");
            switch (action)
            {
                case "heart":
                    send(client, "heart ");
                    break;
                case "start":
                    if (json.Length > 0)
                    {
                        JToken rules = JObject.Parse(json)["matchString"];
                        lock (sync)
                        {
                            matchString = rules == null ? new List<string>() : rules.ToObject<List<string>>();
                        }
                    }
                    send(client, "start ");
                    break;
                case "equalsString":
                    lock (sync)
                    {
                        equalsString = json.Length == 0 || json == "null" ? new List<string>() : JsonConvert.DeserializeObject<List<string>>(json);
                    }
                    break;
                default:
                    // isNoInput, stopEntityInput: nothing to do without a keyboard hook
                    break;
            }
        }

        private static void forward(string code)
        {
            code = code.Trim();
            if (code.Length == 0)
            {
                return;
            }
            Code_Type? type;
            List<Socket> targets;
            lock (sync)
            {
                type = ScanerHook.getCodeType(code, matchString, equalsString);
                targets = new List<Socket>(clients);
            }
            if (type == null)
            {
                Console.WriteLine("not recognised (no rule matches): " + code);
                return;
            }
            string message = "scanCode " + JsonConvert.SerializeObject(new { type = (int)type.Value, code = code });
            Console.WriteLine("> " + message);
            foreach (Socket client in targets)
            {
                send(client, message);
            }
            // The client reads one message per receive: keep messages apart.
            Thread.Sleep(100);
        }

        private static void send(Socket client, string message)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(message + "\r\n");
                lock (client)
                {
                    client.Send(bytes);
                    // The client reads one message per socket read: keep messages apart.
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
        }

        private static void readStdin()
        {
            try
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    forward(line);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Forwards every line appended to the file after the start.
        /// </summary>
        private static void followFile(string file)
        {
            long position = File.Exists(file) ? new FileInfo(file).Length : 0;
            StringBuilder pending = new StringBuilder();
            while (true)
            {
                Thread.Sleep(200);
                try
                {
                    if (!File.Exists(file))
                    {
                        position = 0;
                        continue;
                    }
                    long length = new FileInfo(file).Length;
                    if (length < position)
                    {
                        position = 0;
                    }
                    if (length == position)
                    {
                        continue;
                    }
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        stream.Position = position;
                        byte[] bytes = new byte[length - position];
                        int read = stream.Read(bytes, 0, bytes.Length);
                        position += read;
                        pending.Append(Encoding.UTF8.GetString(bytes, 0, read));
                    }
                    string text = pending.ToString();
                    int end = text.LastIndexOf('\n');
                    if (end < 0)
                    {
                        continue;
                    }
                    pending.Remove(0, end + 1);
                    foreach (string line in text.Substring(0, end).Split('\n'))
                    {
                        forward(line);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
