// Stand-in for the game's problem-report server: takes the form that the client's ProblemReportSender posts over HTTP and writes each report to the log.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public static class ProblemReports
    {
        /// <summary>Listens on host:80 (problemreports.gameserver.example) in the background.</summary>
        public static void Start(string host)
        {
            var listener = new TcpListener(IPAddress.Parse(host), 80);
            listener.Start();
            Console.WriteLine($"problem reports: listening on {host}:80");
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// One HTTP request: the header lines up to the blank line, then Content-Length bytes of
        /// form (email, message, build, log). Any request gets 200 and the connection closes.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        var b = stream.ReadByte();
                        if (b < 0)
                            return;
                        head.Append((char)b);
                    }
                    var lines = head.ToString().Split("\r\n");
                    var length = lines.Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        .Select(l => int.Parse(l.Substring(15).Trim())).FirstOrDefault();
                    var body = new byte[length];
                    for (var read = 0; read < length; )
                    {
                        var n = stream.Read(body, read, length - read);
                        if (n == 0)
                            throw new EndOfStreamException();
                        read += n;
                    }
                    var form = Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries)
                        .Select(pair => pair.Split('=', 2))
                        .ToDictionary(pair => WebUtility.UrlDecode(pair[0]), pair => pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : string.Empty);
                    string Field(string name) => form.TryGetValue(name, out var value) ? value : string.Empty;
                    Console.WriteLine($"problem report ({lines[0]}): email=\"{Field("email")}\" message=\"{Field("message")}\" build=\"{Field("build")}\" log of {Field("log").Length} characters");
                    var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"problem reports: dropped: {e.GetType().Name}: {e.Message}");
                }
            }
        }
    }
}
