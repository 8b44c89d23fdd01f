// Stand-in for the game's server (not its code): the three scripts that the game calls, answered
// over HTTP on 127.0.0.1 from users kept in memory. Start: dotnet run --project stubs/Server -- PORT
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public class GameServer
{
    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, int> scores = new Dictionary<string, int>();

    public GameServer(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/scripts/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop() { listener.Close(); }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            string user = context.Request.QueryString["user"] ?? "", body = "";
            lock (scores)
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/scripts/retriev.php":
                        body = scores.ContainsKey(user) ? user : "";
                        break;
                    case "/scripts/CreateNewUser.php":
                        if (user != "" && !scores.ContainsKey(user)) scores[user] = 0;
                        break;
                    case "/scripts/display.php":
                        body = string.Concat(scores.OrderByDescending(s => s.Value).ThenBy(s => s.Key).Select(s => s.Key + " " + s.Value + "\n"));
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        break;
                }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        new GameServer(port);
        Console.WriteLine("Game server stand-in on http://127.0.0.1:" + port + "/scripts/");
        Thread.Sleep(Timeout.Infinite);
    }
}
