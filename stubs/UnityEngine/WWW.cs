// Stand-in for the Unity engine: WWW (real HTTP GET/POST and file:// reads on a background task) and WWWForm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Downloads a URL in the background; results appear on the main thread (via EngineLoop.Post) when isDone.</summary>
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        byte[] m_Bytes = new byte[0];

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            responseHeaders = new Dictionary<string, string>();
            Task.Run(() => Fetch(postData, headers));
        }

        async Task Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            byte[] body = null;
            string err = null;
            Dictionary<string, string> got = new Dictionary<string, string>();
            try
            {
                if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) body = File.ReadAllBytes("/" + Uri.UnescapeDataString(url.Substring(5).TrimStart('/')));
                else
                {
                    HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                    if (postData != null)
                    {
                        req.Content = new ByteArrayContent(postData);
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                    }
                    if (headers != null)
                        foreach (KeyValuePair<string, string> h in headers)
                            if (req.Content != null && h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                            {
                                req.Content.Headers.Remove("Content-Type");
                                req.Content.Headers.TryAddWithoutValidation("Content-Type", h.Value);
                            }
                            else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (HttpResponseMessage resp = await s_Client.SendAsync(req))
                    {
                        body = await resp.Content.ReadAsByteArrayAsync();
                        got["STATUS"] = "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) got[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) got[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) { err = e.Message; }
            EngineLoop.Post(() =>
            {
                m_Bytes = body ?? new byte[0];
                error = err;
                responseHeaders = got;
                isDone = true;
            });
        }

        public string url { get; private set; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        /// <summary>
        /// Progress here is only 0 until the response is in and 1 after it, unlike Unity, which
        /// reports fractions while a download is under way.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public int size { get { return m_Bytes.Length; } }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return Encoding.UTF8.GetString(m_Bytes).TrimStart('\uFEFF'); } }
        public Dictionary<string, string> responseHeaders { get; private set; }
        /// <summary>
        /// The priority is stored but never read by the fetch in this stub, while in Unity it sets
        /// the priority of the background thread that decodes assets.
        /// </summary>
        public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(m_Bytes);
                return t;
            }
        }

        /// <summary>
        /// Disposing does nothing in this stub: the background fetch still runs and still posts its
        /// result, while Unity's Dispose stops the request and frees its data.
        /// </summary>
        public void Dispose() { }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

        public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }

        /// <summary>
        /// The clip never holds the downloaded bytes: it always has zero samples, one channel at
        /// 44100 Hz, named after the URL, unlike Unity, which decodes the downloaded audio.
        /// </summary>
        public AudioClip audioClip { get { return AudioClip.Create(url, 0, 1, 44100, false); } }
    }

    /// <summary>Form fields for a POST: url-encoded, or multipart when binary data was added.</summary>
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> m_Files = new List<Tuple<string, byte[], string, string>>();
        readonly string m_Boundary = Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            m_Files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    ["Content-Type"] = m_Files.Count > 0 ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded"
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (m_Files.Count == 0)
                {
                    List<string> parts = m_Fields.ConvertAll(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value));
                    return Encoding.UTF8.GetBytes(string.Join("&", parts));
                }
                MemoryStream ms = new MemoryStream();
                void Put(string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
                foreach (KeyValuePair<string, string> f in m_Fields)
                    Put("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\nContent-Type: text/plain; charset=\"utf-8\"\r\n\r\n" + f.Value + "\r\n");
                foreach (Tuple<string, byte[], string, string> f in m_Files)
                {
                    Put("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
                    ms.Write(f.Item2, 0, f.Item2.Length);
                    Put("\r\n");
                }
                Put("--" + m_Boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }
}
