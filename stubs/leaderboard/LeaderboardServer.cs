// Stand-in for the online leaderboard service that SL_upload_performance_to_dreamlo calls. It
// answers on this machine as an HTTP proxy would (the request line carries the whole URL), so the
// script's URL stays as written and HTTP_PROXY points the requests here.
//   .../<code>/add/NAME/SCORE  keeps the entry; a later add under the same name replaces it
//   .../<code>/pipe/           one "name|score" line per entry, highest score first
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class LeaderboardServer : IDisposable
{
    readonly TcpListener listener;
    readonly Dictionary<string, int> scores = new Dictionary<string, int>();

    public LeaderboardServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public static void Main(string[] args)
    {
        using var server = new LeaderboardServer(args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : 8765);
        Console.WriteLine("leaderboard stand-in on 127.0.0.1:" + server.Port + "; set HTTP_PROXY=http://127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    void Serve()
    {
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { return; }
            using (client)
            try
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                var (status, body) = Answer(requestLine);
                var bytes = Encoding.UTF8.GetBytes(body);
                var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head);
                stream.Write(bytes);
            }
            catch (IOException) { }
        }
    }

    (string, string) Answer(string requestLine)
    {
        var parts = requestLine.Split(' ');
        if (parts.Length < 2 || !Uri.TryCreate(parts[1], UriKind.Absolute, out var url)) return ("400 Bad Request", "");
        var path = url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        lock (scores)
        {
            int add = Array.IndexOf(path, "add");
            if (add >= 0 && path.Length > add + 2 && int.TryParse(path[add + 2], out var score))
            {
                scores[Uri.UnescapeDataString(path[add + 1])] = score;
                return ("200 OK", "OK");
            }
            if (path.Contains("pipe"))
                return ("200 OK", string.Concat(scores.OrderByDescending(s => s.Value).Select(s => s.Key + "|" + s.Value + "\n")));
        }
        return ("404 Not Found", "");
    }

    public void Dispose() => listener.Stop();
}
