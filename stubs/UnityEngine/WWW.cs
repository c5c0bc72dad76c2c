// Stand-in of the Unity engine: WWW and WWWForm. file:// and jar:file://X!/assets/Y (read as
// X/StreamingAssets/Y) are read at once; http(s) goes through HttpClient and is done when it answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        public readonly Dictionary<string, string> headers = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };

        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", m_fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)))); }
        }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly List<WWW> s_pending = new List<WWW>();

        byte[] m_bytes = new byte[0];
        string m_error;
        bool m_done;

        public string url { get; private set; }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                lock (s_pending) s_pending.Add(this);
                Task.Run(() => Fetch(url, postData, headers));
            }
            else
            {
                ReadLocal(url);
                m_done = true;
            }
        }

        /// <summary>The file a file:// or jar:file:// url names on this machine.</summary>
        internal static string LocalPath(string url)
        {
            string path = url;
            if (path.StartsWith("jar:file://"))
            {
                path = path.Substring("jar:file://".Length);
                int bang = path.IndexOf("!/assets/", StringComparison.Ordinal);
                if (bang >= 0) path = path.Substring(0, bang) + "/StreamingAssets/" + path.Substring(bang + "!/assets/".Length);
            }
            else if (path.StartsWith("file://")) path = path.Substring("file://".Length);
            return Uri.UnescapeDataString(path);
        }

        void ReadLocal(string u)
        {
            string path = LocalPath(u);
            try { m_bytes = File.ReadAllBytes(path); }
            catch (Exception e) { m_error = "Couldn't open file " + path + ": " + e.Message; }
        }

        async Task Fetch(string u, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, u);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                {
                    foreach (var h in headers)
                    {
                        if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) && request.Content != null)
                        {
                            request.Content.Headers.Remove("Content-Type");
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                        else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using (HttpResponseMessage response = await s_client.SendAsync(request))
                {
                    m_bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            finally
            {
                m_done = true;
                lock (s_pending) s_pending.Remove(this);
            }
        }

        internal static bool AllDone() { lock (s_pending) return s_pending.Count == 0; }

        public bool isDone { get { return m_done; } }
        public string error { get { return m_done ? m_error : null; } }
        public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
        public string text { get { return TextAsset.Decode(bytes); } }

        AssetBundle m_bundle;

        /// <summary>The downloaded bytes read as a bundle (a zip), or null when they are not one.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_done && m_error == null)
                {
                    try { m_bundle = AssetBundle.FromZip(m_bytes); }
                    catch (InvalidDataException) { Debug.LogError("The AssetBundle '" + url + "' can't be loaded."); }
                }
                return m_bundle;
            }
        }

        /// <summary>No cache is kept here: the file is read or downloaded each time.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }


        public void Dispose() { }
    }
}
