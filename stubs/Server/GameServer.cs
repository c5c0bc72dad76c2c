// Stand-in of the game's HTTP servers, on 127.0.0.1 at a free port: the init API (answers the
// start's form with {"data": {...}}, every address in it pointing back here), the statistics and
// error endpoints, and a CDN serving the files of one folder (the version list and the bundles).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Server
{
    public class GameServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string cdnFolder;
        readonly Thread thread;

        /// <summary>While true the init API answers 503, as a server that is down.</summary>
        public volatile bool InitDown;
        /// <summary>The versionCode the init API gives (IphoneLaunch compares it with its own).</summary>
        public int VersionCode;
        /// <summary>What each path was sent, in order: (path, form fields).</summary>
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Requests = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public string BaseUrl { get; private set; }
        public string InitUrl { get { return BaseUrl + "init"; } }
        public string CdnUrl { get { return BaseUrl + "cdn/"; } }

        public GameServer(string cdnFolder)
        {
            this.cdnFolder = Path.GetFullPath(cdnFolder);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>The forms posted to a path so far.</summary>
        public List<Dictionary<string, string>> FormsTo(string path)
        {
            List<Dictionary<string, string>> forms = new List<Dictionary<string, string>>();
            lock (Requests) foreach (var r in Requests) if (r.Key == path) forms.Add(r.Value);
            return forms;
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine("GameServer: " + e.Message); }
                finally { context.Response.Close(); }
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            Dictionary<string, string> form = new Dictionary<string, string>();
            if (context.Request.HasEntityBody)
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                foreach (string pair in body.Split('&'))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    if (kv[0].Length > 0) form[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                }
            }
            lock (Requests) Requests.Add(new KeyValuePair<string, Dictionary<string, string>>(path, form));

            if (path == "init")
            {
                if (InitDown) { context.Response.StatusCode = 503; return; }
                Write(context, "application/json", InitAnswer());
            }
            else if (path == "stat" || path == "error" || path == "login")
            {
                Write(context, "application/json", "{\"code\":0}");
            }
            else if (path.StartsWith("cdn/"))
            {
                string file = Path.GetFullPath(Path.Combine(cdnFolder, path.Substring(4)));
                if (!file.StartsWith(cdnFolder) || !File.Exists(file)) { context.Response.StatusCode = 404; return; }
                byte[] bytes = File.ReadAllBytes(file);
                context.Response.ContentType = "application/octet-stream";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else context.Response.StatusCode = 404;
        }

        string InitAnswer()
        {
            string apk = BaseUrl + "apk/game.apk";
            var fields = new Dictionary<string, string>
            {
                { "loginURL", BaseUrl + "login" }, { "loginErrolURL", BaseUrl + "error" }, { "phpLossURL", BaseUrl + "stat" },
                { "cdn", CdnUrl }, { "apk", apk }, { "inNet", CdnUrl }, { "inApk", apk }, { "outNet", CdnUrl }, { "outApk", apk },
                { "outNet_wd", CdnUrl }, { "outApk_wd", apk }, { "outNet_wd2", CdnUrl }, { "outApk_wd2", apk },
                { "versionCode", VersionCode.ToString() },
            };
            StringBuilder sb = new StringBuilder("{\"data\":{");
            bool first = true;
            foreach (var f in fields)
            {
                if (!first) sb.Append(',');
                sb.Append('"').Append(f.Key).Append("\":\"").Append(f.Value).Append('"');
                first = false;
            }
            return sb.Append("}}").ToString();
        }

        static void Write(HttpListenerContext context, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = type;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
