// Stand-in for the Unity engine: assets loaded by path, text assets, and web requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        /// <summary>
        /// The asset at a path: the host's entry for it (or for its folder), a file under the resources
        /// folder as a text asset, or else a blank placeholder of the type asked for (a prefab when
        /// no type is asked). A text asset with no file is missing, as it is in Unity.
        /// </summary>
        /// <summary>A new process has loaded nothing yet.</summary>
        internal static void Forget() { loaded.Clear(); }

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue((path, systemTypeInstance), out var asset) && asset != null) return asset;
            asset = Engine.LoadAsset(path, systemTypeInstance);
            loaded[(path, systemTypeInstance)] = asset;
            return asset;
        }
        public static T[] LoadAll<T>(string path) where T : Object { var a = Load<T>(path); return a == null ? new T[0] : new[] { a }; }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path) }; }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { asset = Load<T>(path) }; }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public byte[] bytes { get { return (byte[])data.Clone(); } }
        public string text { get { return Encoding.UTF8.GetString(data); } }
        public override string ToString() { return text; }
    }

    public class WWWForm
    {
        readonly List<string> fields = new List<string>();
        public void AddField(string fieldName, string value) { fields.Add(WWW.EscapeURL(fieldName) + "=" + WWW.EscapeURL(value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
    }

    /// <summary>
    /// A web request run in the background. Hosts named in the code are not reached: the request goes
    /// to WWW.Host (this machine unless the host example sets another). file:// addresses read the file.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        public static string Host = "127.0.0.1";
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task task;
        byte[] result = new byte[0];

        public string url { get; }
        public string error { get; private set; }
        public bool isDone { get { return task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public byte[] bytes { get { return result; } }
        public string text { get { return Encoding.UTF8.GetString(result); } }
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(result); return t; } }
        public override bool keepWaiting { get { return !isDone; } }

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, byte[] postData) { this.url = url; task = Task.Run(() => Fetch(postData)); }
        public WWW(string url, WWWForm form) : this(url, form.data) { }

        async Task Fetch(byte[] postData)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) { result = File.ReadAllBytes(uri.LocalPath); return; }
                var target = new UriBuilder(uri) { Host = Host }.Uri;
                var content = postData == null ? null : new ByteArrayContent(postData);
                content?.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                using (var response = postData == null ? await client.GetAsync(target) : await client.PostAsync(target, content))
                {
                    result = await response.Content.ReadAsByteArrayAsync();
                    foreach (var h in response.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e) { error = e.Message; }
        }

        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace("+", " ")); }
        public void Dispose() { }
    }
}
